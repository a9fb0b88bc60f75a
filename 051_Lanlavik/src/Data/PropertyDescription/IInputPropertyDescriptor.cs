namespace Lanlavik.Data.PropertyDescription
{
    /// <summary>
    /// Description d'une propriété saisissable d'un adaptateur.
    /// </summary>
    public interface IInputPropertyDescriptor
    {
        /// <summary>
        /// Nom de la propriété décrite.
        /// </summary>
        string Name { get; }
    }
}
