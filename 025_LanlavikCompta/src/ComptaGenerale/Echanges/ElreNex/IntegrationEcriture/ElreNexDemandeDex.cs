namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Demande de téléchargement d'un fichier d'écritures (DEX) envoyée à ElreNex.
    /// </summary>
    public class ElreNexDemandeDex : IElreNexDto
    {
    }
}
