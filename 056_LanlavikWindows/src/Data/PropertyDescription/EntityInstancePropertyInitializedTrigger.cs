namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Origine de l'initialisation de l'instance d'une vue.
    /// </summary>
    public enum EntityInstancePropertyInitializedTrigger
    {
        /// <summary>
        /// Origine inconnue.
        /// </summary>
        Undefined,
        /// <summary>
        /// Première initialisation de la vue.
        /// </summary>
        Load,
        /// <summary>
        /// Annulation des modifications de la vue.
        /// </summary>
        Cancel,
        /// <summary>
        /// Copie des valeurs d'une entité vers la vue déjà initialisée.
        /// </summary>
        SetValues
    }
}
