namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Statut du traitement par ElreNex d'un lot d'écritures exporté.
    /// </summary>
    public enum EnumElreNexIntegrationStatut
    {
        Ok,
        Ko
    }
}
