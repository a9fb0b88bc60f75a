namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Paramètres d'une publication de la connaissance historique (écritures passées) d'un dossier vers ElreNex.
    /// </summary>
    public class ElreNexPublicationParamConnaissanceHistorique : ElreNexPublicationParam
    {
    }
}
