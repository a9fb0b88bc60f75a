using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents;
using Lanlavik.Progiciel.Data.Documents.Entities;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Fournit les documents PFD
    /// </summary>
    public interface IFournisseurDocumentPFD
    {
        /// <summary>
        /// Permet de fournir un document PFD pour la migration par rapport à son idReference
        /// </summary>
        /// <param name="idReference">L'idReference de la donnée</param>
        BusinessResult<DocumentContent> FournirDocumentPFD(string idReference);
    }
}
