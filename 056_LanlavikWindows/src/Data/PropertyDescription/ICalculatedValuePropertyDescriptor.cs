namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Descripteur d'une propriété calculée d'une vue.
    /// </summary>
    internal interface ICalculatedValuePropertyDescriptor
    {
        /// <summary>
        /// Calcule la valeur de la propriété pour la vue donnée.
        /// </summary>
        object OnCalculateValue(object view);
    }
}
