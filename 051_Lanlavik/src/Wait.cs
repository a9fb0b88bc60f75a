using System;

namespace Lanlavik
{
    /// <summary>
    /// Point d’entrée des traitements longs.
    /// Utilisation du <c>DesignPattern</c> <c>THE 3 LAYER CAKE STRUCTURE</c> et de <c>Multi-Provider Singleton</c>.
    /// </summary>
    public class Wait
    {
        /// <summary>
        /// This process-wide default is used by every instance built without an explicit service.
        /// </summary>
        private static IWaitService _defaultWaitService = new DefaultWaitService();

        // Fields uninitialiezd
        private IWaitService _innerWaitService; //The concrete instance of the IWaitService.

        /// <summary>
        /// Gets or sets the default wait service (the service which is used when this instance is instanciated without wait service).
        /// </summary>
        /// <value>The default wait.</value>
        public static IWaitService DefaultWaitService
        {
            get
            {
                return _defaultWaitService;
            }

            set
            {
                // Existing instances are unaffected because each captures its service in the
                // constructor. Null is accepted here: it makes the parameterless constructor throw
                // and turns the static status calls into no-ops.
                _defaultWaitService = value;
            }
        }

        #region Constructors

        // Public methods _______________________

        /// <summary>
        /// Initializes a new instance of the <see cref="Wait"/> class.
        /// </summary>
        public Wait()
            : this( _defaultWaitService )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Wait"/> class.
        /// </summary>
        /// <param name="innerWaitService">The inner wait service.</param>
        public Wait( IWaitService innerWaitService )
        {
            // Null is rejected once here, so every member below forwards without a check.
            if( innerWaitService == null )
            {
                throw new ArgumentNullException( nameof( innerWaitService ) );
            }

            _innerWaitService = innerWaitService;
        }
        #endregion Constructors

        /// <summary>
        /// Starts the specified wait with cancel if <see cref="WaitOptions.Cancelable"/> ;
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="maximumStep">The maximum step.</param>
        /// <param name="title">The title.</param>
        /// <param name="firstStatus">The first status.</param>
        public void Start( WaitOptions options, int maximumStep, string title, object firstStatus )
        {
            // Every member forwards to the wrapped service, so nesting (Deep), cancellation and
            // progress limits are decided there.
            _innerWaitService.Start( options, maximumStep, title, firstStatus );
        }

        /// <summary>
        /// Starts a wait without option, of 100 steps, with no title and an empty first status.
        /// </summary>
        public void Start()
        {
            _innerWaitService.Start( WaitOptions.None, 100, string.Empty, string.Empty );
        }

        /// <summary>
        /// Starts a wait in the given display mode, without option, of 100 steps, with no title and
        /// an empty first status.
        /// </summary>
        /// <param name="displayMode">The display mode.</param>
        public void Start( WaitDialogMode displayMode )
        {
            _innerWaitService.Start( displayMode, WaitOptions.None, 100, string.Empty, string.Empty );
        }

        /// <summary>
        /// Starts the specified wait, with no title and an empty first status.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="maximumStep">The maximum step.</param>
        public void Start( WaitOptions options, int maximumStep )
        {
            _innerWaitService.Start( options, maximumStep, string.Empty, string.Empty );
        }

        /// <summary>
        /// Starts the specified wait.
        /// </summary>
        /// <param name="displayMode">The display mode.</param>
        /// <param name="options">The options.</param>
        /// <param name="maximumStep">The maximum step.</param>
        /// <param name="title">The title.</param>
        /// <param name="firstStatus">The first status.</param>
        public void Start( WaitDialogMode displayMode, WaitOptions options, int maximumStep, string title, object firstStatus )
        {
            _innerWaitService.Start( displayMode, options, maximumStep, title, firstStatus );
        }

        /// <summary>
        /// Starts the specified wait, with no title and an empty first status.
        /// </summary>
        /// <param name="displayMode">The display mode.</param>
        /// <param name="options">The options.</param>
        /// <param name="maximumStep">The maximum step.</param>
        public void Start( WaitDialogMode displayMode, WaitOptions options, int maximumStep )
        {
            _innerWaitService.Start( displayMode, options, maximumStep, string.Empty, string.Empty );
        }

