namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie sur piece
    /// </summary>
    public class SaisiePieceFormProxy : Lanlavik.Windows.UIFormProxy<SaisiePieceFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisiePieceFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {

        }
    }
}
