namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Objet qui porte ses propres métadonnées, à la place de celles de son type.
    /// </summary>
    public interface ITypeMetaDataProvider
    {
        EditableAdapterMetaData MetaData { get; }
    }
}
