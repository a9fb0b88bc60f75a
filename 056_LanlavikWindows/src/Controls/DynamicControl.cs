using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Composant de saisie d'une cellule dynamique : son modèle présente l'éditeur qui convient au
    /// type de la cellule (case à cocher, date, zone de saisie typée), lié à la valeur de la cellule.
    /// </summary>
    public class DynamicControl : Control
    {
        /// <summary>
        /// Identifie la propriété <see cref="DynamicCell"/>.
        /// </summary>
        public static readonly DependencyProperty DynamicCellProperty =
            DependencyProperty.Register("DynamicCell", typeof(IDynamicCellBase), typeof(DynamicControl), new FrameworkPropertyMetadata(null, OnDynamicCellChanged));

        /// <summary>
        /// Cellule dynamique présentée.
        /// </summary>
        public IDynamicCellBase DynamicCell
        {
            get { return (IDynamicCellBase)GetValue(DynamicCellProperty); }
            set { SetValue(DynamicCellProperty, value); }
        }

        /// <summary>
        /// Retourne l'éditeur créé par le modèle, ou null tant que le modèle n'est pas appliqué.
        /// </summary>
        public FrameworkElement GetContentControl()
        {
            return VisualChildrenCount > 0 ? GetVisualChild(0) as FrameworkElement : null;
        }

        private static void OnDynamicCellChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DynamicControl control = (DynamicControl)d;
            IDynamicCellBase cell = e.NewValue as IDynamicCellBase;
            control.Template = cell == null ? null : CreateTemplate(cell);
        }

        /// <summary>
        /// Modèle de l'éditeur selon le type de la cellule ; la valeur est liée à la cellule
        /// elle-même (propriété Value), en lecture seule si la cellule l'est.
        /// </summary>
        private static ControlTemplate CreateTemplate(IDynamicCellBase cell)
        {
            FrameworkElementFactory editor;
            Binding valueBinding = new Binding("DynamicCell.Value")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Mode = cell.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay
            };

            switch (cell.CellType)
            {
                case DynamicDataType.Boolean:
                    editor = new FrameworkElementFactory(typeof(ExtendedCheckBox));
                    editor.SetValue(CheckBox.IsThreeStateProperty, cell.IsNullable);
                    editor.SetValue(UIElement.IsEnabledProperty, !cell.IsReadOnly);
                    editor.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                    editor.SetBinding(CheckBox.IsCheckedProperty, valueBinding);
                    break;
                case DynamicDataType.DateTime:
                    editor = new FrameworkElementFactory(typeof(Microsoft.Windows.Controls.DatePicker));
                    editor.SetValue(UIElement.IsEnabledProperty, !cell.IsReadOnly);
                    editor.SetBinding(DatePicker.SelectedDateProperty, valueBinding);
                    break;
                default:
                    valueBinding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                    editor = new FrameworkElementFactory(typeof(ExtendedTextBox));
                    editor.SetValue(ExtendedTextBox.TextTypeProperty, GetTextType(cell.CellType));
                    editor.SetValue(TextBoxBase.IsReadOnlyProperty, cell.IsReadOnly);
                    editor.SetBinding(TextBox.TextProperty, valueBinding);
                    break;
            }

            editor.SetValue(Control.BackgroundProperty, Brushes.Transparent);
            editor.SetValue(Control.BorderThicknessProperty, new Thickness(0));
            ControlTemplate template = new ControlTemplate(typeof(DynamicControl));
            template.VisualTree = editor;
            template.Seal();
            return template;
        }

        private static TextType GetTextType(DynamicDataType cellType)
        {
            switch (cellType)
            {
                case DynamicDataType.Integer:
                    return TextType.Integer;
                case DynamicDataType.Decimal:
                case DynamicDataType.Hour:
                    return TextType.Decimal;
                case DynamicDataType.Double:
                    return TextType.Double;
                case DynamicDataType.Date:
                    return TextType.Date;
                case DynamicDataType.Time:
                    return TextType.Time;
                default:
                    return TextType.String;
            }
        }
    }
}
