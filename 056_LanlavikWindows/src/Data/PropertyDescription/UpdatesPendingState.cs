namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// État des mises à jour en attente d'une vue.
    /// </summary>
    public enum UpdatesPendingState
    {
        Committed,
        Added,
        Updated,
        Deleted
    }
}
