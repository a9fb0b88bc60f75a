using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'un <see cref="TablePanel"/> : largeur et alignements des cellules de la colonne.
    /// </summary>
    public class TableColumnDefinition : DependencyObject
    {
        /// <summary>
        /// DependencyProperty de la largeur de la colonne.
        /// </summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(TableColumnDefinition), new PropertyMetadata(double.NaN));

        /// <summary>
        /// DependencyProperty de l'alignement horizontal des cellules de la colonne.
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty =
            DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(TableColumnDefinition), new PropertyMetadata(HorizontalAlignment.Stretch));

        /// <summary>
        /// DependencyProperty de l'alignement vertical des cellules de la colonne.
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty =
            DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(TableColumnDefinition), new PropertyMetadata(VerticalAlignment.Center));

        /// <summary>
        /// Largeur de la colonne.
        /// </summary>
        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>
        /// Alignement horizontal des cellules de la colonne.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// Alignement vertical des cellules de la colonne.
        /// </summary>
        public VerticalAlignment VerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }

        /// <summary>
        /// Retourne la largeur de la colonne.
        /// </summary>
        public static double GetWidth(TableColumnDefinition column)
        {
            return column.Width;
        }

        /// <summary>
        /// Retourne l'alignement horizontal des cellules de la colonne.
        /// </summary>
        public static HorizontalAlignment GetHorizontalAlignment(TableColumnDefinition column)
        {
            return column.HorizontalAlignment;
        }

        /// <summary>
        /// Retourne l'alignement vertical des cellules de la colonne.
        /// </summary>
        public static VerticalAlignment GetVerticalAlignment(TableColumnDefinition column)
        {
            return column.VerticalAlignment;
        }
    }
}
