namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Modification des options d'un module.
    /// </summary>
    public enum UIModuleOptionsChangedAction
    {
        Add,
        Remove
    }
}
