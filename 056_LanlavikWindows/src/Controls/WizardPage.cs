using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using Lanlavik.Data;

namespace Lanlavik.Windows.Controls	
{
    /// <summary>
    /// Description des propriétés de la page du wizard
    /// </summary>
    [ContentProperty( "PageTemplate" )]
    public class WizardPage : DependencyObject
    {
        /// <summary>
        /// Gets or sets the step id.
        /// </summary>
        /// <value>The id of the step this page is applicable.</value>
        public WizardStepId StepId { get; set; }

        /// <summary>
        /// Clé du modèle de page par défaut
        /// </summary>
        public const string DefaultTemplateKey = "DefaultWizardPageTemplate";

        /// <summary>
        /// Gets or sets the page template.
        /// </summary>
        /// <value>The page template.</value>
        public ControlTemplate PageTemplate { get; set; }

        /// <summary>
        /// Gets or sets the illustration template.
        /// </summary>
        /// <value>The illustration template.</value>
        public ControlTemplate IllustrationTemplate { get; set; }

        /// <summary>
        /// Gets or sets the title illustration template.
        /// </summary>
        /// <value>The title illustration template.</value>
        public ControlTemplate TitleIllustrationTemplate { get; set; }

        /// <summary>
        /// Title and the button captions are dependency properties, so they can hold bindings. The
        /// presenter copies a binding first, or else a non-null value.
        /// </summary>
        public string Title
        {
            get
            {
                return (string)GetValue( TitleProperty );
            }
            set
            {
                SetValue( TitleProperty, value );
            }
        }

        /// <summary>
        /// When this is null and has no binding, the presenter falls back to the framework's
        /// localized Cancel caption. The other button captions follow the same rule.
        /// </summary>
        public object CancelButtonContent
        {
            get
            {
                return GetValue( CancelButtonContentProperty );
            }
            set
            {
                SetValue( CancelButtonContentProperty, value );
            }
        }

        public object FinishButtonContent
        {
            get
            {
                return GetValue( FinishButtonContentProperty );
            }
            set
            {
                SetValue( FinishButtonContentProperty, value );
            }
        }

        public object NextButtonContent
        {
            get
            {
                return GetValue( NextButtonContentProperty );
            }
            set
            {
                SetValue( NextButtonContentProperty, value );
            }
        }

        public object PreviousButtonContent
        {
            get
            {
                return GetValue( PreviousButtonContentProperty );
            }
            set
            {
                SetValue( PreviousButtonContentProperty, value );
            }
        }

        /// <summary>
        /// Registered on WizardPage; the presenter reads these properties with
        /// BindingOperations.GetBindingBase and GetValue.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register( "Title", typeof( string ), typeof( WizardPage ) );

        public static readonly DependencyProperty CancelButtonContentProperty =
            DependencyProperty.Register( "CancelButtonContent", typeof( object ), typeof( WizardPage ) );

        public static readonly DependencyProperty FinishButtonContentProperty =
            DependencyProperty.Register( "FinishButtonContent", typeof( object ), typeof( WizardPage ) );

        public static readonly DependencyProperty NextButtonContentProperty =
            DependencyProperty.Register( "NextButtonContent", typeof( object ), typeof( WizardPage ) );

        public static readonly DependencyProperty PreviousButtonContentProperty =
            DependencyProperty.Register( "PreviousButtonContent", typeof( object ), typeof( WizardPage ) );
    }
}
