using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Base des proxies qui appellent toutes les opérations d'un contrat par le canal unique
	/// (<see cref="SingleChannelCaller"/>) : chaque appel nomme le contrat et l'opération, et passe ses paramètres
	/// sous forme de <see cref="SingleChannelCallParameter"/>.
	/// </summary>
	public abstract class SingleChannelProxyBase : ProxyBase<SingleChannelCaller>
	{
		private readonly SingleChannelCaller _caller;

		/// <summary>
		/// Construit le proxy
		/// </summary>
		/// <param name="caller">Appelant du canal unique</param>
		/// <param name="serviceProvider">Fournisseur de services qui a créé le proxy</param>
		/// <param name="clientContext">Contexte client joint à chaque appel</param>
		protected SingleChannelProxyBase(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(serviceProvider, clientContext)
		{
			Requires.NotNull(caller, "caller");
			_caller = caller;
		}

		/// <summary>
		/// Appelant du canal unique
		/// </summary>
		public override SingleChannelCaller InnerInterface
		{
			get { return _caller; }
		}

		/// <inheritdoc />
		protected override string ServiceName
		{
			get { return _caller.ContractName; }
		}

		/// <inheritdoc />
		protected override Uri Address
		{
			get { return _caller.Address; }
		}

		/// <summary>
		/// Appelle une opération d'un contrat par le canal unique ; les paramètres de sortie reçoivent la valeur renvoyée par le service
		/// </summary>
		/// <param name="contractType">Interface du contrat</param>
		/// <param name="methodName">Nom de l'opération</param>
		/// <param name="parameters">Paramètres, dans l'ordre de la signature</param>
		/// <returns>Valeur de retour de l'opération, null pour une opération sans retour</returns>
		public object CallMethod(Type contractType, string methodName, params SingleChannelCallParameter[] parameters)
		{
			return _caller.Call(contractType, methodName, parameters ?? new SingleChannelCallParameter[0]);
		}

		/// <inheritdoc />
		protected override void ResetChannel()
		{
			_caller.ResetChannel();
		}

		/// <summary>
		/// Ferme proprement le canal unique ; le suivant est ouvert au prochain appel
		/// </summary>
		protected override void CloseChannel()
		{
			_caller.Dispose();
		}
	}
}
