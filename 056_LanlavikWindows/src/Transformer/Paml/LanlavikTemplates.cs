/*
 * Groups the framework's PAML-to-XAML templates into one composite by registering them in
 * RegisterSubTemplates. Each template shown alongside it checks the node's name first and returns
 * false when the node is not its own, so one registration per element kind covers Form,
 * TablePanel, TableBlank, Value, the Paml root, inputs, columns and input settings. Namespace is
 * the XAML prefix given to framework elements; FormTemplate declares it with an xmlns attribute on
 * the root Grid, so the two must agree.
 */
using Lanlavik.Transformer.Base;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
    /// <summary>
    /// Paml templates for the framework
    /// </summary>
    public class LanlavikTemplates : PamlCompositeTemplate<PamlToXamlTransformer>
    {
        /// <summary>
        /// Prefix used for all PAML elements of the framework
        /// </summary>
        public const string Namespace = "i";

        /// <summary>
        /// Every template is registered with false as the second argument, and the order of these
        /// calls is the order kept by the registration.
        /// </summary>
        protected override void RegisterSubTemplates()
        {
            RegisterSubTemplate(new InputTemplate(), false);
            RegisterSubTemplate(new TablePanelTemplate(), false);
            RegisterSubTemplate(new ButtonTemplate(), false);
            RegisterSubTemplate(new InputColumnTemplate(), false);
            RegisterSubTemplate(new DataGridTemplate(), false);
            RegisterSubTemplate(new ExpanderTemplate(), false);
            RegisterSubTemplate(new NavigatorTemplate(), false);
            RegisterSubTemplate(new SearchControlTemplate(), false);
            RegisterSubTemplate(new GroupBoxTemplate(), false);
            RegisterSubTemplate(new TabControlTemplate(), false);
            RegisterSubTemplate(new ValueTemplate(), false);
            RegisterSubTemplate(new TextInputSettingTemplate(), false);
            RegisterSubTemplate(new RichTextInputSettingTemplate(), false);
            RegisterSubTemplate(new DoubleInputSettingTemplate(), false);
            RegisterSubTemplate(new DecimalInputSettingTemplate(), false);
            RegisterSubTemplate(new IntInputSettingTemplate(), false);
            RegisterSubTemplate(new CurrencyInputSettingTemplate(), false);
            RegisterSubTemplate(new DateInputSettingTemplate(), false);
            RegisterSubTemplate(new BoolInputSettingTemplate(), false);
            RegisterSubTemplate(new ListSingleInputSettingTemplate(), false);
            RegisterSubTemplate(new ListMultiInputSettingTemplate(), false);
            RegisterSubTemplate(new LabelInputSettingTemplate(), false);
            RegisterSubTemplate(new RadioInputSettingTemplate(), false);
            RegisterSubTemplate(new TableBlankTemplate(), false);
            // Form is the element that PamlTemplate hands on from the Paml root; without this
            // registration a Form would reach UnknownMarkupTemplate instead.
            RegisterSubTemplate(new FormTemplate(), false);

            // The comment, root and column-group templates follow the element templates but still
            // sit before the fallback below.
            RegisterSubTemplate(new CommentTemplate(), false);
            RegisterSubTemplate(new PamlTemplate(), false);
            RegisterSubTemplate(new ColumnGroupTemplate(), false);

            // This one must be the last, otherwise it would prevent all transformations to be made
            RegisterSubTemplate(new UnknownMarkupTemplate(), false);
        }

    }

}
