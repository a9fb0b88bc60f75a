using Lanlavik.Compta.ComptaGenerale.Echanges.PublicationFichier;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument
{
    /// <summary>
    /// INterface du fournisseur de données du paramétrage de GED
    /// </summary>
    public interface IFournisseurParametrageGED
    {
        /// <summary>
        /// Obtenir les paramètres pour une publication dans la Ged
        /// </summary>
        /// <returns>Paramètres de la GED</returns>
        BusinessResult<ParametrageGed> ObtenirParametrageGed();

        /// <summary>
        /// Obtenir le document Iri la publication dans la Ged
        /// </summary>
        /// <returns>Document Iri</returns>
        BusinessResult<ParamDocumentGed> ObtenirParamDocumentGed();
    }
}
