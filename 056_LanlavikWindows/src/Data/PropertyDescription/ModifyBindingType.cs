namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Nature de la liaison d'une propriété de vue en modification.
    /// </summary>
    public enum ModifyBindingType
    {
        /// <summary>
        /// Aucune
        /// </summary>
        None,

        /// <summary>
        /// Liaison de l'entité enfant
        /// </summary>
        Child
    }
}
