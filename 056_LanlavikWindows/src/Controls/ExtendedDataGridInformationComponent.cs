using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Élément d'une ligne d'informations d'une grille (total, libellé...) : un texte, son format
    /// et son alignement, éventuellement lié à un total de la liste affichée par la grille.
    /// </summary>
    public class ExtendedDataGridInformationComponent : Control
    {
        #region Dependency properties

        /// <summary>
        /// Identifie la propriété Text.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ExtendedDataGridInformationComponent), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété TextAlignment.
        /// </summary>
        public static readonly DependencyProperty TextAlignmentProperty =
            DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(ExtendedDataGridInformationComponent), new FrameworkPropertyMetadata(TextAlignment.Left));

        /// <summary>
        /// Identifie la propriété FormatText.
        /// </summary>
        public static readonly DependencyProperty FormatTextProperty =
            DependencyProperty.Register("FormatText", typeof(string), typeof(ExtendedDataGridInformationComponent), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété TextType.
        /// </summary>
        public static readonly DependencyProperty TextTypeProperty =
            DependencyProperty.Register("TextType", typeof(TextType), typeof(ExtendedDataGridInformationComponent), new FrameworkPropertyMetadata(TextType.Default));

        #endregion

        private readonly Dictionary<DependencyProperty, DataTotalLink> _dataTotalLinks = new Dictionary<DependencyProperty, DataTotalLink>();

        /// <summary>
        /// Obtient ou définit le texte affiché.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'alignement du texte.
        /// </summary>
        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le format d'affichage du texte.
        /// </summary>
        public string FormatText
        {
            get { return (string)GetValue(FormatTextProperty); }
            set { SetValue(FormatTextProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le type du texte (montant, date...), qui guide son format.
        /// </summary>
        public virtual TextType TextType
        {
            get { return (TextType)GetValue(TextTypeProperty); }
            set { SetValue(TextTypeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le lien du texte vers un total de la liste.
        /// </summary>
        public DataTotalLink TextDataTotalLink
        {
            get { return GetDataTotalLink(TextProperty); }
            set { InitDataTotalLink(TextProperty, value); }
        }

        /// <summary>
        /// Obtient la ligne d'informations qui porte l'élément.
        /// </summary>
        public ExtendedDataGridInformationRow RowOwner { get; internal set; }

        /// <summary>
        /// Obtient la grille à laquelle appartient la ligne d'informations.
        /// </summary>
        public ExtendedDataGrid DataGridOwner
        {
            get
            {
                if (RowOwner != null && RowOwner.SectionOwner != null)
                {
                    return RowOwner.SectionOwner.DataGridOwner;
                }
                return null;
            }
        }

        /// <summary>
        /// Obtient le contrôle qui affiche l'élément dans la ligne.
        /// </summary>
        public FrameworkElement InformationControl { get; internal set; }

        /// <summary>
        /// Renvoie le lien vers un total posé sur une propriété, ou null.
        /// </summary>
        protected DataTotalLink GetDataTotalLink(DependencyProperty property)
        {
            DataTotalLink link;
            _dataTotalLinks.TryGetValue(property, out link);
            return link;
        }

        /// <summary>
        /// Pose un lien vers un total sur une propriété et lie la propriété à ce total.
        /// </summary>
        protected void InitDataTotalLink(DependencyProperty property, DataTotalLink dataTotalLink)
        {
            if (dataTotalLink == null)
            {
                if (_dataTotalLinks.Remove(property))
                {
                    BindingOperations.ClearBinding(this, property);
                }
                return;
            }
            _dataTotalLinks[property] = dataTotalLink;
            DataTotalLinkOperations.SetBinding(this, property, dataTotalLink);
        }

        /// <summary>
        /// Crée le contrôle qui affiche l'élément : un texte lié au texte, au format, à l'alignement
        /// et aux couleurs de l'élément.
        /// </summary>
        /// <param name="referenceComponent">L'élément de référence de la ligne, qui donne le type du texte.</param>
        internal FrameworkElement CreateInformationControl(ExtendedDataGridInformationComponent referenceComponent)
        {
            referenceComponent = referenceComponent ?? this;
            var textBlock = new ExtendedTextBlock { VerticalAlignment = VerticalAlignment.Center };
            var textBinding = new MultiBinding { Converter = FormattedTextConverter.Instance, ConverterParameter = referenceComponent };
            textBinding.Bindings.Add(new Binding(TextProperty.Name) { Source = this });
            textBinding.Bindings.Add(new Binding(FormatTextProperty.Name) { Source = this });
            textBlock.SetBinding(TextBlock.TextProperty, textBinding);
            textBlock.SetBinding(TextBlock.TextAlignmentProperty, new Binding(TextAlignmentProperty.Name) { Source = this });
            textBlock.SetBinding(TextBlock.BackgroundProperty, new Binding(BackgroundProperty.Name) { Source = this });
            textBlock.SetBinding(TextBlock.ForegroundProperty, new Binding(ForegroundProperty.Name) { Source = this });
            textBlock.TextType = referenceComponent.TextType;
            textBlock.SetBinding(UIElement.VisibilityProperty, new Binding(VisibilityProperty.Name) { Source = this });
            InformationControl = textBlock;
            return textBlock;
        }

        /// <summary>
        /// Met en forme le texte de l'élément selon son format et son type.
        /// </summary>
        private sealed class FormattedTextConverter : IMultiValueConverter
        {
            internal static readonly FormattedTextConverter Instance = new FormattedTextConverter();

            public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                string text = values[0] as string;
                string formatText = values[1] as string;
                var referenceComponent = (ExtendedDataGridInformationComponent)parameter;
                TextType textType = referenceComponent.TextType;
                return VisualStringFormatHelper.BuildFormatedText(text, formatText, culture, textType);
            }

            public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }
    }
}
