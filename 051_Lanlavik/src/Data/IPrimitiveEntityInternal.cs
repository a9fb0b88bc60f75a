namespace Lanlavik.Data
{
    /// <summary>
    /// Entité qui porte une valeur primitive.
    /// </summary>
    public interface IPrimitiveEntityInternal
    {
        object Value { get; }
    }
}
