namespace Lanlavik.Data
{
    /// <summary>
    /// Vue d'une valeur primitive.
    /// </summary>
    public interface IPrimitiveViewInternal
    {
        object Value { get; }

        /// <summary>
        /// Entité qui porte la valeur.
        /// </summary>
        object Entity { get; }
    }
}
