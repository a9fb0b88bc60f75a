namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Données de la connaissance historique d'un dossier envoyées à ElreNex.
    /// </summary>
    public class EnvoyerConnaissanceDto : IElreNexDto
    {
    }
}
