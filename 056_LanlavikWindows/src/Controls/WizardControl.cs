/*
 * Holds an ordered set of WizardPage descriptions and drives them through a WizardManager,
 * exposing Next, Previous, Cancel and Finish commands that delegate to it. If no manager is set,
 * reading Manager creates a default one, moves it to step index 0 and advances by index on each
 * NextExecuted, stopping after the last page. The templated WizardStepPresenter resolves each step
 * to a page through GetDescription and reports step changes, which are passed on to this control's
 * events and to the manager. On load it looks for an IWizardControlHost ancestor so that closing
 * the host cancels the wizard or is vetoed. Wait steps are handled by a nested IWaitService that
 * switches to a wait page and forwards calls to the default wait service.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Windows.Input;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Commands;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Wizard control with general navigation button, differents pages
    /// </summary> 
    [TemplatePart( Name = "PART_StepPresenter", Type = typeof( WizardStepPresenter ) )]
    [ContentProperty( "Pages" )]
    public class WizardControl : Control, IWizardControl
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardControl"/> class.
        /// </summary>
        public WizardControl()
        {
            // Pages is the ContentProperty, so pages declared in XAML are added after
            // construction; subscribing here lets each of them receive this control's resource
            // context.
            Pages.CollectionChanged += Pages_CollectionChanged;
            // The host is searched through visual parents, which are only in place once the
            // control is loaded.
            Loaded += WizardControl_Loaded;
            _avoidRequerySuggested = false;
        }

        /// <summary>
        /// Walks up the visual tree from the event source to the first element implementing
        /// IWizardControlHost. The walk ends without a host if it reaches the root or a parent that
        /// is not a FrameworkElement.
        /// </summary>
        private void WizardControl_Loaded( object sender, RoutedEventArgs e )
        {
            FrameworkElement wizardHostChild = e.Source as FrameworkElement;
            IWizardControlHost wizardHost = null;

            while ( wizardHostChild != null )
            {
                wizardHost = wizardHostChild as IWizardControlHost;

                if ( wizardHost != null )
                {
                    break;
                }

                wizardHostChild = VisualTreeHelper.GetParent( wizardHostChild ) as FrameworkElement;
            }

            if ( wizardHost != null )
            {
                // Closing lets the wizard cancel or veto the close; Closed releases the cancel
                // command registered by the CancelCommand getter.
                wizardHost.Closing += WizardHostClosing;
                wizardHost.Closed += WizardHostClosed;
            }
        }

        private void WizardHostClosed( object sender, EventArgs e )
        {
            CommandSourceHelper.UnregisterCancelCommand( CancelCommand );
        }

        /// <summary>
        /// Re-entrancy guard: while one Closing call is running, a nested Closing call does
        /// nothing, for example if Manager.Cancel closes the host again. The finally block resets
        /// it even when the manager throws.
        /// </summary>
        private bool _isWizardHostClosing;

        private void WizardHostClosing( object sender, CancelEventArgs e )
        {
            if ( !_isWizardHostClosing )
            {
                _isWizardHostClosing = true;
                try
                {
                    // A finished wizard lets the host close. An unfinished one is cancelled
                    // through the manager when cancelling is allowed; otherwise e.Cancel keeps the
                    // host open.
                    if ( !IsFinished )
                    {
                        if ( Manager.AllowCancel )
                        {
                            Manager.Cancel( false );
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                finally
                {
                    _isWizardHostClosing = false;
                }
            }
        }

        private void Pages_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            if ( e.NewItems != null )
            {
                // The collection only holds WizardPage items, so the cast in the loop cannot fail.
                // Removals and resets have no NewItems and are ignored.
                foreach ( WizardPage page in e.NewItems )
                {
                    // Only pages with no local ResourceContext of their own get this control's
                    // value, and it is copied at the moment the page is added. Later changes to
                    // the control's context are not passed on by this handler.
                    if ( page.ReadLocalValue( LocalizedResourceManager.ResourceContextProperty ) == DependencyProperty.UnsetValue )
                    {
                        page.SetValue( LocalizedResourceManager.ResourceContextProperty, GetValue( LocalizedResourceManager.ResourceContextProperty ) );
                        // Resource strings on the page are refreshed after the context is
                        // assigned, so they resolve against it.
                        LocalizedResourceManager.RefreshResourceStringFrom( page );
                    }
                }
            }
        }

        #endregion

        #region DelegateCommands

        /// <summary>
        /// The next command
        /// </summary>
        private UIDelegateCommand _nextCommand;

        /// <summary>
        /// The previous command
        /// </summary>
        private UIDelegateCommand _previousCommand;

        /// <summary>
        /// The cancel command
        /// </summary>
        private UIDelegateCommand _cancelCommand;

        /// <summary>
        /// The finish command
        /// </summary>
        private UIDelegateCommand _finishExecuted;

        /// <summary>
        /// Returns the next command
        /// </summary>
        /// <value>The next command.</value>
        public UIDelegateCommand NextCommand
        {
            get
            {
                // Each command is created on first read and the same instance is returned
                // afterwards, so bindings and the registration below all see one object.
                if ( _nextCommand == null )
                {
                    _nextCommand = new UIDelegateCommand( "Next", typeof( WizardControl ),
                        OnNextExecuted, OnNextCanExecute );
                }
                return _nextCommand;
            }
        }

        /// <summary>
        /// The Manager getter creates a default manager unless the wizard has finished. Null
        /// therefore only occurs after finishing with no stored manager, and then the command stays
        /// enabled.
        /// </summary>
        private bool OnNextCanExecute( object parameter )
        {
            if ( Manager != null )
            {
                return Manager.AllowNext;
            }
            return true;
        }

        /// <summary>
        /// True while a command is calling into the manager. RefreshVisual checks it when its
        /// queued delegate runs and skips CommandManager.InvalidateRequerySuggested, so a step
        /// change made by the command does not requery during the command itself.
        /// </summary>
        private bool _avoidRequerySuggested;

        /// <summary>
        /// The finally block clears the flag even if Manager.Next throws, so later RefreshVisual
        /// calls requery again.
        /// </summary>
        private void OnNextExecuted( object parameter )
        {
            _avoidRequerySuggested = true;

            try
            {
                if ( Manager != null )
                {
                    Manager.Next();
                }
            }
            finally
            {
                _avoidRequerySuggested = false;
            }
        }

        /// <summary>
        /// Returns the previous command
        /// </summary>
        /// <value>The previous command.</value>
        public UIDelegateCommand PreviousCommand
        {
            get
            {
                if ( _previousCommand == null )
                {
                    _previousCommand = new UIDelegateCommand( "Previous", typeof( WizardControl ),
                        OnPreviousExecuted, OnPreviousCanExecute );
                }
                return _previousCommand;
            }
        }

        private void OnPreviousExecuted( object parameter )
        {
            _avoidRequerySuggested = true;

            try
            {
                if ( Manager != null )
                {
                    Manager.Previous();
                }
            }
            finally
            {
                _avoidRequerySuggested = false;
            }
        }

        private bool OnPreviousCanExecute( object parameter )
        {
            if ( Manager != null )
            {
                return Manager.AllowPrevious;
            }
            return true;
        }

        /// <summary>
        /// Returns the cancel command
        /// </summary>
        /// <value>The cancel command.</value>
        public UIDelegateCommand CancelCommand
        {
            get
            {
                if ( _cancelCommand == null )
                {
                    _cancelCommand = new UIDelegateCommand( "Cancel", typeof( WizardControl ),
                        OnCancelExecuted, OnCancelCanExecute );

                    // Registration happens once, when the command is first created;
                    // WizardHostClosed undoes it.
                    CommandSourceHelper.RegisterCancelCommand( _cancelCommand );
                }
                return _cancelCommand;
            }
        }

        /// <summary>
        /// True only while OnCancelExecuted is inside Manager.Cancel(). OnIsFinishedChanged copies
        /// it into IsCanceled, so a finish reached during that call is reported as cancelled. No
        /// other code sets it.
        /// </summary>
        private bool _isInCancel;

        private void OnCancelExecuted( object parameter )
        {
            // Without a manager the command does nothing and neither flag is touched.
            if ( Manager != null )
            {
                _isInCancel = true;
                _avoidRequerySuggested = true;

                try
                {
                    Manager.Cancel();
                }
                finally
                {
                    _isInCancel = false;
                    _avoidRequerySuggested = false;
                }
            }
        }

        private bool OnCancelCanExecute( object parameter )
        {
            if ( Manager != null )
            {
                return Manager.AllowCancel;
            }
            return true;
        }

        /// <summary>
        /// Returns the finish command
        /// </summary>
        /// <value>The finish command.</value>
        public UIDelegateCommand FinishCommand
        {
            get
            {
                if ( _finishExecuted == null )
                {
                    _finishExecuted = new UIDelegateCommand( "Finish", typeof( WizardControl ),
                        OnFinishExecuted, OnFinishCanExecute );
                }
                return _finishExecuted;
            }
        }

        private void OnFinishExecuted( object parameter )
        {
            if ( Manager != null )
            {
                _avoidRequerySuggested = true;

                try
                {
                    Manager.Finish();
                }
                finally
                {
                    _avoidRequerySuggested = false;
                }
            }
        }

        private bool OnFinishCanExecute( object parameter )
        {
            if ( Manager != null )
            {
                return Manager.AllowFinish;
            }
            return true;
        }

        #endregion

        #region IWizardControl implementation

        /// <summary>
        /// Created lazily, and the constructor reads Pages, so the collection exists from
        /// construction onward.
        /// </summary>
        private WizardPageCollection _pages;

        /// <summary>
        /// Returns collection of pages within this wizard
        /// </summary>
        /// <value>The pages.</value>
        public WizardPageCollection Pages
        {
            get
            {
                if ( _pages == null )
                {
                    _pages = new WizardPageCollection();
                }

                return _pages;
            }
        }

        /// <summary>
        /// Identifies the Manager dependency property.
        /// </summary>
        public static readonly DependencyProperty ManagerProperty =
                DependencyProperty.Register( "Manager", typeof( WizardManager ), typeof( WizardControl ),
                    new FrameworkPropertyMetadata( OnManagerChanged ) );

        /// <summary>
        /// Returns the manager which can be used to get information about wizard state and to control the wizard.
        /// </summary>
        /// <value>The manager.</value>
        public WizardManager Manager
        {
            get
            {
                WizardManager manager = (WizardManager)GetValue( ManagerProperty );

                // _isFinished never returns to false, so after the wizard has finished no default
                // manager is created and the getter can return null.
                if ( manager == null && !_isFinished )
                {
                    // CreateDefaultManager stores the manager in ManagerProperty, which runs
                    // OnManagerChanged. That callback reads Manager again, but GetValue is no
                    // longer null by then, so no second manager is created.
                    manager = CreateDefaultManager();
                    //Go to first step
                    WizardStep step = new WizardStep()
                    {
                        Index = 0
                    };
                    // Reads the property rather than the local variable. Both refer to the same
                    // stored instance, so the default manager starts on the page at index 0.
                    Manager.GotoStep( step );
                }
                return manager;
            }

            set
            {
                SetValue( ManagerProperty, value );
            }
        }

        /// <summary>
        /// Manages the ManagerProperty DP change.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnManagerChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            WizardControl wizard = sender as WizardControl;
            // This reads wizard.Manager rather than e.NewValue. If Manager is set to null on an
            // unfinished wizard, the getter creates and links a default manager here.
            if ( wizard != null && wizard.Manager != null )
            {
                // This back-reference lets the manager reach the control, for example to set
                // IsFinished through IWizardControl.
                wizard.Manager.WizardControl = wizard;
            }
        }

        private WizardManager CreateDefaultManager()
        {
            WizardManager manager = new WizardManager();

            // Only the default manager gets this index-based advance. A manager assigned from
            // outside is not subscribed here.
            manager.NextExecuted += defautManager_NextExecuted;
            SetValue( ManagerProperty, manager );

            return manager;
        }

        private void defautManager_NextExecuted( object sender, EventArgs e )
        {
            // Advances by index even when the current step was chosen by Id. Example with 3 pages:
            // from index 0 nextIndex is 1 and GotoStep moves there; from index 2 nextIndex is 3,
            // which is ≥ 3, so Manager.Stop() is called.
            int nextIndex = Manager.CurrentStep.Index + 1;

            if ( nextIndex >= Pages.Count )
            {
                Manager.Stop();
            }
            else
            {
                // get next step presenter
                WizardStep step = new WizardStep()
                {
                    Index = nextIndex
                };

                Manager.GotoStep( step );
            }
        }

        /// <summary>
        /// Lookup order: the wait step id maps to the shared wait page; any other non-null Id maps
        /// to the first page with that StepId, or null if none matches; otherwise Index is used if
        /// it is in range. Example: with 2 pages, Index 2 gives null. On null the presenter falls
        /// back to its default template.
        /// </summary>
        internal WizardPage GetDescription( WizardStep wizardStep )
        {
            if ( wizardStep.Id == WizardStep.WaitStepId )
            {
                return WaitPage;
            }
            else if ( wizardStep.Id != null )
            {
                return Pages.FirstOrDefault( p => p.StepId == wizardStep.Id );
            }
            else if ( wizardStep.Index >= 0 && wizardStep.Index < Pages.Count )
            {
                return Pages[wizardStep.Index];
            }

            return null;
        }

        /// <summary>
        /// Identifies the IsFinished dependency property.
        /// </summary>
        internal static readonly DependencyProperty IsFinishedProperty =
                DependencyProperty.Register( "IsFinished", typeof( bool ), typeof( WizardControl ),
                    new FrameworkPropertyMetadata( false, OnIsFinishedChanged ) );

        internal bool IsFinished
        {
            get
            {
                return (bool)GetValue( IsFinishedProperty );
            }
            set
            {
                SetValue( IsFinishedProperty, value );
            }
        }

        /// <summary>
        /// Set to true the first time IsFinished becomes true and never reset. This stops the
        /// Manager getter from creating new default managers after completion.
        /// </summary>
        private bool _isFinished = false;

        /// <summary>
        /// Explicit implementation, so code holding IWizardControl (such as the manager) can set
        /// the internal IsFinished.
        /// </summary>
        bool IWizardControl.IsFinished
        {
            get { return IsFinished; }
            set { IsFinished = value; }
        }

        /// <summary>
        /// Gestion des modifications sur IsFinished
        /// </summary>
        /// <param name="sender">contrôle source</param>
        /// <param name="e">argument d'evenement</param>
        private static void OnIsFinishedChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            WizardControl control = (WizardControl)sender;

            // Only a change to true acts; setting IsFinished back to false raises nothing.
            if ( control.IsFinished )
            {
                control._isFinished = true;

                // The args carry FinishedEvent as their routed event, but they are delivered by
                // invoking the CLR Finished delegate directly, not through RaiseEvent.
                if ( control.Finished != null )
                {
                    WizardFinishedRoutedEventArgs wizardEventArgs = new WizardFinishedRoutedEventArgs( FinishedEvent );
                    wizardEventArgs.IsCanceled = control._isInCancel;
                    control.Finished( control, wizardEventArgs );
                }
            }
        }

        /// <summary>
        /// Internal events re-raised from the step presenter, so code inside the assembly can watch
        /// or veto step changes on the control.
        /// </summary>
        internal event EventHandler<ValueChangingCancelEventArgs> StepChanging;
        internal event EventHandler<ValueChangedEventArgs> StepChanged;

        #endregion

        #region others

        private WizardStepPresenter _stepPresenter;
        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The part is optional. Without it no step events are forwarded and the wizard shows
            // no pages.
            _stepPresenter = Template.FindName( "PART_StepPresenter", this ) as WizardStepPresenter;
            if ( _stepPresenter != null )
            {
                _stepPresenter.StepChanging += OnStepChanging;
                _stepPresenter.StepChanged += OnStepChanged;
            }
        }

        /// <summary>
        /// Subscribers to this control are called before the manager. The presenter raises this at
        /// Loaded priority after it has swapped templates, so handlers see the new page in place.
        /// </summary>
        private void OnStepChanged( object sender, ValueChangedEventArgs e )
        {
            EventHandler<ValueChangedEventArgs> stepChanged = StepChanged;
            if ( stepChanged != null )
            {
                stepChanged( this, e );
            }

            if ( Manager != null )
            {
                Manager.RaiseStepChanged( e );
            }
        }

        /// <summary>
        /// Raised from the presenter's coerce callback. A handler that sets e.Cancel makes the
        /// presenter return UnsetValue, so the step value is not changed.
        /// </summary>
        private void OnStepChanging( object sender, ValueChangingCancelEventArgs e )
        {
            var stepChanging = StepChanging;
            if ( stepChanging != null )
            {
                stepChanging( this, e );
            }
        }

        /// <summary>
        /// Identifies the Finished routed event.
        /// </summary>
        public static RoutedEvent FinishedEvent =
            EventManager.RegisterRoutedEvent( "Finished", System.Windows.RoutingStrategy.Bubble, typeof( EventHandler<WizardFinishedRoutedEventArgs> ), typeof( WizardControl ) );

        public event EventHandler<WizardFinishedRoutedEventArgs> Finished;

        #endregion

        #region IWaitService implementation for wait steps

        private WizardWaitPage _waitPage;

        /// <summary>
        /// Created on first use, and the one instance is reused for every wait step, so its Title
        /// carries over between them.
        /// </summary>
        private WizardWaitPage WaitPage
        {
            get
            {
                if ( _waitPage == null )
                {
                    _waitPage = new WizardWaitPage();
                }

                return _waitPage;
            }
        }

        /// <summary>
        /// Created once by GetStepController and then reused.
        /// </summary>
        private IWaitService _waitStepService = null;
        /// <summary>
        /// Reads Wait.DefaultWaitService on every access, so the nested service always forwards to
        /// whatever default is current.
        /// </summary>
        private IWaitService WaitService
        {
            get
            {
                return Wait.DefaultWaitService;
            }
        }

        ///<summary>
        /// Call when data in a page has been modified.
        ///</summary>
        public void RefreshVisual()
        {
            // Does nothing before the control is loaded or in the designer.
            if ( IsLoaded && !DesignModeHelper.IsInDesignMode )
            {
                // Invoke runs the delegate at Loaded priority and blocks until it has run. The
                // flag is read at that moment, not when RefreshVisual was called.
                Dispatcher.Invoke( () =>
                {
                    if ( !_avoidRequerySuggested )
                    {
                        CommandManager.InvalidateRequerySuggested();
                    }
                }, System.Windows.Threading.DispatcherPriority.Loaded );
            }
        }

        /// <summary>
        /// Returns controller associated to the specified step.
        /// </summary>
        /// <typeparam name="TController">The type of the controller.</typeparam>
        /// <param name="stepId">The step id.</param>
        /// <returns></returns>
        public TController GetStepController<TController>( WizardStepId<TController> stepId )
        {
            // Only the wait step has a controller. The as-cast turns any other id into null, so it
            // fails the comparison and reaches the throw. The result is cast to TController, so
            // that type must accept an IWaitService.
            if ( WizardStepIds.WaitStepId == stepId as WaitStepId )
            {
                if ( _waitStepService == null )
                {
                    _waitStepService = new WaitStepService( this );
                }
                return (TController)_waitStepService;
            }

            throw new NotImplementedException( "No controller has been defined for this step in the WizardControl." );
        }

        /// <summary>
        /// Each member forwards to the control's current WaitService. Start also moves the wizard
        /// to the wait step, and Start and the Title setter also update the wait page's title.
        /// </summary>
        private class WaitStepService : IWaitService
        {
            private WizardControl _control;

            public WaitStepService( WizardControl control )
            {
                _control = control;
            }

            public bool Active
            {
                get
                {
                    return _control.WaitService.Active;
                }
            }

            public bool CheckCancel()
            {
                return _control.WaitService.CheckCancel();
            }

            public void DisableCancel()
            {
                _control.WaitService.DisableCancel();
            }

            public int Deep
            {
                get
                {
                    return _control.WaitService.Deep;
                }
            }

            public void DisableWaitStatus()
            {
                _control.WaitService.DisableWaitStatus();
            }

            public void EnableWaitStatus()
            {
                _control.WaitService.EnableWaitStatus();
            }

            public int MaximumStep
            {
                get
                {
                    return _control.WaitService.MaximumStep;
                }
            }

            public WaitOptions Options
            {
                get
                {
                    return _control.WaitService.Options;
                }
            }

            public int Position
            {
                get
                {
                    return _control.WaitService.Position;
                }
                set
                {
                    _control.WaitService.Position = value;
                }
            }

            public void Progress( int step )
            {
                _control.WaitService.Progress( step );
            }

            public void ProgressTo( int step )
            {
                _control.WaitService.ProgressTo( step );
            }

            public void ProgressOne()
            {
                _control.WaitService.ProgressOne();
            }

            public void ShowWaitStatus()
            {
                _control.WaitService.ShowWaitStatus();
            }

            public void Start( WaitDialogMode displayMode, WaitOptions options, int maximumStep, string title, object firstStatus )
            {
                // The wizard moves to the wait step first, so GetDescription returns the wait page
                // before the wait service starts.
                _control.Manager.GotoStep( WizardStep.WaitStepId, false );

                _control.WaitPage.Title = title;
                _control.WaitService.Start( displayMode, options, maximumStep, title, firstStatus );
            }

            public void Start( WaitOptions options, int maximumStep, string title, object firstStatus )
            {
                _control.Manager.GotoStep( WizardStep.WaitStepId, false );

                _control.WaitPage.Title = title;
                _control.WaitService.Start( options, maximumStep, title, firstStatus );
            }

            public object Status
            {
                get
                {
                    return _control.WaitService.Status;
                }
                set
                {
                    _control.WaitService.Status = value;
                }
            }

            /// <summary>
            /// Only stops the underlying service; the wizard's current step is not changed here.
            /// </summary>
            public void Stop()
            {
                _control.WaitService.Stop();
            }

            public string Title
            {
                get
                {
                    return _control.WaitService.Title;
                }
                set
                {
                    // The page and the service are updated together, so the shown wait page and
                    // the service report the same title.
                    _control.WaitPage.Title = value;
                    _control.WaitService.Title = value;
                }
            }
        }
        #endregion
    }
}
