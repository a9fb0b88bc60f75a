namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Nature de la liaison d'une propriété de vue en création.
    /// </summary>
    public enum CreateBindingType
    {
        /// <summary>
        /// Liaison de l'entité enfant
        /// </summary>
        Child
    }
}
