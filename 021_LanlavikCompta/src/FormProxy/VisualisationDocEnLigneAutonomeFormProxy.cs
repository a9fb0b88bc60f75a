/*
 * Proxy for VisualisationDocumentEnLigneForm that the manager uses for the Autonome viewing mode;
 * it forwards a ContexteVisualisationDocumentEnLigne to OuvrirVisualisationDocument.
 */
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;

namespace Lanlavik.Compta.FormProxy
{
    public class VisualisationDocEnLigneAutonomeFormProxy : UIFormProxy<VisualisationDocEnLigneAutonomeFormProxy>
    {
        public VisualisationDocEnLigneAutonomeFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm")
        {
        }

        /// <summary>
        /// The context is passed as the only argument, and no result is read back.
        /// </summary>
        public void OuvrirVisualisationDocument(ContexteVisualisationDocumentEnLigne contexte)
        {
            InvokeFunction("OuvrirVisualisationDocument", contexte);
        }
    }
}
