namespace Lanlavik.Data
{
    /// <summary>
    /// Accès interne à la fabrique d'adaptateurs d'une liste de vues.
    /// </summary>
    internal interface IListViewBaseInternal
    {
        bool HasAdapterFactory { get; }

        EditableAdapterFactory AdapterFactory { get; }
    }
}
