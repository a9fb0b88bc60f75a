using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;

using Lanlavik.Configuration;
using Lanlavik.ServiceModel.Activation;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Fournisseur des services consommés par le client : selon la configuration cliente, il renvoie pour un contrat
	/// l'implémentation hébergée dans le processus (configuration <see cref="ConfigurationType.Local"/>) ou un proxy
	/// qui appelle le service distant au travers des canaux WCF.
	/// </summary>
	/// <remarks>
	/// Les points de terminaison sont lus dans le fichier de configuration WCF de la configuration cliente
	/// (<c>NomConfiguration.ServiceModel.config</c> à côté de l'application), ou à défaut dans la configuration de l'application.
	/// Un point de terminaison porte le nom complet du contrat qu'il sert.
	/// </remarks>
	public class ServiceProvider : IServiceProvider, IDisposable
	{
		/// <summary>
		/// Suffixe du fichier de configuration WCF d'une configuration cliente
		/// </summary>
		public const string WcfConfigurationFileSuffix = ".ServiceModel.config";

		private static readonly object _verrouPrincipal = new object();
		private static ServiceProvider _mainSingleton;

		[ThreadStatic]
		private static ServiceProvider _threadInstance;

		private static int _globalMaxRetryCount = 2;
		private static int _globalCallCounter;

		private readonly object _verrou = new object();
		private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
		private readonly List<IServiceProviderCallEvents> _callEvents = new List<IServiceProviderCallEvents>();
		private readonly List<IServiceProviderManagementEvents> _managementEvents = new List<IServiceProviderManagementEvents>();
		private readonly List<IDisposable> _channels = new List<IDisposable>();
		private readonly Dictionary<string, DeploymentGroupConfig> _deploymentGroups = new Dictionary<string, DeploymentGroupConfig>(StringComparer.OrdinalIgnoreCase);
		private int _numCall;
		private bool _configurationLoaded;
		private bool _disposed;

		#region Constructeurs

		/// <summary>
		/// Construit un fournisseur de services sur la configuration cliente du fournisseur principal
		/// </summary>
		/// <param name="clientContext">Contexte client transmis aux services</param>
		public ServiceProvider(ClientContextBase clientContext)
			: this(Instance.CurrentClientConfiguration, Instance.CurrentConfigurationType, clientContext, true)
		{
		}

		/// <summary>
		/// Construit un fournisseur de services sur une configuration cliente
		/// </summary>
		/// <param name="clientConfiguration">Nom de la configuration cliente</param>
		/// <param name="configurationType">Type de la configuration cliente</param>
		/// <param name="clientContext">Contexte client transmis aux services</param>
		public ServiceProvider(string clientConfiguration, ConfigurationType configurationType, ClientContextBase clientContext)
			: this(clientConfiguration, configurationType, clientContext, true)
		{
		}

		/// <summary>
		/// Construit un fournisseur de services sur une configuration cliente
		/// </summary>
		/// <param name="clientConfiguration">Nom de la configuration cliente</param>
		/// <param name="configurationType">Type de la configuration cliente</param>
		/// <param name="clientContext">Contexte client transmis aux services</param>
		/// <param name="loadConfiguration">
		/// false pour différer le chargement de la configuration jusqu'à <see cref="LoadDefaultConfig"/>,
		/// le temps d'abonner des <see cref="IServiceProviderManagementEvents"/>
		/// </param>
		public ServiceProvider(string clientConfiguration, ConfigurationType configurationType, ClientContextBase clientContext, bool loadConfiguration)
		{
			Requires.NotNull(clientContext, "clientContext");
			ClientContext = clientContext;
			CurrentClientConfiguration = clientConfiguration;
			CurrentConfigurationType = configurationType;
			if (loadConfiguration)
			{
				LoadDefaultConfig(true);
			}
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Fournisseur de services du thread courant. Le premier créé est le fournisseur principal ;
		/// chaque autre thread reçoit le sien, sur la configuration et le contexte du principal.
		/// </summary>
		public static ServiceProvider Instance
		{
			get
			{
				if (_threadInstance == null || _threadInstance._disposed)
				{
					lock (_verrouPrincipal)
					{
						if (_mainSingleton == null || _mainSingleton._disposed)
						{
							_mainSingleton = CreerFournisseurPrincipal();
						}
					}
					_threadInstance = _mainSingleton.OwnerThreadId == Thread.CurrentThread.ManagedThreadId
						? _mainSingleton
						: new ServiceProvider(_mainSingleton.CurrentClientConfiguration, _mainSingleton.CurrentConfigurationType, _mainSingleton.ClientContext, true);
				}
				return _threadInstance;
			}
		}

		/// <summary>
		/// Nombre maximal de nouvelles tentatives d'un appel ayant échoué sur une erreur de communication
		/// </summary>
		public static int GlobalMaxRetryCount
		{
			get { return _globalMaxRetryCount; }
			set { _globalMaxRetryCount = value < 0 ? 0 : value; }
		}

		/// <summary>
		/// Nombre d'appels de service passés depuis le démarrage du processus, tous fournisseurs confondus
		/// </summary>
		public static int GlobalCallCounter
		{
			get { return Volatile.Read(ref _globalCallCounter); }
		}

		/// <summary>
		/// Contexte client transmis avec chaque appel
		/// </summary>
		public ClientContextBase ClientContext { get; private set; }

		/// <summary>
		/// Nom de la configuration cliente courante
		/// </summary>
		public string CurrentClientConfiguration { get; private set; }

		/// <summary>
		/// Type de la configuration cliente courante
		/// </summary>
		public ConfigurationType CurrentConfigurationType { get; private set; }

		/// <summary>
		/// Fichier de configuration WCF de la configuration cliente, null pour la configuration de l'application
		/// </summary>
		public string WcfConfigurationFile { get; private set; }

		/// <summary>
		/// Latence simulée, en millisecondes, ajoutée avant chaque appel distant
		/// </summary>
		public int LatencyTime { get; set; }

		/// <summary>
		/// Taille en octets de la dernière requête envoyée
		/// </summary>
		public long SizeRequest { get; internal set; }

		/// <summary>
		/// Taille en octets de la dernière réponse reçue
		/// </summary>
		public long SizeResponse { get; internal set; }

		/// <summary>
		/// Thread qui a créé le fournisseur
		/// </summary>
		private int OwnerThreadId { get; } = Thread.CurrentThread.ManagedThreadId;

		#endregion

		#region Services

		/// <summary>
		/// Renvoie le service demandé, créé au premier appel puis réutilisé
		/// </summary>
		/// <typeparam name="TService">Interface de contrat de service</typeparam>
		public TService GetService<TService>()
		{
			return (TService)GetService(typeof(TService));
		}

		/// <summary>
		/// Renvoie le service demandé, créé au premier appel puis réutilisé
		/// </summary>
		/// <param name="contractType">Interface de contrat de service</param>
		public object GetService(Type contractType)
		{
			Requires.NotNull(contractType, "contractType");
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
			lock (_verrou)
			{
				if (!_configurationLoaded)
				{
					LoadDefaultConfig(true);
				}
				object service;
				if (!_services.TryGetValue(contractType, out service))
				{
					service = CreerService(contractType);
					_services.Add(contractType, service);
				}
				return service;
			}
		}

		/// <summary>
		/// (Re)charge la configuration cliente courante : les services déjà fournis sont oubliés et leurs canaux fermés
		/// </summary>
		/// <param name="force">false pour ne rien faire si la configuration est déjà chargée</param>
		public void LoadDefaultConfig(bool force)
		{
			lock (_verrou)
			{
				if (_configurationLoaded && !force)
				{
					return;
				}
				FermerCanaux();
				_services.Clear();
				WcfConfigurationFile = null;
				if (CurrentConfigurationType != ConfigurationType.Local && !string.IsNullOrEmpty(CurrentClientConfiguration))
				{
					string fichier = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CurrentClientConfiguration + WcfConfigurationFileSuffix);
					if (File.Exists(fichier))
					{
						WcfConfigurationFile = fichier;
					}
				}
				ChargerGroupesDeploiement();
				_configurationLoaded = true;
			}
		}

		/// <summary>
		/// Change de configuration cliente
		/// </summary>
		/// <param name="clientConfiguration">Nom de la configuration cliente</param>
		/// <param name="configurationType">Type de la configuration cliente</param>
		/// <param name="loadConfiguration">true pour charger la configuration tout de suite, false au premier service demandé</param>
		public void ChangeConfig(string clientConfiguration, ConfigurationType configurationType, bool loadConfiguration)
		{
			lock (_verrou)
			{
				CurrentClientConfiguration = clientConfiguration;
				CurrentConfigurationType = configurationType;
				_configurationLoaded = false;
				if (loadConfiguration)
				{
					LoadDefaultConfig(true);
				}
			}
		}

		/// <summary>
		/// Aligne ce fournisseur (celui d'un thread de travail) sur la configuration cliente courante du fournisseur principal
		/// </summary>
		public void ChangeConfigWithCurrentConfigOfMainSingleton()
		{
			ServiceProvider principal = _mainSingleton;
			if (principal == null || ReferenceEquals(principal, this))
			{
				return;
			}
			if (!string.Equals(principal.CurrentClientConfiguration, CurrentClientConfiguration, StringComparison.Ordinal)
				|| principal.CurrentConfigurationType != CurrentConfigurationType)
			{
				ChangeConfig(principal.CurrentClientConfiguration, principal.CurrentConfigurationType, true);
			}
		}

		private object CreerService(Type contractType)
		{
			if (CurrentConfigurationType == ConfigurationType.Local)
			{
				return LocalServiceProxy.Create(contractType, CreateImplementation(contractType), this);
			}

			Type proxyType = TrouverType(contractType, t => IsSubclassOfGeneric(t, typeof(ServiceProxyBase<>)));
			if (proxyType != null)
			{
				return Activator.CreateInstance(proxyType, contractType.FullName, WcfConfigurationFile, ClientContext, this);
			}

			proxyType = TrouverType(contractType, t => typeof(SingleChannelProxyBase).IsAssignableFrom(t));
			SingleChannelCaller caller = new SingleChannelCaller(contractType.FullName, this);
			lock (_verrou)
			{
				_channels.Add(caller);
			}
			// Un contrat du serveur sans proxy généré passe lui aussi par le canal unique de son point de terminaison.
			return proxyType != null
				? Activator.CreateInstance(proxyType, caller, this, ClientContext)
				: RemoteServiceProxy.Create(contractType, caller, this);
		}

		/// <summary>
		/// Instancie l'implémentation d'un contrat de service hébergée dans les assemblies chargées
		/// </summary>
		internal static object CreateImplementation(Type contractType)
		{
			// Un proxy, ou une classe qui passe ses appels au fournisseur (ServiceProviderHelper), n'est pas une implémentation.
			Func<Type, bool> implementation = t => !IsSubclassOfGeneric(t, typeof(ProxyBase<>)) && !IsSubclassOfGeneric(t, typeof(ServiceProviderHelper<>))
				&& t.GetConstructor(Type.EmptyTypes) != null;
			Type implementationType = TrouverType(contractType, t => implementation(t) && typeof(ServiceBase).IsAssignableFrom(t))
				?? TrouverType(contractType, implementation);
			if (implementationType == null)
			{
				throw new ImplementationNotExistException(string.Format("Aucune implémentation du contrat {0} n'est chargée.", contractType.FullName));
			}
			return new DefaultServiceProvider().GetService(implementationType);
		}

		private static Type TrouverType(Type contractType, Func<Type, bool> filtre)
		{
			List<Type> candidats = new List<Type>();
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
				{
					continue;
				}
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException ex)
				{
					types = ex.Types.Where(t => t != null).ToArray();
				}
				candidats.AddRange(types.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && contractType.IsAssignableFrom(t) && filtre(t)));
			}
			// Le type qui implémente directement le contrat est préféré à ses dérivés.
			return candidats.FirstOrDefault(t => t.BaseType == null || !contractType.IsAssignableFrom(t.BaseType))
				?? candidats.FirstOrDefault();
		}

		private static bool IsSubclassOfGeneric(Type type, Type genericDefinition)
		{
			for (Type courant = type.BaseType; courant != null; courant = courant.BaseType)
			{
				if (courant.IsGenericType && courant.GetGenericTypeDefinition() == genericDefinition)
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Canaux

		/// <summary>
		/// Crée la fabrique de canaux d'un contrat sur le point de terminaison configuré
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du point de terminaison</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF, null pour la configuration de l'application</param>
		/// <param name="clientContext">Contexte client joint à chaque requête</param>
		internal ChannelFactory<TChannel> CreateChannelFactory<TChannel>(string endpointConfigurationName, string wcfFileConfig, ClientContextBase clientContext)
		{
			ChannelFactory<TChannel> fabrique;
			if (string.IsNullOrEmpty(wcfFileConfig))
			{
				fabrique = new ChannelFactory<TChannel>(endpointConfigurationName);
			}
			else
			{
				if (!File.Exists(wcfFileConfig))
				{
					throw new WcfApplicationConfigFileNotFoundException(wcfFileConfig);
				}
				System.Configuration.Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(
					new ExeConfigurationFileMap { ExeConfigFilename = wcfFileConfig }, ConfigurationUserLevel.None);
				fabrique = new ConfigurationChannelFactory<TChannel>(endpointConfigurationName, configuration, null);
			}
			DeploymentGroupConfig groupe;
			if (fabrique.Endpoint.Address != null && _deploymentGroups.TryGetValue(endpointConfigurationName, out groupe)
				&& !string.IsNullOrEmpty(groupe.MachineAddress)
				&& !string.Equals(groupe.MachineAddress, fabrique.Endpoint.Address.Uri.Authority, StringComparison.OrdinalIgnoreCase))
			{
				// L'adresse machine du groupe remplace l'hôte (et le port s'il est donné) de l'adresse configurée.
				UriBuilder adresse = new UriBuilder(fabrique.Endpoint.Address.Uri);
				string[] machine = groupe.MachineAddress.Split(':');
				adresse.Host = machine[0];
				if (machine.Length > 1)
				{
					adresse.Port = int.Parse(machine[1], System.Globalization.CultureInfo.InvariantCulture);
				}
				fabrique.Endpoint.Address = new EndpointAddress(adresse.Uri, fabrique.Endpoint.Address.Identity, fabrique.Endpoint.Address.Headers);
			}
			fabrique.Endpoint.EndpointBehaviors.Add(new ClientMessageBehavior(this, clientContext));
			lock (_verrou)
			{
				_channels.Add(fabrique);
			}
			foreach (IServiceProviderCallEvents evenements in CallEvents)
			{
				evenements.OnCreateChannel(fabrique);
			}
			return fabrique;
		}

		private void ChargerGroupesDeploiement()
		{
			_deploymentGroups.Clear();
			if (CurrentConfigurationType == ConfigurationType.Local)
			{
				return;
			}
			System.Configuration.Configuration configuration = string.IsNullOrEmpty(WcfConfigurationFile)
				? ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
				: ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = WcfConfigurationFile }, ConfigurationUserLevel.None);
			ClientSection client = configuration.GetSection("system.serviceModel/client") as ClientSection;
			if (client == null)
			{
				return;
			}
			foreach (ChannelEndpointElement endpoint in client.Endpoints)
			{
				if (!string.IsNullOrEmpty(endpoint.Name) && endpoint.Address != null && endpoint.Address.IsAbsoluteUri)
				{
					_deploymentGroups[endpoint.Name] = new DeploymentGroupConfig(endpoint.Name, endpoint.Address.Authority, new[] { endpoint.Name });
				}
			}
			foreach (IServiceProviderManagementWcfEvents evenements in _managementEvents.OfType<IServiceProviderManagementWcfEvents>().ToArray())
			{
				evenements.ClientConfigurationConfigLoading(_deploymentGroups.Values);
			}
		}

		private void FermerCanaux()
		{
			foreach (IDisposable canal in _channels)
			{
				ICommunicationObject communication = canal as ICommunicationObject;
				if (communication != null && communication.State != CommunicationState.Opened)
				{
					communication.Abort();
				}
				else
				{
					try
					{
						canal.Dispose();
					}
					catch (CommunicationException)
					{
						communication.Abort();
					}
					catch (TimeoutException)
					{
						communication.Abort();
					}
				}
			}
			_channels.Clear();
		}

		#endregion

		#region Evènements

		/// <summary>
		/// Abonne un observateur des appels passés par ce fournisseur
		/// </summary>
		public void RegisterCallingEvents(IServiceProviderCallEvents callEvents)
		{
			Requires.NotNull(callEvents, "callEvents");
			lock (_callEvents)
			{
				_callEvents.Add(callEvents);
			}
			callEvents.OnRegister(this);
		}

		/// <summary>
		/// Désabonne un observateur des appels
		/// </summary>
		public void UnRegisterCallingEvents(IServiceProviderCallEvents callEvents)
		{
			bool retire;
			lock (_callEvents)
			{
				retire = callEvents != null && _callEvents.Remove(callEvents);
			}
			if (retire)
			{
				callEvents.OnUnRegister();
			}
		}

		/// <summary>
		/// Abonne un observateur du chargement de la configuration
		/// </summary>
		public void RegisterManagementEvents(IServiceProviderManagementEvents managementEvents)
		{
			Requires.NotNull(managementEvents, "managementEvents");
			lock (_verrou)
			{
				_managementEvents.Add(managementEvents);
			}
		}

		/// <summary>
		/// Consulte les observateurs sur l'échec d'un appel
		/// </summary>
		/// <returns>true si un observateur demande de refaire l'appel</returns>
		internal bool HandleException(Exception ex, int retryCount)
		{
			IServiceProviderManagementEvents[] observateurs;
			lock (_verrou)
			{
				observateurs = _managementEvents.ToArray();
			}
			foreach (IServiceProviderManagementInternalEvents evenements in observateurs.OfType<IServiceProviderManagementInternalEvents>().OrderBy(e => e.PriorityOfExceptionHandling()))
			{
				if (evenements.OnExceptionCall(ex, retryCount, this))
				{
					return true;
				}
			}
			if (ex is FaultException<ExceptionDetail>)
			{
				UnhandledServiceException exception = new UnhandledServiceException(ex.Message, ex);
				foreach (IServiceProviderManagementEvents evenements in observateurs)
				{
					evenements.UnhandledServiceException(exception);
				}
			}
			return false;
		}

		private IServiceProviderCallEvents[] CallEvents
		{
			get
			{
				lock (_callEvents)
				{
					return _callEvents.ToArray();
				}
			}
		}

		/// <summary>
		/// Signale le début d'un appel aux observateurs et applique la latence simulée
		/// </summary>
		internal CallDescription BeginCall(string serviceName, string methodName, Uri address)
		{
			if (LatencyTime > 0 && address != null)
			{
				Thread.Sleep(LatencyTime);
			}
			Interlocked.Increment(ref _globalCallCounter);
			CallDescription description = new CallDescription(Interlocked.Increment(ref _numCall), serviceName, methodName, new ServiceEndpointInformation(address));
			foreach (IServiceProviderCallEvents evenements in CallEvents)
			{
				evenements.BeforeCall(description);
			}
			return description;
		}

		/// <summary>
		/// Signale la fin d'un appel aux observateurs
		/// </summary>
		internal void EndCall(CallDescription description)
		{
			description.Watch.Stop();
			foreach (IServiceProviderCallEvents evenements in CallEvents)
			{
				evenements.AfterCall(description);
			}
		}

		/// <summary>
		/// Indique si des observateurs suivent les appels (la taille des messages n'est mesurée que dans ce cas)
		/// </summary>
		internal bool HasCallEvents
		{
			get
			{
				lock (_callEvents)
				{
					return _callEvents.Count > 0;
				}
			}
		}

		#endregion

		/// <summary>
		/// Crée le fournisseur principal sur la configuration cliente par défaut du paramétrage d'installation ;
		/// sans type de configuration renseigné, les services sont ceux du processus.
		/// </summary>
		private static ServiceProvider CreerFournisseurPrincipal()
		{
			SetupServiceSection parametres = SetupParameters.Default.Service;
			ConfigurationType type = string.IsNullOrEmpty(parametres.DefaultConsumeConfigurationType)
				? ConfigurationType.Local
				: (ConfigurationType)Enum.Parse(typeof(ConfigurationType), parametres.DefaultConsumeConfigurationType, true);
			return new ServiceProvider(parametres.DefaultConsumeConfigurationName, type, Lanlavik.Progiciel.ServiceModel.ClientContext.Current, false);
		}

		/// <summary>
		/// Ferme les canaux ouverts et désabonne les observateurs
		/// </summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			lock (_verrou)
			{
				FermerCanaux();
				_services.Clear();
				_disposed = true;
			}
			foreach (IServiceProviderCallEvents evenements in CallEvents)
			{
				UnRegisterCallingEvents(evenements);
			}
		}
	}
}