        /// <summary>
        /// Starts the specified wait, with an empty first status.
        /// </summary>
        /// <param name="displayMode">The display mode.</param>
        /// <param name="options">The options.</param>
        /// <param name="maximumStep">The maximum step.</param>
        /// <param name="title">The title.</param>
        public void Start( WaitDialogMode displayMode, WaitOptions options, int maximumStep, string title )
        {
            _innerWaitService.Start( displayMode, options, maximumStep, title, string.Empty );
        }

        /// <summary>
        /// Starts the specified wait.
        /// </summary>
        /// <param name="displayMode">The display mode.</param>
        /// <param name="options">The options.</param>
        /// <param name="title">The title.</param>
        public void Start( WaitDialogMode displayMode, WaitOptions options, string title )
        {
            // This shorthand fixes the maximum at 100 steps and the first status at an empty
            // string.
            _innerWaitService.Start( displayMode, options, 100, title, string.Empty );
        }

        /// <summary>
        /// Stops the specified wait.
        /// </summary>
        public void Stop()
        {
            _innerWaitService.Stop();
        }

        /// <summary>
        /// Provides the specified wait of progression handling.
        /// </summary>
        /// <param name="step">The step.</param>
        public void Progress( int step )
        {
            _innerWaitService.Progress( step );
        }

        /// <summary>
        /// Progresses of one in the specified wait.
        /// </summary>
        public void ProgressOne()
        {
            _innerWaitService.ProgressOne();
        }

        /// <summary>
        /// Checks the cancelation for the specified wait.
        /// </summary>
        /// <returns> True if the cancel requested. </returns>
        public bool CheckCancel()
        {
            return _innerWaitService.CheckCancel();
        }

        /// <summary>
        /// Disables the cancel.
        /// </summary>
        public void DisableCancel()
        {
            _innerWaitService.DisableCancel();
        }

        /// <summary>
        /// Gets or sets the current status.
        /// </summary>
        /// <value>
        /// The current status.
        /// </value>
        public object Status
        {
            get
            {
                return _innerWaitService.Status;
            }

            set
            {
                _innerWaitService.Status = value;
            }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title
        {
            get
            {
                return _innerWaitService.Title;
            }

            set
            {
                _innerWaitService.Title = value;
            }
        }

        /// <summary>
        /// Gets the maximum step.
        /// </summary>
        /// <value>The maximum step.</value>
        public int MaximumStep
        {
            get
            {
                return _innerWaitService.MaximumStep;
            }
        }

        /// <summary>
        /// Gets the current default position (count).
        /// </summary>
        public int Position
        {
            get
            {
                return _innerWaitService.Position;
            }

            set
            {
                _innerWaitService.Position = value;
            }
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        /// <value>The options.</value>
        public WaitOptions Options
        {
            get
            {
                return _innerWaitService.Options;
            }
        }

        /// <summary>
        /// Gets the deep (how many wait has been started).
        /// </summary>
        /// <value>The deep.</value>
        public int Deep
        {
            get
            {
                return _innerWaitService.Deep;
            }
        }

        /// <summary>
        /// Gets the active state of the <see cref="Wait"/> .
        /// </summary>
        /// <value>The active state.</value>
        public bool Active
        {
            get
            {
                return _innerWaitService.Active;
            }
        }

        #region Y15 : To be called by the management part of Wait

        /// <summary>
        /// Enables the wait status for the <see cref="Wait"/>.
        /// </summary>
        public static void EnableWaitStatus()
        {
            // These static calls act only on the current default service, never on a service
            // passed to an instance constructor.
            if( _defaultWaitService != null )
            {
                _defaultWaitService.EnableWaitStatus();
            }
        }

        /// <summary>
        /// Disables the wait status for the <see cref="Wait"/>.
        /// </summary>
        public static void DisableWaitStatus()
        {
            if( _defaultWaitService != null )
            {
                _defaultWaitService.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Shows the wait status for the <see cref="Wait"/>.
        /// </summary>
        public static void ShowWaitStatus()
        {
            if( _defaultWaitService != null )
            {
                _defaultWaitService.ShowWaitStatus();
            }
        }
        #endregion Y15 : To be called by the management part of Wait
    }
}
