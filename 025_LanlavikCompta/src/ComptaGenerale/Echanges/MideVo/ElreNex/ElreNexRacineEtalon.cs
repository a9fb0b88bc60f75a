namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Dossier étalon complet envoyé à ElreNex.
    /// </summary>
    public class ElreNexRacineEtalon : IElreNexDto
    {
    }
}
