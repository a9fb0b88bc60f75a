namespace Lanlavik.Data
{
    /// <summary>
    /// Marque une liste de vues de valeurs primitives.
    /// </summary>
    public interface IListPrimitiveViewInternal
    {
    }
}
