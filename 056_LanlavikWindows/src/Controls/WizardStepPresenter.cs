using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Resources;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// WizardStepPresenter
    /// </summary>
    [TemplatePart( Name = PART_Presenter, Type = typeof( ContentPresenter ) )]
    [TemplatePart( Name = PART_Illustration, Type = typeof( ContentPresenter ) )]
    [TemplatePart( Name = PART_TitleIllustration, Type = typeof( ContentPresenter ) )]
    internal class WizardStepPresenter : Control
    {
        #region Dependency Properties

        /// <summary>
        /// Coerce runs before the change callback. This lets StepChanging listeners veto a new step
        /// before any template is swapped.
        /// </summary>
        public static readonly DependencyProperty StepProperty = DependencyProperty.Register( "Step", typeof( WizardStep ), typeof( WizardStepPresenter ),
            new FrameworkPropertyMetadata( null, OnStepPropertyChanged, OnStepPropertyCoerce ) );

        #endregion  

        #region Control Template

        /// <summary>
        /// The current template
        /// </summary>
        private ControlTemplate _currentTemplate;

        /// <summary>
        /// The current illustration template
        /// </summary>
        private ControlTemplate _currentIllustrationTemplate;

        /// <summary>
        /// The current title illustration template
        /// </summary>
        private ControlTemplate _currentTitleIllustrationTemplate;

        /// <summary>
        /// The wizard
        /// </summary>
        private WizardControl _wizard;

        #endregion  

        #region Template Parts

        /// <summary>
        /// The part_ presenter
        /// </summary>
        internal const string PART_Presenter = "PART_Presenter";

        /// <summary>
        /// The part_ illustration
        /// </summary>
        internal const string PART_Illustration = "PART_Illustration";

        /// <summary>
        /// The part_ title illustration
        /// </summary>
        internal const string PART_TitleIllustration = "PART_TitleIllustration";

        /// <summary>
        /// The _page presenter
        /// </summary>
        private Control _pagePresenter;

        /// <summary>
        /// The _illustration presenter
        /// </summary>
        private Control _illustrationPresenter;

        /// <summary>
        /// The _title illustration presenter
        /// </summary>
        private Control _titleIllustrationPresenter;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the <see cref="WizardStepPresenter"/> class.
        /// </summary>
        static WizardStepPresenter()
        {
            DataContextProperty.OverrideMetadata( typeof( WizardStepPresenter ), new FrameworkPropertyMetadata( OnDataContextChanged, OnDataContextCoerced ) );
        }

        /// <summary>
        /// Called when [data context changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnDataContextChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
        }


        /// <summary>
        /// Called when [data context coerced].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object OnDataContextCoerced( DependencyObject sender, object value )
        {
            return value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardStepPresenter"/> class.
        /// </summary>
        public WizardStepPresenter()
		{
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gets or sets the wizard step.
        /// </summary>
        /// <value>The wizard step.</value>
        public WizardStep Step
        {
            get
            {
                return (WizardStep)GetValue( StepProperty );
            }
            set
            {
                SetValue( StepProperty, value );
            }
        }

        /// <summary>
        /// Handles the <see cref="E:StepPropertyChanging"/> event.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object OnStepPropertyCoerce( DependencyObject component, object value )
        {
            WizardStepPresenter wizardStepPresenter = component as WizardStepPresenter;
            if ( wizardStepPresenter != null )
            {
                var stepChanging = wizardStepPresenter.StepChanging;
                if ( stepChanging != null )
                {
                    // The args carry the current step and the proposed one.
                    var eventArgs = new ValueChangingCancelEventArgs( wizardStepPresenter.Step, value );
                    stepChanging( wizardStepPresenter, eventArgs );
                    if ( eventArgs.Cancel )
                    {
                        // Returning UnsetValue rejects the new value, so Step keeps its previous
                        // effective value and OnStepPropertyChanged does not run.
                        return DependencyProperty.UnsetValue;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Handles the <see cref="E:StepPropertyChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnStepPropertyChanged( DependencyObject sender,
            DependencyPropertyChangedEventArgs e )
        {
            WizardStepPresenter wizardStepPresenter = (WizardStepPresenter)sender;
            wizardStepPresenter.OnStepPropertyChanged( new ValueChangedEventArgs( e.OldValue, e.NewValue ) );
        }

        /// <summary>
        /// Called when [step property changed].
        /// </summary>
        /// <param name="e">The <see cref="Lanlavik.ValueChangedEventArgs"/> instance containing the event data.</param>
        private void OnStepPropertyChanged( ValueChangedEventArgs e )
        {
            // Needs both the owning wizard and a step. _wizard is set when the visual parent
            // changes, so a Step set earlier falls into the else branch and clears the templates.
            if ( _wizard != null && Step != null )
            {
                WizardPage wizardPageDescription = _wizard.GetDescription( Step );
                if ( wizardPageDescription == null )
                {
                    // No page found for the step, for example an unknown id or an index out of
                    // range. All three presenters then use the DefaultWizardPageTemplate resource,
                    // and the captions and title keep their previous values.
                    _currentTemplate = FindResource( "DefaultWizardPageTemplate" ) as ControlTemplate;
                    _currentIllustrationTemplate = FindResource( "DefaultWizardPageTemplate" ) as ControlTemplate;
                    _currentTitleIllustrationTemplate = FindResource( "DefaultWizardPageTemplate" ) as ControlTemplate;
                }
                else
                {
                    _currentTemplate = wizardPageDescription.PageTemplate;
                    _currentIllustrationTemplate = wizardPageDescription.IllustrationTemplate;
                    _currentTitleIllustrationTemplate = wizardPageDescription.TitleIllustrationTemplate;

                    //Bind text (could be a binding to a resource)
                    TransferBinding( wizardPageDescription, WizardPage.TitleProperty, TitleProperty );

                    // Each caption falls back to a framework resource string when the page gives
                    // neither a binding nor a non-null value.
                    if ( !TransferBinding( wizardPageDescription, WizardPage.CancelButtonContentProperty, CancelButtonContentProperty ) )
                    {
                        ResourceStringOperations.SetResourceString( this, CancelButtonContentProperty, "//Wizard.Cancel", ResourcesSource.Framework );
                    }

                    if ( !TransferBinding( wizardPageDescription, WizardPage.FinishButtonContentProperty, FinishButtonContentProperty ) )
                    {
                        ResourceStringOperations.SetResourceString( this, FinishButtonContentProperty, "//Wizard.Finish", ResourcesSource.Framework );
                    }

                    if ( !TransferBinding( wizardPageDescription, WizardPage.NextButtonContentProperty, NextButtonContentProperty ) )
                    {
                        ResourceStringOperations.SetResourceString( this, NextButtonContentProperty, "//Wizard.Next", ResourcesSource.Framework );
                    }

                    if ( !TransferBinding( wizardPageDescription, WizardPage.PreviousButtonContentProperty, PreviousButtonContentProperty ) )
                    {
                        ResourceStringOperations.SetResourceString( this, PreviousButtonContentProperty, "//Wizard.Previous", ResourcesSource.Framework );
                    }
                }
                //set DataContext
                if ( _wizard.Manager.CurrentStep.DataContext != null )
                {
                    DataContext = _wizard.Manager.CurrentStep.DataContext;
                }
                else
                {
                    ClearValue( FrameworkElement.DataContextProperty );
                }
            }
            else
            {
                _currentTemplate = null;
                _currentIllustrationTemplate = null;
                _currentTitleIllustrationTemplate = null;
            }

            // Templates are pushed only after OnApplyTemplate has found the parts. Before that,
            // OnApplyTemplate applies the cached templates itself. The illustration presenters are
            // updated here only when the page presenter exists.
            if ( _pagePresenter != null )
            {
                _pagePresenter.Template = _currentTemplate;
                if ( _illustrationPresenter != null )
                {
                    _illustrationPresenter.Template = _currentIllustrationTemplate;
                }

                if ( _titleIllustrationPresenter != null )
                {
                    _titleIllustrationPresenter.Template = _currentTitleIllustrationTemplate;
                }

                _wizard.RefreshVisual();
            }

            // Deferred to Loaded priority so the new template is built before StepChanged
            // listeners run and focus moves to the first tab stop of the new page.
            this.Dispatcher.BeginInvoke( new Action( () =>
            {
                EventHandler<ValueChangedEventArgs> stepChanged = StepChanged;
                if ( stepChanged != null )
                {
                    stepChanged( this, new ValueChangedEventArgs( e.OldValue, e.NewValue ) );
                }
                //Focus est deplacé sur le premier element dans l'ordre de tabulation
                this.MoveFocus( new TraversalRequest( FocusNavigationDirection.First ) );

            } ), System.Windows.Threading.DispatcherPriority.Loaded );
        }

        internal event EventHandler<ValueChangingCancelEventArgs> StepChanging;

        internal event EventHandler<ValueChangedEventArgs> StepChanged;

        /// <summary>
        /// Transfers the binding.
        /// </summary>
        /// <param name="wizardPage">The wizard page.</param>
        /// <param name="wizardPageDependencyProperty">The wizard page dependency property.</param>
        /// <param name="localDependencyProperty">The local dependency property.</param>
        /// <returns></returns>
        private bool TransferBinding( WizardPage wizardPage, DependencyProperty wizardPageDependencyProperty, DependencyProperty localDependencyProperty )
        {
            // A binding on the page takes precedence over its local value. The binding is shared,
            // not copied, so it is evaluated against this presenter.
            BindingBase bindingBase = BindingOperations.GetBindingBase( wizardPage, wizardPageDependencyProperty );

            if ( bindingBase != null )
            {
                // An earlier step may have used the fallback resource caption, so that assignment
                // is cleared before the page's own caption is applied.
                ResourceStringOperations.ClearRessourceString( this, localDependencyProperty );
                this.SetBinding( localDependencyProperty, bindingBase );
                return true;
            }
            else
            {
                object localValue = wizardPage.GetValue( wizardPageDependencyProperty );

                // A null value counts as absent. The caller then uses the framework caption.
                if ( localValue != null )
                {
                    ResourceStringOperations.ClearRessourceString( this, localDependencyProperty );
                    this.SetValue( localDependencyProperty, localValue );
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Called when [visual parent changed].
        /// </summary>
        /// <param name="oldParent">The old parent.</param>
        protected override void OnVisualParentChanged( DependencyObject oldParent )
        {
            base.OnVisualParentChanged( oldParent );
            // Runs on every change of visual parent. When attached to a parent with no
            // WizardControl ancestor, it throws.
            if ( VisualParent == null )
            {
                return;
            }
            WizardControl wizard = UIHelper.FindVisualParent<WizardControl>( this );
            if ( wizard == null )
            {
                throw new NotSupportedException( "WizardStepPresenter should not be used outside of a Wizard." );
            }
            _wizard = wizard;
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // All parts are optional. Cached templates are applied here because Step may have
            // changed before the template was applied.
            _pagePresenter = Template.FindName( PART_Presenter, this ) as Control;
            if ( _pagePresenter != null )
            {
                _pagePresenter.Template = _currentTemplate;
            }

            _illustrationPresenter = Template.FindName( PART_Illustration, this ) as Control;
            if ( _illustrationPresenter != null )
            {
                _illustrationPresenter.Template = _currentIllustrationTemplate;
            }

            _titleIllustrationPresenter = Template.FindName( PART_TitleIllustration, this ) as Control;
            if ( _titleIllustrationPresenter != null )
            {
                _titleIllustrationPresenter.Template = _currentTitleIllustrationTemplate;
            }
        }
        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the Title dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register( "Title", typeof( string ), typeof( WizardStepPresenter ) );

        /// <summary>
        /// Identifies the CancelButtonContent dependency property.
        /// </summary>
        public static readonly DependencyProperty CancelButtonContentProperty =
            DependencyProperty.Register( "CancelButtonContent", typeof( object ), typeof( WizardStepPresenter ) );

        /// <summary>
        /// Identifies the FinishButtonContent dependency property.
        /// </summary>
        public static readonly DependencyProperty FinishButtonContentProperty =
            DependencyProperty.Register( "FinishButtonContent", typeof( object ), typeof( WizardStepPresenter ) );

        /// <summary>
        /// Identifies the NextButtonContent dependency property.
        /// </summary>
        public static readonly DependencyProperty NextButtonContentProperty =
            DependencyProperty.Register( "NextButtonContent", typeof( object ), typeof( WizardStepPresenter ) );

        /// <summary>
        /// Identifies the PreviousButtonContent dependency property.
        /// </summary>
        public static readonly DependencyProperty PreviousButtonContentProperty =
            DependencyProperty.Register( "PreviousButtonContent", typeof( object ), typeof( WizardStepPresenter ) );

        #region ContenuDependencyProperty

        /// <summary>
        /// Returns/sets the titre 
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
        /// Returns/sets the cancel button text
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

        /// <summary>
        /// Returns/sets the finish button text
        /// </summary>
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

        /// <summary>
        /// Returns/sets the next button text
        /// </summary>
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

        /// <summary>
        /// Returns/sets the previous button text
        /// </summary>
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
        #endregion

        #endregion
    }
}
