namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// État de la sélection d'une liste.
    /// </summary>
    public enum ListSelectionState
    {
        None,
        Single,
        Multiple
    }
}
