namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Libellé automatique d'un dossier étalon publié vers ElreNex.
    /// </summary>
    public class ElreNexLibelleAutoEtalon : ElreNexLibelleAuto
    {
        /// <summary>
        /// Compte d'engagement.
        /// </summary>
        public string CompteEngagement { get; set; }
    }
}
