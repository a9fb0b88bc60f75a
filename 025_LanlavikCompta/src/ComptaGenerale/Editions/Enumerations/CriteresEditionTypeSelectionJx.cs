namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Type de sélection des journaux d'une édition.
    /// </summary>
    public enum CriteresEditionTypeSelectionJx
    {
        IntervalleJournaux,
        Code,
        Intervalle,
        Masque,
        PlusieursJx
    }
}
