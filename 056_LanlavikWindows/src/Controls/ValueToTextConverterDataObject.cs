using System.Windows;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Paramètre de <see cref="ValueToTextConverter"/> : le gestionnaire de lookup qui convertit, l'élément
    /// affiché et la colonne pour lesquels il convertit.
    /// </summary>
    public class ValueToTextConverterDataObject
    {
        /// <summary>
        /// Gestionnaire de lookup qui convertit les clés en texte.
        /// </summary>
        public LookupManagerBase Manager { get; set; }

        /// <summary>
        /// Elément qui affiche le texte.
        /// </summary>
        public FrameworkElement UIComponent { get; set; }

        /// <summary>
        /// Colonne de la cellule affichée.
        /// </summary>
        public ExtendedDataGridLookupColumn Column { get; set; }
    }
}
