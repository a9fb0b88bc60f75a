/*
 * Works out the text a grid information cell displays. If the cell's InformationControl is an
 * ExtendedTextBlock, that control's text is used as is. Otherwise the text is built from Text, or
 * from a total read from the grid's ItemsSource when Text is linked to a total. It is then
 * formatted with FormatText, or by the column named in ColumnName. ColumnName also supplies a
 * fallback TextType, so both the formatting and the type lookup depend on that name matching a
 * column of DataGridOwner.
 */
using Lanlavik.Data.Totalization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.ComponentModel;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    [System.Windows.Markup.ContentProperty("Text")]
    public class ExtendedDataGridInformationCell : ExtendedDataGridInformationComponent
    {
        /// <summary>
        /// Identifie la propriété MaxLength (0 : longueur libre).
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(ExtendedDataGridInformationCell), new FrameworkPropertyMetadata(0));

        /// <summary>
        /// Longueur maximale du texte de la cellule (0 : longueur libre).
        /// </summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public ExtendedDataGridInformationCell()
        {

        }

        public static readonly DependencyProperty ColumnNameProperty =
            DependencyProperty.Register("ColumnName", typeof(string), typeof(ExtendedDataGridInformationComponent), new FrameworkPropertyMetadata(null, ColumnNamePropertyChanged));

        public string ColumnName
        {
            get { return (string)GetValue(ColumnNameProperty); }
            set { SetValue(ColumnNameProperty, value); }
        }

        private static void ColumnNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// While the cell's own TextType is Default, the getter returns the TextType of the
        /// ExtendedDataGridTextColumn named by ColumnName, if there is one. The setter writes only
        /// the base value, so setting Default brings the column fallback back.
        /// </summary>
        public sealed override TextType TextType
        {
            get
            {
                if (base.TextType == TextType.Default)
                {
                    ExtendedDataGridTextColumn textColumn = DataGridOwner.GetColumnByName(ColumnName) as ExtendedDataGridTextColumn;
                    if (textColumn != null)
                    {
                        return textColumn.TextType;
                    }

                }
                return base.TextType;
            }
            set
            {
                base.TextType = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetDisplayedData(params object[] criterias)
        {
            string strDisplayedValue;
            if (!TryGetTextValueOnTextBlock(out strDisplayedValue))
            {
                strDisplayedValue = BuildDisplayedText(criterias);
            }
            return strDisplayedValue;
        }

        private bool TryGetTextValueOnTextBlock(out string strValue)
        {
            bool isSuccess = false;
            strValue = string.Empty;
            var textBlock = InformationControl as ExtendedTextBlock;
            if (textBlock != null)
            {
                strValue = textBlock.Text;
                isSuccess = true;
            }
            return isSuccess;
        }

        private string BuildDisplayedText(params object[] criterias)
        {
            string strReturnValue = Text ?? string.Empty;

            // When Text is tied to a total, the total for link.TotalKey filtered by criterias
            // replaces Text. A null total turns into "0" only if DisplayZeroWhenNull is set.
            // Otherwise the null decimal? gives an empty string.
            DataTotalLink link = GetDataTotalLink(TextProperty);
            if (link != null)
            {
                // ItemsSource must implement IListView and its DataTotal must be a DataTotalBase,
                // or these casts throw InvalidCastException.
                var listView = (IListView)DataGridOwner.ItemsSource;
                decimal? value = ((DataTotalBase)listView.DataTotal).GetTotal(link.TotalKey, criterias);
                if (!value.HasValue && link.DisplayZeroWhenNull)
                {
                    value = 0;
                }
                strReturnValue = value.ToString();
            }

            // FormatText takes priority. Column report formatting applies only when FormatText is
            // empty and the named column implements IDataReportProvider; otherwise the text comes
            // back unformatted.
            if (!string.IsNullOrEmpty(FormatText))
            {
                strReturnValue = VisualStringFormatHelper.BuildFormatedText(strReturnValue, FormatText, TextType);
            }
            else
            {
                var textColumn = DataGridOwner.GetColumnByName(ColumnName) as IDataReportProvider;
                if (textColumn != null)
                {
                    strReturnValue = textColumn.FormatDataReport(strReturnValue).ToString();
                }
            }
            return strReturnValue;
        }

    }
}
