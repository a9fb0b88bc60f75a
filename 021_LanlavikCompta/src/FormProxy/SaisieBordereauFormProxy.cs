namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie de bordereau
    /// </summary>
    public class SaisieBordereauFormProxy : Lanlavik.Windows.UIFormProxy<SaisieBordereauFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisieBordereauFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {
        }
    }
}
