namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie sur document
    /// </summary>
    public class SaisieSurDocumentFormProxy : Lanlavik.Windows.UIFormProxy<SaisieSurDocumentFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisieSurDocumentFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {

        }
    }
}
