using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Appelant du canal unique : les opérations de tous les contrats d'un point de terminaison passent par une seule
	/// opération WCF (<see cref="ISingleChannelService.Call"/>) qui nomme le contrat et l'opération et porte les
	/// paramètres sérialisés sous leur type déclaré.
	/// </summary>
	public class SingleChannelCaller : IDisposable
	{
		/// <summary>
		/// Espace de noms des messages du canal unique
		/// </summary>
		public const string SingleChannelNamespace = "http://schemas.lanlavik.fr/ServiceModel/SingleChannel";

		private readonly object _verrou = new object();
		private readonly ServiceProvider _serviceProvider;
		private ChannelFactory<ISingleChannelService> _channelFactory;
		private ISingleChannelService _channel;

		/// <summary>
		/// Construit l'appelant
		/// </summary>
		/// <param name="endpointConfigurationName">Nom du point de terminaison dans la configuration WCF (nom complet du contrat servi)</param>
		/// <param name="serviceProvider">Fournisseur de services dont la configuration WCF et le contexte client sont utilisés</param>
		public SingleChannelCaller(string endpointConfigurationName, ServiceProvider serviceProvider)
		{
			Requires.NotNull(serviceProvider, "serviceProvider");
			ContractName = endpointConfigurationName;
			_serviceProvider = serviceProvider;
		}

		/// <summary>
		/// Nom du point de terminaison appelé
		/// </summary>
		public string ContractName { get; private set; }

		/// <summary>
		/// Adresse appelée, connue une fois le canal créé
		/// </summary>
		public Uri Address
		{
			get
			{
				ChannelFactory<ISingleChannelService> fabrique = _channelFactory;
				return fabrique == null || fabrique.Endpoint.Address == null ? null : fabrique.Endpoint.Address.Uri;
			}
		}

		private ISingleChannelService Channel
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
							_channelFactory = _serviceProvider.CreateChannelFactory<ISingleChannelService>(
								ContractName, _serviceProvider.WcfConfigurationFile, _serviceProvider.ClientContext);
						}
						_channel = _channelFactory.CreateChannel();
					}
					return _channel;
				}
			}
		}

		/// <summary>
		/// Appelle une opération d'un contrat par le canal unique
		/// </summary>
		/// <param name="contractType">Interface du contrat</param>
		/// <param name="methodName">Nom de l'opération</param>
		/// <param name="parameters">Paramètres, dans l'ordre de la signature ; les paramètres de sortie reçoivent la valeur renvoyée</param>
		/// <returns>Valeur de retour de l'opération, null pour une opération sans retour</returns>
		public object Call(Type contractType, string methodName, SingleChannelCallParameter[] parameters)
		{
			Requires.NotNull(contractType, "contractType");
			Requires.NotNull(parameters, "parameters");
			MethodInfo methode = TrouverMethode(contractType, methodName, parameters);
			ParameterInfo[] signature = methode.GetParameters();

			SingleChannelRequest requete = new SingleChannelRequest
			{
				Contract = contractType.FullName,
				Method = methodName,
				Parameters = new List<SingleChannelValue>()
			};
			for (int i = 0; i < parameters.Length; i++)
			{
				SingleChannelCallParameter parametre = parameters[i];
				// Un paramètre de sortie n'a pas de valeur à envoyer.
				bool sortie = parametre.Modifier == SingleChannelCallParameterModifier.Out || signature[i].IsOut;
				requete.Parameters.Add(new SingleChannelValue
				{
					TypeName = parametre.ParameterType.AssemblyQualifiedName,
					Modifier = sortie ? SingleChannelCallParameterModifier.Out : parametre.Modifier,
					Content = sortie ? null : Serialiser(parametre.Value, parametre.ParameterType)
				});
			}

			SingleChannelResponse reponse = Channel.Call(requete);

			int sorties = 0;
			for (int i = 0; i < parameters.Length; i++)
			{
				if (signature[i].ParameterType.IsByRef)
				{
					string contenu = reponse.OutValues != null && sorties < reponse.OutValues.Count ? reponse.OutValues[sorties] : null;
					parameters[i].Value = Deserialiser(contenu, signature[i].ParameterType.GetElementType());
					sorties++;
				}
			}
			return methode.ReturnType == typeof(void) ? null : Deserialiser(reponse.ReturnValue, methode.ReturnType);
		}

		/// <summary>
		/// Abandonne le canal courant ; le suivant est créé au prochain appel
		/// </summary>
		public void ResetChannel()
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
		/// Ferme le canal courant
		/// </summary>
		public void Dispose()
		{
			lock (_verrou)
			{
				if (_channel != null)
				{
					ICommunicationObject canal = (ICommunicationObject)_channel;
					_channel = null;
					try
					{
						if (canal.State == CommunicationState.Opened)
						{
							canal.Close();
						}
						else
						{
							canal.Abort();
						}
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

		private static MethodInfo TrouverMethode(Type contractType, string methodName, SingleChannelCallParameter[] parameters)
		{
			IEnumerable<Type> interfaces = new[] { contractType }.Concat(contractType.GetInterfaces());
			MethodInfo[] candidates = interfaces
				.SelectMany(i => i.GetMethods())
				.Where(m => m.Name == methodName && m.GetParameters().Length == parameters.Length)
				.ToArray();
			MethodInfo methode = candidates.Length == 1
				? candidates[0]
				: candidates.FirstOrDefault(m => m.GetParameters().Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)
					.SequenceEqual(parameters.Select(p => p.ParameterType)));
			if (methode == null)
			{
				throw new ContractNotExistException(string.Format("L'opération {0} à {1} paramètre(s) n'existe pas dans le contrat {2}.",
					methodName, parameters.Length, contractType.FullName));
			}
			return methode;
		}

		private static string Serialiser(object value, Type type)
		{
			if (value == null)
			{
				return null;
			}
			StringBuilder contenu = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(contenu, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				new DataContractSerializer(type).WriteObject(writer, value);
			}
			return contenu.ToString();
		}

		private static object Deserialiser(string content, Type type)
		{
			if (content == null)
			{
				return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
			}
			using (XmlReader reader = XmlReader.Create(new StringReader(content)))
			{
				return new DataContractSerializer(type).ReadObject(reader);
			}
		}

		#region Contrat du canal unique

		/// <summary>
		/// Contrat WCF du canal unique
		/// </summary>
		[ServiceContract(Name = "ISingleChannelService", Namespace = SingleChannelNamespace)]
		public interface ISingleChannelService
		{
			/// <summary>
			/// Exécute l'opération nommée par la requête et renvoie sa valeur de retour et ses paramètres de sortie
			/// </summary>
			[OperationContract]
			SingleChannelResponse Call(SingleChannelRequest request);
		}

		/// <summary>
		/// Requête du canal unique
		/// </summary>
		[DataContract(Namespace = SingleChannelNamespace)]
		public class SingleChannelRequest
		{
			/// <summary>
			/// Nom complet de l'interface du contrat
			/// </summary>
			[DataMember]
			public string Contract { get; set; }

			/// <summary>
			/// Nom de l'opération
			/// </summary>
			[DataMember]
			public string Method { get; set; }

			/// <summary>
			/// Paramètres, dans l'ordre de la signature
			/// </summary>
			[DataMember]
			public List<SingleChannelValue> Parameters { get; set; }
		}

		/// <summary>
		/// Paramètre sérialisé d'une requête du canal unique
		/// </summary>
		[DataContract(Namespace = SingleChannelNamespace)]
		public class SingleChannelValue
		{
			/// <summary>
			/// Nom qualifié du type déclaré du paramètre
			/// </summary>
			[DataMember]
			public string TypeName { get; set; }

			/// <summary>
			/// Sens de passage du paramètre
			/// </summary>
			[DataMember]
			public SingleChannelCallParameterModifier Modifier { get; set; }

			/// <summary>
			/// Valeur sérialisée sous le type déclaré, null pour une valeur nulle ou un paramètre de sortie
			/// </summary>
			[DataMember]
			public string Content { get; set; }
		}

		/// <summary>
		/// Réponse du canal unique
		/// </summary>
		[DataContract(Namespace = SingleChannelNamespace)]
		public class SingleChannelResponse
		{
			/// <summary>
			/// Valeur de retour sérialisée sous le type de retour de l'opération
			/// </summary>
			[DataMember]
			public string ReturnValue { get; set; }

			/// <summary>
			/// Valeurs sérialisées des paramètres de sortie, dans l'ordre de la signature
			/// </summary>
			[DataMember]
			public List<string> OutValues { get; set; }
		}

		#endregion
	}
}
