namespace Lanlavik.Data
{
    /// <summary>
    /// État d'une fabrique d'adaptateurs : les adaptateurs créés pendant l'édition de leur module
    /// entrent eux-mêmes en édition.
    /// </summary>
    public enum EditableAdapterFactoryState
    {
        Normale,
        Editing
    }
}
