using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Liste d'un lookup de largeur donnée, qui affiche les propriétés nommées des éléments de la source.
    /// </summary>
    public class ListColumn
    {
        private readonly Collection<PropertyName> _propertiesName = new Collection<PropertyName>();

        /// <summary>
        /// Largeur de la liste (unités acceptées : px, in, cm, pt).
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double Width { get; set; } = double.NaN;

        /// <summary>
        /// Propriétés affichées, dans l'ordre des colonnes.
        /// </summary>
        public Collection<PropertyName> PropertiesName
        {
            get { return _propertiesName; }
        }
    }
}
