namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Demande d'éligibilité d'un dossier à la connaissance historique envoyée à ElreNex.
    /// </summary>
    public class ObtenirStatutDossierDto : IElreNexDto
    {
    }
}
