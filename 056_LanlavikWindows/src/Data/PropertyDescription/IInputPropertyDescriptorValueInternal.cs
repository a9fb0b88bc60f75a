namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Accès non typé à la valeur d'une propriété de saisie d'une vue.
    /// </summary>
    internal interface IInputPropertyDescriptorValueInternal
    {
        /// <summary>
        /// Nom de la propriété décrite.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Retourne la valeur de la propriété pour la vue donnée.
        /// </summary>
        object GetValue(object view);

        /// <summary>
        /// Affecte la valeur de la propriété pour la vue donnée.
        /// </summary>
        void SetValue(object view, object value);
    }
}
