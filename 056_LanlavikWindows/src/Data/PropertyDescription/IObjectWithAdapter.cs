namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Objet qui expose l'adaptateur éditable qui l'enveloppe.
    /// </summary>
    internal interface IObjectWithAdapter
    {
        /// <summary>
        /// Retourne l'adaptateur de l'objet.
        /// </summary>
        object GetAdapter();
    }
}
