namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Descripteur d'une propriété de saisie d'une vue, typé par la valeur de la propriété.
    /// </summary>
    /// <typeparam name="TPropertyValue">Type de la valeur de la propriété.</typeparam>
    public interface IInputPropertyDescriptor<TPropertyValue> : Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor
    {
        /// <summary>
        /// Retourne la valeur de la propriété pour la vue donnée.
        /// </summary>
        TPropertyValue GetValue(object view);

        /// <summary>
        /// Affecte la valeur de la propriété pour la vue donnée.
        /// </summary>
        void SetValue(object view, TPropertyValue value);

        /// <summary>
        /// Notifie le changement de la propriété sur la vue donnée.
        /// </summary>
        void RaiseProperty(object view);
    }
}
