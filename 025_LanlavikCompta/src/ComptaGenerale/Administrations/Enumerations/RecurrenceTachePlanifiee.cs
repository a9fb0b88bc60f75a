namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Récurrence d'une tâche planifiée.
    /// </summary>
    public enum RecurrenceTachePlanifiee
    {
        ChaqueMinute,
        ChaqueMois,
        ChaqueSemaine,
        Quotidienne,
        Aucune
    }
}
