namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Origine de l'initialisation d'un module de lookup.
    /// </summary>
    public enum InitializeTrigger
    {
        LoadEntities,
        KeyToEntity,
        TextToEntity,
        Private
    }
}
