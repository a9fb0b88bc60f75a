using System;
using System.ServiceModel;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Base des adaptateurs clients qui appellent un contrat WCF (<c>I...Dynamic_ForWCF</c>) au travers d'un canal
	/// créé sur le point de terminaison configuré.
	/// </summary>
	/// <typeparam name="T">Contrat WCF appelé</typeparam>
	public abstract class ServiceProxyBase<T> : ProxyBase<T> where T : class
	{
		private readonly object _verrou = new object();
		private readonly string _endpointConfigurationName;
		private readonly string _wcfFileConfig;
		private ChannelFactory<T> _channelFactory;
		private T _channel;

		/// <summary>
		/// Construit l'adaptateur
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du point de terminaison dans la configuration WCF</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF, null pour la configuration de l'application</param>
		/// <param name="context">Contexte client joint à chaque appel</param>
		/// <param name="serviceProvider">Fournisseur de services qui a créé l'adaptateur</param>
		protected ServiceProxyBase(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(serviceProvider, context)
		{
			Requires.NotNull(serviceProvider, "serviceProvider");
			_endpointConfigurationName = endpointConfigurationName;
			_wcfFileConfig = wcfFileConfig;
		}

		/// <summary>
		/// Canal WCF vers le service, recréé s'il est en erreur
		/// </summary>
		public override T InnerInterface
		{
			get
			{
				lock (_verrou)
				{
					if (_channel != null && ((ICommunicationObject)_channel).State == CommunicationState.Faulted)
					{
						ResetChannel();
					}
					if (_channel == null)
					{
						if (_channelFactory == null)
						{
							_channelFactory = ServiceProvider.CreateChannelFactory<T>(_endpointConfigurationName, _wcfFileConfig, ClientContext);
						}
						_channel = _channelFactory.CreateChannel();
					}
					return _channel;
				}
			}
		}

		/// <inheritdoc />
		protected override string ServiceName
		{
			get
			{
				object[] attributs = typeof(T).GetCustomAttributes(typeof(ServiceContractAttribute), false);
				string nom = attributs.Length == 0 ? null : ((ServiceContractAttribute)attributs[0]).Name;
				return string.IsNullOrEmpty(nom) ? typeof(T).Name : nom;
			}
		}

		/// <inheritdoc />
		protected override Uri Address
		{
			get
			{
				ChannelFactory<T> fabrique = _channelFactory;
				return fabrique == null || fabrique.Endpoint.Address == null ? null : fabrique.Endpoint.Address.Uri;
			}
		}

		/// <inheritdoc />
		protected override void ResetChannel()
		{
			lock (_verrou)
			{
				if (_channel != null)
				{
					((ICommunicationObject)_channel).Abort();
					_channel = null;
				}
			}
		}

		/// <summary>
		/// Ferme proprement le canal courant ; le suivant est ouvert au prochain appel
		/// </summary>
		protected override void CloseChannel()
		{
			lock (_verrou)
			{
				if (_channel != null)
				{
					ICommunicationObject canal = (ICommunicationObject)_channel;
					_channel = null;
					try
					{
						canal.Close();
					}
					catch (CommunicationException)
					{
						canal.Abort();
					}
					catch (TimeoutException)
					{
						canal.Abort();
					}
				}
			}
		}
	}
}
