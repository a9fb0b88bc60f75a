namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie d'OD
    /// </summary>
    public class SaisieODFormProxy : Lanlavik.Windows.UIFormProxy<SaisieODFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisieODFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {

        }
    }
}
