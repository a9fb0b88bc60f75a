namespace Lanlavik.Compta.FormProxy
{
    /// <summary>
    /// proxy de métier pour la saisie des achats
    /// </summary>
    public class SaisieAchatsFormProxy : Lanlavik.Windows.UIFormProxy<SaisieAchatsFormProxy>
    {
        /// <summary>
        /// Constructeur de la class
        /// </summary>
        public SaisieAchatsFormProxy()
            : base("CO.ComptaGenerale.UI",
                   "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {

        }
    }
}
