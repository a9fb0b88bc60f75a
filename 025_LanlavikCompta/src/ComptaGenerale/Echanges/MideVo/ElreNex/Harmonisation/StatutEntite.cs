namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Statut d'une entité par rapport à son dernier envoi vers ElreNex.
    /// </summary>
    public enum StatutEntite
    {
        NonSynchroniseElreNex,
        IdentiqueElreNex,
        ANotifier
    }
}
