namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Type de sélection des activités d'une édition.
    /// </summary>
    public enum CriteresEditionActivitesTypeSelection
    {
        Liste,
        Masque
    }
}
