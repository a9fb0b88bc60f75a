namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne qui fournit à son convertisseur de valeur en texte l'objet à convertir.
    /// </summary>
    internal interface IValueToTextConverterParametersProvider
    {
        /// <summary>
        /// Objet dont la valeur est convertie en texte.
        /// </summary>
        object SelectionPropertySource { get; set; }
    }
}
