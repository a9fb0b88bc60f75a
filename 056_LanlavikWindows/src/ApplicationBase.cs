/*
 * Builds the WPF application base that derived applications start through InternalMainBase. The
 * constructor runs a fixed series of setup steps: file configuration, tracing, exception
 * qualification, the single-process check, resource and theme registration, and Azure sign-in
 * clients chosen by the test-environment variable. Static state links these steps to later calls.
 * Examples are the cached debug flags, the B2C tenant and client id read by CreateAzureApp, and
 * the trace level and session id kept for OnLoaded. The class also owns window close handling,
 * render mode, release-date parsing, the Application Insights flush on dispose, and native memory
 * reservations tracked by kind.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using Lanlavik.Windows.Win32;
using System.Windows;
using Lanlavik.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Controls;
using System.Collections.Generic;
using Lanlavik.Diagnostics.Tracing;
using System.Windows.Media.Animation;
using Lanlavik.Configuration;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Threading;
using Ribbon = Microsoft.Windows.Controls.Ribbon;
using System.Globalization;
using Lanlavik.IO;
using System.IO;
using Lanlavik.Exceptions;
using System.Linq;
using Lanlavik.Windows.Media;
using System.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.ServiceModel.Configuration;
using ApplicationSettings = Lanlavik.Configuration.SetupParameters;
using Direction = Lanlavik.Windows.Input.Direction;
using System.Windows.Input;
using System.Reflection.Emit;
using Lanlavik.MicrosoftAzure;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Desktop;
using Lanlavik.Data.Framework;
using Microsoft.Win32;
using System.Windows.Data;
using System.Runtime.InteropServices;
using System.Configuration;
using Lanlavik.Runtime;
using Trace = Lanlavik.Diagnostics.Trace;
using TraceLevel = Lanlavik.Diagnostics.TraceLevel;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Most members are virtual hooks that return defaults. Subclasses override them to supply
	/// client ids, themes, memory reservations and log details, and these values are read during
	/// construction.
	/// </summary>
	public class ApplicationBase : Application,IDisposable
	{
		/// <summary>
		/// Signature of the handlers called by TriggerDispatcherUnhandledExceptionLaunched.
		/// </summary>
		internal delegate void DispatcherUnhandledExceptionHandler(object source, DispatcherUnhandledExceptionEventArgs e);
		internal event DispatcherUnhandledExceptionHandler DispatcherUnhandledExceptionLaunched;

		/// <summary>
		/// Null-conditional invoke, so nothing happens while no handler is attached.
		/// </summary>
		protected void TriggerDispatcherUnhandledExceptionLaunched(DispatcherUnhandledExceptionEventArgs e)
		{
			DispatcherUnhandledExceptionLaunched?.Invoke(this, e);
		}

		private static bool _nativeTerminateStarted = false;

		public static bool NativeTerminateStarted
		{
			get { return _nativeTerminateStarted; }
			set { _nativeTerminateStarted = value; }
		}

		internal static bool TestMode { get; set; }

        /// <summary>
        /// Runs once per process, before the first instance constructor. The tooltip overrides
        /// apply to every FrameworkElement: tooltips show on disabled controls and stay open for
        /// 20000 ms.
        /// </summary>
        static ApplicationBase()
		{	
			ToolTipService.ShowOnDisabledProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));
			ToolTipService.ShowDurationProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(20000, FrameworkPropertyMetadataOptions.AffectsMeasure));

			// Read once here and stored in static readonly fields, so IsDebugMode and
			// IsDebugDevMode never change after startup.
			_isDebugMode = CommandLineHelper.IsDebugMode();
			_isDebugDevMode = CommandLineHelper.IsDebugDevMode();

			// Must be set before any pipe connection is created, because the switch is read by the
			// ServiceModel pipe code.
			AppContext.SetSwitch("Switch.System.ServiceModel.UseSha1InPipeConnectionGetHashAlgorithm", true);
		}

		/// <summary>
		/// Only stored and returned by QuitOnException in the shown code.
		/// </summary>
		private bool _quitOnException = true;

		/// <summary>
		/// Guards the client dependency injection in ConfigureDependencyInjections so it runs at
		/// most once per instance.
		/// </summary>
		private bool _dependencyInjectionsAlreadyConfigured = false;
        /// <summary>
        /// Copied from AppInsightsTraceListener at the end of InitializeApplicationTrace and
        /// written back in OnLoaded.
        /// </summary>
        private string _appInsightsSessionId = null;

        private TraceLevel _traceLevel;

		/// <summary>
		/// Gets or sets a boolean stipulating whether to quit the application on exception or not.
		/// </summary>
		public bool QuitOnException
		{
			set { _quitOnException = value; }
			get { return _quitOnException; }
		}

		/// <summary>
		/// The order matters: configuration context first, then tracing, which reads
		/// SetupParameters, then exception qualification, then the multi-process check. That check
		/// may exit the process before any further registration.
		/// </summary>
		public ApplicationBase() : base()
		{
			_disposed = false;

			InitializeFileConfigurationContext();

			InitializeApplicationTrace();

			QualifyExceptions();

			// When MultiProcess is false and another instance already holds the named event, this
			// call ends the process with Environment.Exit(0).
			CheckMultiProcess();

			DoRegister();

			// Theme settings are applied only when the command line has no "novisual" flag.
			if (IsVisualApplication)
			{
                ThemeHelper.ThemeMode = ThemeMode;

                if (DefaultTheme != null)
                {
                    ThemeHelper.DefaultTheme = DefaultTheme.Value;
                }
			}

			// The class handler fires for the Loaded event of every Window in the process,
			// including windows created later.
			EventManager.RegisterClassHandler(typeof(Window), FrameworkElement.LoadedEvent, new RoutedEventHandler(window_LoadEvent));

			UIManager.DefaultPresenter = new UIBasicPresenter();

			DisplayDataModesAvailablesBase.Initialize();

			ValidationManager.Initialize();

			MenuHelper.Initialize();

			// Any non-empty value other than "PROD" (case-insensitive) counts as a test
			// environment. For example "UAT" selects the ForTest client ids, while an unset
			// variable or "prod" selects the production ids.
			string runtimeEnvironment = EnvironmentVariableHelper.Get("IP.Test.RuntimeEnvironment");
			bool isTestEnvironment = !(string.IsNullOrEmpty(runtimeEnvironment) || string.Equals(runtimeEnvironment, "PROD", StringComparison.CurrentCultureIgnoreCase));

			// The base properties return null, so AzureAuthenticationHelper is initialised only if
			// a subclass supplies an id.
			string applicationAzureClientId = isTestEnvironment ? this.ApplicationAzureClientIdForTest : this.ApplicationAzureClientId;
			if (!string.IsNullOrEmpty(applicationAzureClientId))
				AzureAuthenticationHelper.Initialize(applicationAzureClientId); 

			// These static values are read by CreateAzureApp, RedirectUri and GetAuthority, so
			// they must be set before CreateAzureApp is called.
			AzureClientId = isTestEnvironment ? ApplicationAzureLanlavikClientIdForTest : ApplicationAzureLanlavikClientId;
			TenantName = isTestEnvironment ? ApplicationAzureLanlavikTenantNameForTest : ApplicationAzureLanlavikTenantName; 

			// The B2C client is created only when both the client id and the tenant name are
			// non-empty. Otherwise AzureLanlavikAuthenticationHelper stays uninitialised.
			if (!string.IsNullOrEmpty(AzureClientId) && !string.IsNullOrEmpty(TenantName))
			{
				var app = CreateAzureApp(PolicySignIn);
				AzureLanlavikAuthenticationHelper.Initialize(app, AzureClientId, TenantName); 
			}

		}

		public virtual string ApplicationAzureClientId { get; }

		public virtual string ApplicationAzureClientIdForTest { get; }

		public virtual string ApplicationAzureLanlavikClientId { get; }

		public virtual string ApplicationAzureLanlavikClientIdForTest { get; }

		public virtual string ApplicationAzureLanlavikTenantName { get; }

		public virtual string ApplicationAzureLanlavikTenantNameForTest { get; }

		internal static string TenantName {  get; private set; }

        internal static string AzureClientId {  get; private set; }

		/// <summary>
		/// The B2C policy name passed to CreateAzureApp by the constructor.
		/// </summary>
		const string PolicySignIn = "B2C_1_example_si";

		/// <summary>
		/// With TenantName "abc" this gives "abc.b2clogin.com", and Tenant gives
		/// "abc.onmicrosoft.com".
		/// </summary>
		static string AzureAdB2CHostname => TenantName + ".b2clogin.com";
		static string Tenant => TenantName + ".onmicrosoft.com";

		static string RedirectUri => $"https://{TenantName}.b2clogin.com/oauth2/nativeclient";

		/// <summary>
		/// Builds an MSAL public client from the static AzureClientId and TenantName. The authority
		/// argument is a policy name, such as PolicySignIn, and not a full URL. MSAL log output is
		/// sent to Log at Info level, with PII logging turned off.
		/// </summary>
		public static IPublicClientApplication CreateAzureApp(string authority)
		{

			var zClientApplicationBuilder = PublicClientApplicationBuilder.Create(AzureClientId)
						.WithDesktopFeatures()
						.WithRedirectUri(RedirectUri)
						.WithB2CAuthority(GetAuthority(authority))
						.WithLogging(Log, LogLevel.Info, false).Build();

			return zClientApplicationBuilder;
		}

		/// <summary>
		/// Prefixes the level and appends a newline. The containsPii flag is not used.
		/// </summary>
		private static void Log(LogLevel level, string message, bool containsPii)
		{
			var msg = $"{level} {message}{Environment.NewLine}";
			Trace.WriteLine(msg);
		}

		private static string GetAuthority(string authType)
		{
			return $"https://{AzureAdB2CHostname}/tfp/{Tenant}/{authType}";
		}

		/// <summary>
		/// Sets the startup window to "Main.xaml" relative to the application. It has to run before
		/// Run for that window to open.
		/// </summary>
		public void InitializeComponentBase()
        {
            this.StartupUri = new Uri("Main.xaml", UriKind.Relative);
        }

		public ExceptionQualifier ExceptionQualifierBinding
		{
			get
			{
				return BindingHelper.ExceptionQualifier;
			}
		}

		public ExceptionQualifier ExceptionQualifierMain
		{
			get
			{
				return ExceptionHelper.ExceptionQualifier;
			}
		}

		/// <summary>
		/// True unless the command line has the "novisual" flag.
		/// </summary>
		public virtual bool IsVisualApplication
		{
			get { return !CommandLineHelper.GetBooleanFlag("novisual", false); }
		}
	  
		/// <summary>
		/// Entry point for derived applications: it constructs the app, so the whole constructor
		/// sequence runs, and then calls Initialize. In silent mode the window is never shown.
		/// Application Insights data is flushed and Shutdown is called with the current
		/// Environment.ExitCode.
		/// </summary>
		protected static void InternalMainBase<TApplication>() where TApplication : ApplicationBase, new()
		{     
			var application = new TApplication();            
			bool silentMode = false;

			// Lorsque l'application démarre pour une raison qui ne nécessite pas l'affichage de la fenêtre principale (ex: connexion avec autres produit),
			// il faut stoper le logging pour ne pas masquer des fichiers de log IW
			application.Initialize(out silentMode);
            
            if (!silentMode)
            {
				application.InitializeComponentBase();
				application.Run();
            }
            else
            {                
				FlushAppInsightsData();
				application.Shutdown(Environment.ExitCode);
            }
   
		}

		/// <summary>
		/// The base always reports non-silent mode. Overrides can set silentMode to true so that
		/// InternalMainBase skips Run.
		/// </summary>
		protected virtual void Initialize(out bool silentMode)
		{
			silentMode = false;
			ConfigureApplicationScopedObjectContext(Lanlavik.ComponentModel.ObjectContext.ThreadStaticApplicationContext);
            ConfigureDependencyInjections();
		}

		/// <summary>
		/// The base ignores applicationContext and only adds the default service provider.
		/// </summary>
		protected virtual void ConfigureApplicationScopedObjectContext(IObjectProviderOwner applicationContext)
		{
			ObjectProviderHelper.AddDefaultServiceProvider();
		}

		/// <summary>
		/// RegisterServices runs on every call. The client injection runs only the first time per
		/// instance, and the burning registrations are repeated on each call.
		/// </summary>
		protected virtual void ConfigureDependencyInjections()
		{
            FrameworkServiceModelServicesConfiguration.RegisterServices();

			if (!_dependencyInjectionsAlreadyConfigured)
			{
				AssemblyLoaderForDependencyInjection.InjectClientDependencies();
                _dependencyInjectionsAlreadyConfigured = true;
			}

			BurningBase.RegisterBurningBase(new FrameworkBurningBase());

			BurningManager.RegisterRealBurningBaseType(typeof(IO.Imapi.BurningImapiV2));
		}

		protected virtual void QualifyExceptions()
		{
		}

		protected virtual void InitializeFileConfigurationContext()
		{
		}

		public static bool IsRemoting
		{
			get { return _isRemoting; }
			internal set { _isRemoting = value; }
		}

		private static bool _isRemoting = false;

		public static Lanlavik.Progiciel.Deployment.IdentificationKind IdentificationKind
		{
			get { return _identificationKind; }
			internal set { _identificationKind = value; }
		}

		private static Lanlavik.Progiciel.Deployment.IdentificationKind _identificationKind;

		internal virtual bool UseNotepadIfExcelNotInstalled
		{
			get { return false; }
		}

		/// <summary>
		/// Installs the trace-context callback and then sets up two listeners. It starts from
		/// defaults (file name, size 10, no rollover) and replaces them when SetupParameters has a
		/// Client section. The trace level and session id are read last, after the listeners exist.
		/// </summary>
		private void InitializeApplicationTrace()
		{
			Trace.GetCurrentTraceContextFunction = new Func<TraceContext>(GetCurrentApplicationTraceContext);

			bool bEnableApplicationInformationsForTextLog = false;
			bool enableRolloverLog = false;

			//valeur par défaut
			int levelLogSize = 10;
			var filename = "ErrLog.bellatro";
			var txtFilename = SerilogTraceListener.FileName;

            if (SetupParameters.Default != null && SetupParameters.Default.Client != null)
            {
                bEnableApplicationInformationsForTextLog = SetupParameters.Default.Client.EnableApplicationInformationsForTextLog.GetValueOrDefault();
                enableRolloverLog = SetupParameters.Default.Client.EnableRollingLog.GetValueOrDefault();
                // Reads Service.MaxLogFileSize once a Client section exists, so a missing Service
                // section is not guarded against here.
                levelLogSize = SetupParameters.Default.Service.MaxLogFileSize.HasValue ? SetupParameters.Default.Service.MaxLogFileSize.Value : 10;
                string paramsPath = SetupParameters.Default.Client.ApplicationParamsDirectoryPath;
                // A Client section without ApplicationParamsDirectoryPath stops construction with
                // this exception, before any listener is created.
                if (paramsPath == null)
                    throw new SetupParameterConfigNotFoundException("The configuration file Parameter.Setup.config is missing or it does not contain the parameter key ApplicationParamsDirectoryPath in the Client section");
                filename = Path.Combine(paramsPath, "ErrLog.bellatro");
                txtFilename = Path.Combine(paramsPath, SerilogTraceListener.FileName);

				// Called only when client settings exist, so the hook does not run when
				// configuration is absent.
				InitializeAppInsightsLogNotifications();
            }

			TraceListenersInitializeHelper.InitializePlainTextListerner(filename, null, bEnableApplicationInformationsForTextLog, enableRolloverLog, levelLogSize);
			TraceListenersInitializeHelper.InitializeSerilogtraceListerner(txtFilename);

            // Must follow listener creation, so that the level applies to the listeners registered
            // above.
            Trace.InitializeTraceLevel(new TraceLevelContext());

            _appInsightsSessionId = AppInsightsTraceListener.AppInsightsSessionId;
            _traceLevel = AppInsightsTraceListener.CurrentTraceLevel;

		}

		protected virtual void InitializeAppInsightsLogNotifications()
		{
		}

		/// <summary>
		/// Called by Trace each time it needs context. The common information is built first, the
		/// subclass adds extended properties, and then the project text is attached.
		/// </summary>
		private TraceContext GetCurrentApplicationTraceContext()
		{
			TraceContext traceContext = CommonApplicationInformationsForLog;
			GetProjectInformationsForLog(traceContext.ExtendedProperties);
			traceContext.SpecificApplicationInformationsForLog = ProjectInformationsForLog;
			return traceContext;
		}

        /// <summary>
        /// Each part sits in its own try block, so one failed lookup only replaces that field with
        /// an error text. The full exception detail is added only at Verbose level.
        /// </summary>
        protected virtual TraceContext CommonApplicationInformationsForLog
		{
			get
			{                
				TraceContext traceContext = new TraceContext();
                
				try
				{
					traceContext.OSVersion = Platform.OSHelper.OSVersion;
				}
				catch (Exception ex)
				{
					traceContext.OSVersion = string.Format(CultureInfo.CurrentCulture, "Erreur lors de la récupération du numéro de version de l'OS");
					if (Trace.CurrentTraceLevel == TraceLevel.Verbose)
					{
						traceContext.OSVersion = traceContext.OSVersion + string.Format(CultureInfo.CurrentCulture, " ({0}) :\r\n{1}", ex.Message, ex.StackTrace);
					}
				}

				try
				{
					// ServiceProvider failures are caught only as
					// InitializeServiceProviderException. Any other exception type leaves this
					// getter.
					traceContext.ServiceProviderInstanceConfigurationName = ServiceProvider.Instance.CurrentClientConfiguration;
					traceContext.ServiceProviderInstanceConfigurationType = string.Format(CultureInfo.CurrentCulture, " ({0})", ServiceProvider.Instance.CurrentConfigurationType.ToString());
				}
				catch (InitializeServiceProviderException ex)
				{
					traceContext.ServiceProviderInstanceConfigurationName = "Erreur lors de la récupération de la configuration du ServiceProvider de l'application";
					if (Trace.CurrentTraceLevel == TraceLevel.Verbose)
					{
						traceContext.ServiceProviderInstanceConfigurationType = string.Format(CultureInfo.CurrentCulture, " ({0}) :\r\n{1}", ex.Message, ex.StackTrace);
					}
					else
					{
						traceContext.ServiceProviderInstanceConfigurationType = string.Empty;
					}
				}

				try
				{
					// CurrentForm stays unset when there is no UIManager instance or no current
					// form.
					if (UIManager.Instance != null && UIManager.Instance.CurrentForm != null)
					{
						traceContext.CurrentForm = UIManager.Instance.CurrentForm.FormName;
					}
				}
				catch (Exception ex)
				{
					traceContext.CurrentForm = string.Format(CultureInfo.CurrentCulture, "Erreur lors de la récupération du nom de la fenêtre courante");
					if (Trace.CurrentTraceLevel == TraceLevel.Verbose)
					{
						traceContext.CurrentForm = traceContext.CurrentForm + string.Format(CultureInfo.CurrentCulture, " ({0}) :\r\n{1}", ex.Message, ex.StackTrace);
					}
				}

				// An unset Diagnostic.IsAzure value gives false.
				traceContext.IsAzure = ApplicationSettings.Default.Diagnostic.IsAzure.GetValueOrDefault();

				try
				{
					// IsFAH est calculé sur la configuration du client
					var cfg = (ConfigurationType)Enum.Parse(typeof(ConfigurationType), ApplicationSettings.Default.Client.ConfigurationTypeDefault, true);
					traceContext.IsFAH = cfg == ConfigurationType.FAH;
				}
				catch(Exception)
				{
					traceContext.IsFAH = false;
				}

				return traceContext;
			}
		}

		public virtual string ExceptionLogInformation
		{
			get { return string.Empty; }
		}

        protected virtual void GetProjectInformationsForLog(IDictionary<string, string> extendedInformations)
        {}

        /// <summary>
        /// Returns ExceptionLogInformation, or an empty string when it is empty. If the override
        /// throws, an error text is returned instead, with the exception detail added only at
        /// Verbose level.
        /// </summary>
        private string ProjectInformationsForLog
        {
            get
            {
                string projectExceptionInformation = string.Empty;

                try
                {
                    // overriding permettant si besoin de rajouter des infos suivant le projet
                    if (!string.IsNullOrEmpty(ExceptionLogInformation))
                    {
                        projectExceptionInformation = ExceptionLogInformation;
                    }
                }
                catch (Exception ex)
                {
                    projectExceptionInformation = string.Format(CultureInfo.CurrentCulture, "Erreur lors de la récupération des informations sur le contexte applicatif renseignées côté projet");
                    if (Trace.CurrentTraceLevel == TraceLevel.Verbose)
                    {
                        projectExceptionInformation = projectExceptionInformation + string.Format(CultureInfo.CurrentCulture, " ({0}) :\r\n{1}", ex.Message, ex.StackTrace);
                    }
                }

                return projectExceptionInformation;
            }
        }

		/// <summary>
		/// Puts back the trace level and session id saved during construction. This undoes any
		/// changes made to these listener statics between construction and loading.
		/// </summary>
		public virtual void OnLoaded()
		{
            AppInsightsTraceListener.CurrentTraceLevel = _traceLevel;
            AppInsightsTraceListener.AppInsightsSessionId = _appInsightsSessionId;
		}

		public virtual void OnClosed()
		{

		}

		protected bool _initialized = false;

		/// <summary>
		/// Runs for every loaded window. The current RenderMode is applied to the window's visual.
		/// In debug mode the GC key binding is added to whichever window is active at that moment.
		/// </summary>
		void window_LoadEvent(object sender, RoutedEventArgs e)
		{
			Visual obj = e.OriginalSource as Visual;

			if (obj != null)
			{
				RenderOptionsHelper.ModifyRenderMode(obj, RenderMode);
			}

			// Initialisation de la gestion de la collecte mémoire
			if (this.IsDebugMode)
			{
				SetupGarbageCollectorKeyBinding();
			}
		}

		/// <summary>
		/// SingleOrDefault expects at most one active window. If none is active, no binding is
		/// added.
		/// </summary>
		private void SetupGarbageCollectorKeyBinding()
		{
			// gets the current active window
			Window activeWindow = Application.Current.Windows.Cast<Window>().SingleOrDefault(x => x.IsActive);
			if (activeWindow != null)
			{
				// Binding du Ctrl+Maj+Alt+G
				var garbageKeyGesture = new KeyGesture(Key.G, ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt, "Garbage collection");
				var garbageKeyBinding = new KeyBinding(GarbageCommand, garbageKeyGesture);
				activeWindow.InputBindings.Add(garbageKeyBinding);
			}
		}

		private DelegateCommand _garbageCommand;
		/// <summary>
		/// Created lazily, so every key binding shares one command instance.
		/// </summary>
		private DelegateCommand GarbageCommand
		{
			get
			{
				if (_garbageCommand == null)
				{
					_garbageCommand = new DelegateCommand(OnGarbageCommandExecute);
				}
				return _garbageCommand;
			}
		}

		/// <summary>
		/// The second Collect reclaims objects whose finalizers ran during
		/// WaitForPendingFinalizers.
		/// </summary>
		public void OnGarbageCommandExecute(object parameter)
		{
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			System.GC.Collect();
		}

		#region Close

		public bool IsClosingMainWindow { get; set; }

		static PropertyInfo _piIsShuttingDown;
		/// <summary>
		/// Reads the non-public static Application.IsShuttingDown through reflection. The
		/// PropertyInfo is looked up once and cached.
		/// </summary>
		internal static bool IsShuttingDown
		{
			get
			{
				if (_piIsShuttingDown == null)
				{
					_piIsShuttingDown = typeof(Application).GetProperty("IsShuttingDown", BindingFlags.Static | BindingFlags.NonPublic);
				}
				return (bool)_piIsShuttingDown.GetValue(null, null);
			}
		}

		/// <summary>
		/// The first call closes the main window and sets the flag. The flag is cleared at
		/// Background priority, so a second call made before the dispatcher reaches that priority
		/// shuts the application down.
		/// </summary>
		public virtual void Close()
		{
			if (!IsClosingMainWindow)
			{
				MainWindow.Close();
				IsClosingMainWindow = true;
				Dispatcher.BeginInvoke(
					new System.Action(() =>
					{
						IsClosingMainWindow = false;
					}), DispatcherPriority.Background);
			}
			else
			{
				Current.Shutdown();
			}
		}

		#endregion

		protected virtual void Start()
		{
		}     

		/// <summary>
		/// Registers the resource and theme assemblies by name and sets the property-changed
		/// manager used by EditableAdapterBase.
		/// </summary>
		protected virtual void DoRegister()
        {
			FrameworkResources.Instance.RegisterAssembly("IW.Res.Unlocalized.Dll", "Lanlavik.Res.Unlocalized");
			FrameworkResources.Instance.RegisterAssembly("IW.Res.Localized.Dll", "Lanlavik.Res.Localized");
			ThemeHelper.RegisterAssembly("IW.Windows.Themes");
			ThemeHelper.RegisterAssembly("IW.Windows.Telerik.Themes");
            EditableAdapterBase.PropertyChangedEventManager = new PropertyChangedEventManager();
		}

		/// <summary>
		/// Marks the instance as initialised and adds the default service provider again.
		/// </summary>
		public virtual void WindowInitialize()
		{
			_initialized = true;
			InitializeServiceProvider();
		}

        private void InitializeServiceProvider()
		{
			ObjectProviderHelper.AddDefaultServiceProvider();
		}

		/// <summary>
		/// Null when the running Application is not an ApplicationBase.
		/// </summary>
		public static ApplicationBase Current
		{
			get
			{
				return Application.Current as ApplicationBase;
			}
		}

		/// <summary>
		/// False when there is no current ApplicationBase or when its main window does not
		/// implement IMainWindowApplication.
		/// </summary>
		public static bool IsUseAutomationPeer
		{
			get
			{
				if (ApplicationBase.Current != null)
				{
					IMainWindowApplication window = ApplicationBase.Current.MainWindow as IMainWindowApplication;
					if (window != null)
					{
						return window.IsUseAutomationPeer;
					}
				}
				return false;
			}
		}

		private Version _applicationVersion;

		/// <summary>
		/// A version set through OverrideApplicationVersion takes precedence. Otherwise the entry
		/// assembly version is returned.
		/// </summary>
		public Version ApplicationVersion
		{
			get
			{
				if (_applicationVersion != null)
				{
					return _applicationVersion;
				}
				else
				{
					return Assembly.GetEntryAssembly().GetName().Version;
				}                
			}          
		}

		internal void OverrideApplicationVersion(Version applicationVersion)
		{
			_applicationVersion = applicationVersion;
		}

		public virtual string ApplicationProductName
		{
			get
			{
				throw new NotImplementedException("Cette propriété doit être surchargée côté projet pour renvoyer le nom commercial de l'application");
			}
		}

		public virtual string SetupCulture
		{
			get
			{
				return CultureInfo.CurrentCulture.ToString();
			}
		}       

		public Version ToolsVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version;
			}
		}

		/// <summary>
		/// Uses the first command-line argument, the executable path, and returns its directory. An
		/// empty first argument gives "".
		/// </summary>
		public string ApplicationPath
		{
			get
			{
				string[] args = Environment.GetCommandLineArgs();
				if (!string.Equals(args[0], string.Empty))
				{
					return Path.GetDirectoryName(args[0]);
				}
				else
				{
					return "";
				}
			}
		}

		public string ProgramPath
		{
			get
			{
				// The parent of ApplicationPath. For example "C:\\App\\bin" gives "C:\\App".
				return Path.GetDirectoryName(ApplicationPath);
			}
		}

		public string TempPath
		{
			get { return Path.GetTempPath(); }
		}

		/// <summary>
		/// A rooted configured path is returned as is. A relative one is combined with the current
		/// assembly path, and null or empty gives an empty string.
		/// </summary>
		public string ParamsPath
		{
			get
			{
				string paramPath = string.Empty;

				string paramConfigValue = SetupParameters.Default.Client.ApplicationParamsDirectoryPath;

				if (Path.IsPathRooted(paramConfigValue))
					paramPath = paramConfigValue;
				else
					paramPath = !string.IsNullOrEmpty(paramConfigValue) ? System.IO.Path.Combine(Lanlavik.IO.PathUtils.GetCurrentAssemblyPath(), paramConfigValue) : string.Empty;

				return paramPath;
			}
		}

		public static bool IsRemoteSession => 
			SystemParameters.IsRemoteSession;

        public SplashScreen WelcomeScreen { get; set; }

		#region Rendu

		private ApplicationRenderMode _renderMode;
		private bool _renderModeInitialized = false;

		/// <summary>
		/// The default comes from GetDefaultRenderMode on first read and is cached. Later reads
		/// ignore overrides of that method.
		/// </summary>
		public ApplicationRenderMode RenderMode
		{
			get
			{
				if (!_renderModeInitialized)
				{
					_renderMode = GetDefaultRenderMode();
					_renderModeInitialized = true;
				}
				return _renderMode;
			}
			// Setting the value also marks nothing as initialised. It applies the mode to
			// MainWindow when one exists, while later windows get it through window_LoadEvent.
			set
			{
				_renderMode = value;
				Visual obj = MainWindow;
				if (obj != null)
				{
					RenderOptionsHelper.ModifyRenderMode(obj, _renderMode);
				}
			}
		}

		protected virtual ApplicationRenderMode GetDefaultRenderMode()
		{
			return ApplicationRenderMode.Default;
		}

		#endregion

		#region Mutli-process

		/// <summary>
		/// Indique si l'exécution mutli-process de l'application est autorisée.
		/// </summary>
		/// <remarks>
		/// Indépendant du mode single instance (présence du mot-clé 'singleinstance' dans la ligne de commande)
		/// </remarks>
		public virtual bool MultiProcess
		{
			// Base applications allow several processes. Overriding to false turns on the
			// named-event check in CheckMultiProcess.
			get { return true; }
		}

		private static readonly bool _isDebugMode = false;

		/// <summary>
		/// Obtient une valeur indiquant si l'application est lancée en mode debug
		/// </summary>
		public bool IsDebugMode
		{
			get { return _isDebugMode; }
		}

		private static readonly bool _isDebugDevMode = false;

		/// <summary>
		/// Obtient une valeur indiquant si l'application est lancée en mode debugdev
		/// </summary>
		public bool IsDebugDevMode
		{
			get { return _isDebugDevMode; }
		}

		/// <summary>
		/// [SAUVAGE] couche logicielle s'interfaçant avec d'autres applications
		/// v 3.2 : Nom de l'application au lieu de NomDU.ApplicationContext
		/// </summary>
		/// <remarks>
		/// Utilisé notamment pour mutualiser l'exécution des indépendantes partageant le même
		/// poste de travail.
		/// </remarks>
		public virtual string ProcessUniqueId
		{
			// Uses the InternalName from the module's file version information. An empty result,
			// or any exception, falls back to the module file name.
			get
			{
				string processUniqueId = "";
				try
				{
					// Par défaut, le ProcessUniqueId est le InternalName figurant dans les informations de l'application en cours
					// Cette méthode peut être surchargée au niveau de l'application pour les applications MPG qui nécessitent
					// des ProcessUniqueId spécifiques
					var fv = FileVersionInfo.GetVersionInfo(this.GetType().Module.FullyQualifiedName);
					if (fv != null)
					{
						processUniqueId = fv.InternalName;
					}
				}
				catch (Exception)
				{
				}
				if (string.IsNullOrEmpty(processUniqueId))
				{
					processUniqueId = this.GetType().Module.Name;
				}
				return processUniqueId;
			}
		}

		/// <summary>
		/// Création de la plaque d'immatriculation de l'instance courante.
		/// </summary>
		/// <remarks>
		/// En fonction du mode choisi, l'instance courante est immatriculée pour assurer la 
		/// garantie de fonctionnement demandée. En revanche, il n'y a aucune garantie sur :
		/// - la bonne fin du processus dans le sens du respect du contrat avec d'autres
		/// composants du SI
		/// - le contenu des informations collectées (saisies en BD)
		/// </remarks>
		protected virtual void CheckMultiProcess()
		{
			// Does nothing unless MultiProcess is false.
			if (MultiProcess)
				return;

			EventWaitHandle expectable = null;
			// The "Local\\" prefix scopes the event to the current session, so instances in
			// different sessions do not see each other.
			var processEventName = @"Local\" + this.ProcessUniqueId;
			bool createdNew = false;

			// This code ensure that we only have one of these application running
			// on a single multi user machine.
			using (expectable = new EventWaitHandle(false, EventResetMode.AutoReset, processEventName, out createdNew))
			{
				// The first instance waits on the event without a timeout (-1), and non-once, so
				// every later signal calls WaitHandleCallback.
				if (createdNew)
				{
					ThreadPool.RegisterWaitForSingleObject(expectable, WaitHandleCallback, this, -1, false);

				}
				else
				{
					// A second instance signals the first one so that it activates its window. It
					// lets the dispatcher run pending background work and then exits with code 0.
					expectable.Set();
					Current.Dispatcher.Invoke(DispatcherPriority.Background,
						new System.Action(() => { }));
					Environment.Exit(0);
				}
			}
		}

		delegate void Activate();

		/// <summary>
		/// Runs on a thread-pool thread, so window activation is posted to the UI dispatcher at
		/// ApplicationIdle priority.
		/// </summary>
		static void WaitHandleCallback(Object state, bool timedOut)
		{
			Application application = (Application)state;
			application.Dispatcher.BeginInvoke(new Activate(() => { ActivateTopWindowHelper.ActivateTopWindow(application.MainWindow); }), DispatcherPriority.ApplicationIdle);
		}

		#endregion
        internal void OnStartupInternal()
        {
			InitializerManager.Initialize();
        } 


		/// <summary>
		/// Calls the base first, so Startup handlers run before InitializerManager.Initialize.
		/// </summary>
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);

			OnStartupInternal();

		}

		DateTime? _releaseDate = null;
		/// <summary>
		/// Splits the entry assembly's product version on '(' and ')'. Text shaped like "X (Y)"
		/// gives three parts, and the middle one is parsed as dd/MM/yyyy HH:mm:ss. The result is
		/// cached after the first success, and any other shape throws NotSupportedException.
		/// </summary>
		public DateTime ReleaseDate
		{
			get
			{
				if (_releaseDate == null)
				{

					string informationalVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
					char[] charSeparator = new char[] { '(', ')' };
					string[] result = informationalVersion.Split(charSeparator);
					if (result.Length == 3)
					{
						if (!string.IsNullOrEmpty(result[1]))
						{
							_releaseDate = DateTime.ParseExact(result[1], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
						}
					}
					if (_releaseDate == null)
					{
						throw new NotSupportedException("Vous devez définir l'attribut AssemblyInformationalVersion sur l'exe principale de votre application avec le format 'Major.Minor.Release.Build (JJ/MM/AAAA HH:mm:nn)'.");
					}
				}
				return (DateTime)_releaseDate;
			}
		}

		/// <summary>
		/// Throws unless a subclass overrides it.
		/// </summary>
		public virtual Version ActivationMinVersion
		{
			get
			{
				throw new NotSupportedException("Vous devez définir une version minimum d'activation (ActivationMinVersion) au niveau de votre objet Application");
			}
		}

		/// <summary>
		/// Méthode pouvant être appelée pour libérer la librarie uniquement si une interaction avec la lib obtenu en appelant GetKeyPart() est déjà faite
		/// (à appeler avant un appel à GetKeyPart())
		/// </summary>
		public virtual void BeforeFirstInteropCall()
		{
		}


		#region Implémentation de IDisposable       
		private bool _disposed;

		protected virtual void DisposeManagedResources()
		{ }

		protected virtual void DisposeUnmanagedResources()
		{
			FlushAppInsightsData();
		}

		/// <summary>
		/// Does nothing when no Application Insights trace instance exists. Otherwise it flushes
		/// the metrics aggregator and then the listener, and waits one second so the sending thread
		/// can pick the data up.
		/// </summary>
		internal static void FlushAppInsightsData()
		{
			// On force un flush du Metrics Aggregateur et des objets AppInsights en fin d'application
			if (AppInsightsTraceListener.CurrentTraceInstance != null)
			{
				MetricsAggregatorHelper.Flush();
				AppInsightsTraceListener.CurrentTraceInstance.Flush();
				// On laisse la main au thread candidat pour l'envoi des données sur Azure pour être certain qu'il les récupère
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Managed cleanup runs only from Dispose(). Unmanaged cleanup, the Application Insights
		/// flush, also runs from the finalizer. The _disposed flag stops a second run.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					DisposeManagedResources();
				}
				DisposeUnmanagedResources();
			}
			_disposed = true;
		}

		~ApplicationBase()
		{
			Dispose(false);
		}

		/// <summary>
		/// Suppressing finalization stops the finalizer from flushing a second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion Implémentation de IDisposable

		#region AutomatedQAClient
		internal virtual void CallNextSwapperModeCommand()
		{

		}
		#endregion

		#region Récupération PRISME

		internal virtual void SwapSelectorCommandExecute(System.Windows.Controls.Primitives.Selector currentSelector)
		{
		}
		#endregion

        /// <summary>
        /// Classe représentant la notion de zone réservée, c'est-à-dire la zone mémoire occupée à multiple reprise par une application pour une tâche donnée
        /// </summary>
        [Flags]
        public enum ReservedAreas
        {
            None = 0,
            DocumentViewer = 1
        }
        /// <summary>
        /// Maps each reserved kind to the base address returned by VirtualAlloc. FreeReservedMemory
        /// uses it to release the area.
        /// </summary>
        private readonly Dictionary<ReservedAreas, IntPtr> reservedAreas = new Dictionary<ReservedAreas, IntPtr>();

        #region  Gestion de la réservation

        /// <summary>
        /// The subclass chooses the areas through ReserveMemory. DocumentViewer asks for 125 * 1000
        /// = 125000 units, which ReserveAnArea multiplies by 1024 to give 128,000,000 bytes.
        /// </summary>
        internal void InternalReserveMemory()
        {
            ReservedAreas areas = ReserveMemory();

            //----------------------------------Reservation des différentes zones demandées-----------------------------------------------------

            //DocumentViewer :
            if (areas.HasFlag(ReservedAreas.DocumentViewer))
            {
				int taille = 125 * 1000;
				ReserveAnArea(ReservedAreas.DocumentViewer, (uint)taille);
			}
        }

        /// <summary>
        /// Réservation d'une zone mémoire du Process de l'application-mère
        /// </summary>
        /// <param name="kind">Type de mémoire</param>
        /// <param name="sizeToReserve">Taille de l'espace réservé</param>
        void ReserveAnArea(ReservedAreas kind, uint sizeToReserve)
        {
            unsafe
            {
                // The size is given in KB and converted to bytes with unsigned 64-bit arithmetic,
                // so the multiplication cannot overflow uint.
                UIntPtr size = new UIntPtr(sizeToReserve * 1024UL);
                // Reserves read-only address space from the top of the address range without
                // committing it. A zero return means the reservation failed, and nothing is
                // recorded.
                IntPtr ret = UnsafeNativeMethods.VirtualAlloc(System.IntPtr.Zero, (UIntPtr)size
                    , (UnsafeNativeMethods.AllocationType.RESERVE | UnsafeNativeMethods.AllocationType.TOP_DOWN)
                    , UnsafeNativeMethods.MemoryProtection.READONLY);

                if (ret != System.IntPtr.Zero)
                {
                    // Dictionary.Add throws when the kind is already present, so an area must be
                    // freed before it is reserved again.
                    reservedAreas.Add(kind, ret);
                }
                else
                {
                    // Le logging de l'erreur est fait directement dans DocumentViewerAdapter
                }
            }
        }


        /// <summary>
        /// Libération des zones mémoires protégées
        /// </summary>
        /// <param name="areasToFree">Zone à libérer</param>
        internal void FreeReservedMemory(ReservedAreas areasToFree)
        {
            // Only the DocumentViewer flag is handled. Other flags are ignored.
            if (areasToFree.HasFlag(ReservedAreas.DocumentViewer))
            {
                InternalFreeReservedMemory(ReservedAreas.DocumentViewer);
            }
        }

        /// <summary>
        /// Releases the whole region from its base address, with size zero as Release requires. The
        /// entry is removed even if VirtualFree fails.
        /// </summary>
        void InternalFreeReservedMemory(ReservedAreas areaToFree)
        {
            if (reservedAreas.ContainsKey(areaToFree))
            {
                //Appelle de la méthode native de libération de la zone
                unsafe
                {

                    if (!UnsafeNativeMethods.VirtualFree((IntPtr)(reservedAreas[areaToFree]), System.UIntPtr.Zero, UnsafeNativeMethods.FreeType.Release))
                    {
                        // Le logging de l'erreur est fait directement dans DocumentViewerAdapter
                    }
                }

                //La zone mémoire est alors libérée et supprimée du Dico, elle sera à PROTEGER à nouveau si besoin
                reservedAreas.Remove(areaToFree);
            }

        }

        #endregion

        /// <summary>
        /// Méthode virtuelle permettant de surchager la libération mémoire au niveau des projet
        /// </summary>
        public virtual ReservedAreas ReserveMemory()
        {
            return ReservedAreas.None;
        }

		#region Thèmes

		protected internal virtual void LoadTheme(ThemeIds oldTheme, ThemeIds newTheme)
		{ }

		/// <summary>
		/// The constructor copies this value into ThemeHelper for visual applications.
		/// </summary>
		public virtual ThemeMode ThemeMode
		{
			get
			{
				return ThemeMode.Multiple;
			}
		}

	    /// <summary>
	    /// Null leaves ThemeHelper.DefaultTheme unchanged in the constructor.
	    /// </summary>
	    public virtual ThemeIds? DefaultTheme
	    {
		    get
		    {
			    return null;
		    }
	    }

		#endregion

		/// <summary>
		/// Détermine si les bandeaux peuvent être réduits dans une IW.
		/// Cette action, du point de vue utilisateur, permet principalement de réduire les onglets
		/// pour permettre à plus de controles de s'afficher sur une fenêtre.
		/// Dans l'absolu, il est souhaitable que l'on puisse réduire les bandeaux dans toutes les IW dont l'utilisation est ponctuelle ou épisodique
		/// et dont le bandeau initial est déployé.
		/// </summary>
		public virtual bool CanMinimizeRibbon
		{
			// Virtual default. Ribbon minimising is allowed unless a subclass returns false.
			get
			{
				return true;
			}
		}

        /// <summary>
        /// Defaults to "fr" unless overridden.
        /// </summary>
        internal virtual string ApplicationTargetedCountry
		{
			get { return "fr"; }
		}

	}
}
