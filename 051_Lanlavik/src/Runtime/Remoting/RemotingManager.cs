/*
 * Hosts one application built by reflection from the assembly and type names set through the
 * explicit IRemotingManagerProperties methods, which must be called before any call that loads it.
 * EnsureApplication creates and initializes it lazily on the first ChangeConfig,
 * SetRemotingContext or GetService, and the instance lives in one field until UnloadCurrentConfig
 * closes it. Context and service requests reach it only when it implements IOperationContextClient
 * or IRemotingServiceProvider.
 */
using System;
using System.IO;
using System.Reflection;
using Lanlavik.ComponentModel;
using Lanlavik.Platform;
using Lanlavik.Runtime.Remoting.Internal;

namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Gestionnaire d'une application distante (<see cref="IRemotingApplication"/>) chargée depuis
    /// son assemblage, dont il fournit les services par contrat.
    /// </summary>
    public class RemotingManager : IRemotingManager, IRemotingManagerProperties, IRemotingServiceProvider
    {
        private string _friendlyName;
        private string _assemblyName;
        private string _typeName;
        private string _configName;
        /// <summary>
        /// Null until EnsureApplication loads the application, and null again after
        /// UnloadCurrentConfig.
        /// </summary>
        private IRemotingApplication _application;
        private bool _isCallingProcessDpiAwareness;

        /// <summary>
        /// Nom du gestionnaire.
        /// </summary>
        public string FriendlyName
        {
            get { return _friendlyName; }
        }

        /// <summary>
        /// Configuration chargée.
        /// </summary>
        public string ConfigName
        {
            get { return _configName; }
        }

        /// <summary>
        /// Indique si le processus appelant prend en compte la résolution de l'écran par moniteur
        /// (Windows 8.1 et suivants).
        /// </summary>
        public bool IsCallingProcessDpiAwareness
        {
            get { return _isCallingProcessDpiAwareness; }
            set
            {
                // The OS call is made only on a false-to-true change; setting false later does not
                // undo it.
                if (value && !_isCallingProcessDpiAwareness)
                {
                    OSHelper.SetProcessDpiAwareness(OSHelper.PROCESS_DPI_AWARENESS.PROCESS_PER_MONITOR_DPI_AWARE);
                }
                _isCallingProcessDpiAwareness = value;
            }
        }

        void IRemotingManagerProperties.SetFriendlyName(string friendlyName)
        {
            _friendlyName = friendlyName;
        }

        void IRemotingManagerProperties.SetAssemblyName(string assemblyName)
        {
            _assemblyName = assemblyName;
        }

        void IRemotingManagerProperties.SetTypeName(string typeName)
        {
            _typeName = typeName;
        }

        public void ChangeConfig(string configName)
        {
            // Closing first makes EnsureApplication build a fresh instance instead of returning
            // the old one.
            UnloadCurrentConfig();
            _configName = configName;
            EnsureApplication();
        }

        public void SetRemotingContext(IRemotingContext remotingContext)
        {
            // An application that does not implement IOperationContextClient ignores the context
            // without error.
            IOperationContextClient client = EnsureApplication() as IOperationContextClient;
            if (client != null)
            {
                client.SetRemotingContext(remotingContext);
            }
        }

        public void UnloadCurrentConfig()
        {
            if (_application != null)
            {
                IRemotingApplication application = _application;
                // Cleared before Close, so a throwing Close still leaves the manager unloaded and
                // the next call loads a new instance.
                _application = null;
                application.Close();
            }
        }

        public TService GetService<TService>() where TService : class, IRemotingServiceBase
        {
            IRemotingServiceProvider provider = EnsureApplication() as IRemotingServiceProvider;
            if (provider == null)
            {
                throw new InvalidOperationException(String.Format("L'application {0} ne fournit pas de services.", _typeName));
            }
            return provider.GetService<TService>();
        }

        /// <summary>
        /// Charge et démarre l'application au premier besoin.
        /// </summary>
        private IRemotingApplication EnsureApplication()
        {
            if (_application == null)
            {
                if (String.IsNullOrEmpty(_assemblyName) || String.IsNullOrEmpty(_typeName))
                {
                    throw new InvalidOperationException(String.Format("Le gestionnaire {0} n'a pas d'application décrite.", _friendlyName));
                }

                // Relative names resolve against the path given by
                // IO.PathUtils.GetCurrentAssemblyPath; without a file there, the display name is
                // used, e.g. "App.Remote.dll" is loaded as "App.Remote".
                string path = Path.IsPathRooted(_assemblyName) ? _assemblyName : Path.Combine(IO.PathUtils.GetCurrentAssemblyPath(), _assemblyName);
                Assembly assembly = File.Exists(path) ? Assembly.LoadFrom(path) : Assembly.Load(Path.GetFileNameWithoutExtension(_assemblyName));
                // GetType throws when the type is missing, and the cast throws when it is not an
                // IRemotingApplication.
                IRemotingApplication application = (IRemotingApplication)Activator.CreateInstance(assembly.GetType(_typeName, true));
                application.Initialize();
                // Stored only after Initialize succeeds, so a failing Initialize leaves the field
                // null and the next call retries.
                _application = application;
            }
            return _application;
        }
    }
}
