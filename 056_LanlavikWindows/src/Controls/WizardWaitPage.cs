/*
 * WizardPage for wait steps whose PageTemplate is looked up from theme resources by TemplateId
 * when constructed.
 */
using System.Windows.Controls;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    public class WizardWaitPage : WizardPage
    {
        public const string TemplateId = "WizartWaitPageContentTemplate";

        public WizardWaitPage()
            : base()
        {
            PageTemplate = (ControlTemplate)ThemeHelper.FindResource( TemplateId );
        }
    }
}
