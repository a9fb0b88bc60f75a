using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Convertit un booléen en visibilité, avec la visibilité choisie pour chacune des deux valeurs.
    /// </summary>
    public sealed class BooleanToVisibilityConverter : IValueConverter
    {
        #region Constructor

        public BooleanToVisibilityConverter()
        {
            this.TrueValueDefault = Visibility.Visible;
            this.FalseValueDefault = Visibility.Collapsed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Visibilité donnée pour la valeur vraie.
        /// </summary>
        public Visibility TrueValueDefault { get; set; }

        /// <summary>
        /// Visibilité donnée pour la valeur fausse (ou absente).
        /// </summary>
        public Visibility FalseValueDefault { get; set; }

        #endregion

        #region IValueConverter Members

        /// <summary>
        /// Vrai donne <see cref="TrueValueDefault"/> ; faux, null ou une valeur non booléenne donne <see cref="FalseValueDefault"/>.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is bool && (bool)value) ? this.TrueValueDefault : this.FalseValueDefault;
        }

        /// <summary>
        /// Seule la visibilité de la valeur vraie redonne vrai.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == this.TrueValueDefault;
        }

        #endregion
    }
}
