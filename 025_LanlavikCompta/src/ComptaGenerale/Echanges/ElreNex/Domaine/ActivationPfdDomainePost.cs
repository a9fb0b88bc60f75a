namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    /// <summary>
    /// Demande d'activation de la plateforme de dématérialisation d'un domaine envoyée à ElreNex.
    /// </summary>
    public class ActivationPfdDomainePost : IElreNexDto
    {
    }
}
