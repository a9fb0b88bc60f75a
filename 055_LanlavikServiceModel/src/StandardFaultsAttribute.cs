using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Marque un contrat WCF dont les opérations renvoient les erreurs du service sous forme de fautes standard :
	/// côté service, le détail des exceptions non gérées est renvoyé au client (<c>FaultException&lt;ExceptionDetail&gt;</c>),
	/// ce qui permet au <see cref="ServiceProvider"/> de les signaler comme <see cref="UnhandledServiceException"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public sealed class StandardFaultsAttribute : Attribute, IContractBehavior
	{
		/// <summary>
		/// Vérifie que le contrat n'est pas à sens unique : une opération sans réponse ne peut pas renvoyer de faute
		/// </summary>
		public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
		{
			foreach (OperationDescription operation in contractDescription.Operations)
			{
				if (operation.IsOneWay && operation.Faults.Count > 0)
				{
					throw new StandardFaultsAttributeException(string.Format(
						"L'opération à sens unique {0} du contrat {1} ne peut pas déclarer de faute.", operation.Name, contractDescription.Name));
				}
			}
		}

		/// <summary>
		/// Côté service, les exceptions non gérées sont renvoyées au client avec leur détail
		/// </summary>
		public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
		{
			dispatchRuntime.ChannelDispatcher.IncludeExceptionDetailInFaults = true;
		}

		/// <summary>
		/// Rien à appliquer côté client : les fautes y sont lues par le proxy
		/// </summary>
		public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
		}

		/// <summary>
		/// Aucun paramètre de liaison
		/// </summary>
		public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}
	}
}
