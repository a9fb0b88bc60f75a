namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie de tresorerie
    /// </summary>
    public class SaisieTresorerieFormProxy : Lanlavik.Windows.UIFormProxy<SaisieTresorerieFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisieTresorerieFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {

        }
    }
}
