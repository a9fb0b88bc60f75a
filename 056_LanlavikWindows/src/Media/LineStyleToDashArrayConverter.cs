namespace Lanlavik.Windows.Media
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// Convertit un <see cref="LineStyle"/> en tableau de tirets (<see cref="DoubleCollection"/>) utilisable
    /// par la propriété StrokeDashArray d'une forme.
    /// </summary>
    [ValueConversion(typeof(LineStyle), typeof(DoubleCollection))]
    public class LineStyleToDashArrayConverter : IValueConverter
    {
        /// <summary>
        /// Retourne le motif de tirets du style de ligne (longueurs alternées trait / espace, en épaisseurs de trait).
        /// </summary>
        /// <param name="value">Le <see cref="LineStyle"/> à convertir.</param>
        /// <param name="targetType">Non utilisé.</param>
        /// <param name="parameter">Non utilisé.</param>
        /// <param name="culture">Non utilisé.</param>
        /// <returns>Le motif de tirets ; un motif vide pour une ligne pleine.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            LineStyle lineStyle = value is LineStyle ? (LineStyle)value : LineStyle.None;

            switch (lineStyle)
            {
                case LineStyle.None:
                    // Jamais dessinée : aucun trait, un espace.
                    return new DoubleCollection(new double[] { 0, double.MaxValue });
                case LineStyle.Dot:
                    return new DoubleCollection(new double[] { 1, 1 });
                case LineStyle.DotSmall:
                    return new DoubleCollection(new double[] { 0.5, 0.5 });
                case LineStyle.DashSmall:
                    return new DoubleCollection(new double[] { 2, 1 });
                case LineStyle.DashMedium:
                    return new DoubleCollection(new double[] { 4, 2 });
                case LineStyle.DashDotDotDot:
                    return new DoubleCollection(new double[] { 3, 1, 1, 1, 1, 1, 1, 1 });
                case LineStyle.DashDotDot:
                    return new DoubleCollection(new double[] { 3, 1, 1, 1, 1, 1 });
                case LineStyle.DashDot:
                    return new DoubleCollection(new double[] { 3, 1, 1, 1 });
                case LineStyle.Dash:
                    return new DoubleCollection(new double[] { 3, 1 });
                case LineStyle.DashLarge:
                    return new DoubleCollection(new double[] { 6, 2 });
                default:
                    // Solid : aucun tiret.
                    return new DoubleCollection();
            }
        }

        /// <summary>
        /// Conversion à sens unique.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
