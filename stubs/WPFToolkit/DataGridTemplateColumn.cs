// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a column whose cells are drawn, and edited, from data templates.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Microsoft.Windows.Controls
{
    public class DataGridTemplateColumn : DataGridColumn
    {
        /// <summary>
        /// Unlike the toolkit's, these four properties have no change callback, so a new template
        /// does not reach cells that are already generated.
        /// </summary>
        public static readonly DependencyProperty CellTemplateProperty =
            DependencyProperty.Register("CellTemplate", typeof(DataTemplate), typeof(DataGridTemplateColumn), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CellTemplateSelectorProperty =
            DependencyProperty.Register("CellTemplateSelector", typeof(DataTemplateSelector), typeof(DataGridTemplateColumn), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CellEditingTemplateProperty =
            DependencyProperty.Register("CellEditingTemplate", typeof(DataTemplate), typeof(DataGridTemplateColumn), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CellEditingTemplateSelectorProperty =
            DependencyProperty.Register("CellEditingTemplateSelector", typeof(DataTemplateSelector), typeof(DataGridTemplateColumn), new FrameworkPropertyMetadata(null));

        public DataTemplate CellTemplate
        {
            get { return (DataTemplate)GetValue(CellTemplateProperty); }
            set { SetValue(CellTemplateProperty, value); }
        }

        public DataTemplateSelector CellTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(CellTemplateSelectorProperty); }
            set { SetValue(CellTemplateSelectorProperty, value); }
        }

        public DataTemplate CellEditingTemplate
        {
            get { return (DataTemplate)GetValue(CellEditingTemplateProperty); }
            set { SetValue(CellEditingTemplateProperty, value); }
        }

        public DataTemplateSelector CellEditingTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(CellEditingTemplateSelectorProperty); }
            set { SetValue(CellEditingTemplateSelectorProperty, value); }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            return CreatePresenter(CellTemplate, CellTemplateSelector);
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            // Without an editing template the cell keeps showing its display template.
            if (CellEditingTemplate == null && CellEditingTemplateSelector == null)
                return CreatePresenter(CellTemplate, CellTemplateSelector);
            return CreatePresenter(CellEditingTemplate, CellEditingTemplateSelector);
        }

        /// <summary>
        /// The toolkit makes no element when template and selector are both null; this stub makes
        /// the presenter anyway, and it shows the bound item without a template.
        /// </summary>
        private static FrameworkElement CreatePresenter(DataTemplate template, DataTemplateSelector selector)
        {
            var presenter = new ContentPresenter { ContentTemplate = template, ContentTemplateSelector = selector };
            presenter.SetBinding(ContentPresenter.ContentProperty, new Binding());
            return presenter;
        }
    }
}
