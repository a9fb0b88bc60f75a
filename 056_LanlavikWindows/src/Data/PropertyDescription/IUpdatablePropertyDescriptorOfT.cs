namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Propriété modifiable d'une vue, typée par sa valeur.
    /// </summary>
    /// <typeparam name="TPropertyValue">Type de la valeur de la propriété.</typeparam>
    public interface IUpdatablePropertyDescriptor<TPropertyValue> : IInputPropertyDescriptor<TPropertyValue>
    {
    }
}
