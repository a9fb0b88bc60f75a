namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// The default 0 is Aucun, not Tous.
    /// </summary>
    public enum TypeSelectionJournauxSituation
    {
        Aucun       = 0,
        Situation   = 1,
        Certains    = 2,
        Tous        = 3
    }
}
