namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Dossier complet envoyé à ElreNex.
    /// </summary>
    public class ElreNexRacineDossier : IElreNexDto
    {
    }
}
