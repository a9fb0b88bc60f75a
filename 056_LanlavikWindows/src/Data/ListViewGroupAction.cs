namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Modification d'un groupe d'une liste.
    /// </summary>
    public enum ListViewGroupAction
    {
        ItemModified,
        TotalModified
    }
}
