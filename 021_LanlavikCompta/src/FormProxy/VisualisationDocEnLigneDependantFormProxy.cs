/*
 * Proxy for the same VisualisationDocumentEnLigneForm as the Autonome proxy, which the manager
 * picks for every viewing mode other than Autonome.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Windows;

namespace Lanlavik.Compta.FormProxy
{
    public class VisualisationDocEnLigneDependantFormProxy : UIFormProxy<VisualisationDocEnLigneDependantFormProxy>
    {
        public VisualisationDocEnLigneDependantFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm")
        {
        }

        /// <summary>
        /// Forwards the context as the only argument under the same function name, and no result is
        /// read back.
        /// </summary>
        public void OuvrirVisualisationDocument(ContexteVisualisationDocumentEnLigne contexte)
        {
            InvokeFunction("OuvrirVisualisationDocument", contexte);
        }
    }
}
