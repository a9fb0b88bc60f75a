namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Demande de suppression de la connaissance historique d'un dossier envoyée à ElreNex.
    /// </summary>
    public class SupprimerConnaissanceDto : IElreNexDto
    {
    }
}
