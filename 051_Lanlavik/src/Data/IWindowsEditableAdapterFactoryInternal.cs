namespace Lanlavik.Data
{
    /// <summary>
    /// Accès interne à l'état d'une fabrique d'adaptateurs de l'interface.
    /// </summary>
    public interface IWindowsEditableAdapterFactoryInternal
    {
        void SetState(EditableAdapterFactoryState newState);
    }
}
