/*
 * Routes a document-viewing request to one of two proxies of the same form, according to the
 * context's ModeVisualisation.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;

namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// CLasse permettant de gerer les visualisation de documents en fonction du mode sélectionné
    /// </summary>
    public static class VisualisationDocEnLigneFormProxyManager
    {
        public static void OuvrirVisualisationDocument(ContexteVisualisationDocumentEnLigne contexte)
        {
            // A null context opens nothing and raises no error.
            if (contexte != null)
            {
                // Only Autonome goes to the autonomous proxy; any other mode value falls through
                // to the dependent one.
                if (contexte.ModeVisualisation == ModeVisualisationDocument.Autonome)
                {
                    VisualisationDocEnLigneAutonomeFormProxy.Instance.OuvrirVisualisationDocument(contexte);
                }
                else
                {
                    VisualisationDocEnLigneDependantFormProxy.Instance.OuvrirVisualisationDocument(contexte);
                }
            }
        }
    }
}
