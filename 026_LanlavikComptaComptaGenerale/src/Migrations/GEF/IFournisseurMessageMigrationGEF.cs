using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournisseur de message liés à la migration des documents GEF
    /// </summary>
    public interface IFournisseurMessageMigrationGEF
    {
        /// <summary>
        /// Permet de fournir le message d'information sur le rejet de migration du document GEF
        /// </summary>
        /// <param name="document">Le document de migration</param>
        /// <param name="businessResult">Le business result représemtant le rejet</param>
        BusinessResult<string> FournirMessageDocumentRejete(DocumentMigrationGEF document, BusinessResult businessResult);

        /// <summary>
        /// Permet de fournir le message d'information sur le rejet de migration du document GEF
        /// </summary>
        /// <param name="estAssociationDocumentSupprimee">Informe si l'association de document a été supprimée</param>
        BusinessResult<string> FournirMessageDocumentNonTransfere(bool estAssociationDocumentSupprimee);
    }
}
