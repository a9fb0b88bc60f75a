using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents.Entities;
using Lanlavik.Progiciel.Data.Documents.PlatformConnector;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Fournissseur de documents pour le PFD en ligne.
    /// </summary>
    public class FournisseurDocumentPFD : IFournisseurDocumentPFD
    {
        #region Méthodes Public/Interne

        /// <summary>
        /// Retourne le document à partir du Pool Documentaire.
        /// </summary>
        /// <param name="idReference">Identifiant de référence du document.</param>
        /// <returns>Document Content</returns>
        public BusinessResult<DocumentContent> FournirDocumentPFD(string idReference)
        {
            // Each call asks the shared factory for the global connector; failures come back in
            // the BusinessResult from the connector.
            return DocumentPlatformConnectorFactory.Instance.GlobalConnectorInstance().GetStream(idReference);
        }

        #endregion
    }
}
