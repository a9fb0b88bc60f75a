/*
 * Client-side proxy for the one-way ElreNex service: each method packs its arguments into
 * SingleChannelCallParameter objects and passes them, with the interface type and the operation
 * name, to the base class's CallMethod. Calls are bracketed by BeforeCall and AfterCall, and
 * exceptions go to OnExceptionCall, which either allows another attempt or lets the exception
 * propagate.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
	/// <summary>
	/// Interface du proxy du service client IElreNexOneWayService
	/// </summary>
	public class IElreNexOneWayService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IElreNexOneWayService
	{
		/// <summary>
		/// Constructeur interne pour le proxy.
		/// </summary>
		/// <param name="caller">Le caller client d'appel des services</param>
		/// <param name="serviceProvider">Le provider du service</param>
		/// <param name="clientContext">Le context pour le service</param>
		public IElreNexOneWayService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
			// Ne rien faire
		}

		/// <summary>
		/// Envoyer le paramétrage d'ElreNex Dossier.
		/// </summary>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="oneWayProcessId">OneWayProcessId</param>
		/// <param name="elreNexPublicationParam">ElreNexPublicationParam</param>
		public virtual void EnvoyerParametrageDossierVersElreNex(int domaineId, System.Guid oneWayProcessId, ElreNexPublicationParam elreNexPublicationParam)
		{
			base.BeforeCall("EnvoyerParametrageDossierVersElreNex");
			try
			{
				int nbRetry = 0;
				// nbRetry starts at 0 and is passed to OnExceptionCall on each failure, so the
				// first failure reports 0, the second 1, and so on.
				while(true)
				{
					try
					{
						// The parameters are built inside the try, so each attempt gets freshly
						// built wrappers around the same three arguments, in signature order, each
						// tagged with its declared type rather than its runtime type and with no
						// modifier.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(oneWayProcessId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(elreNexPublicationParam, typeof(ElreNexPublicationParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Any value CallMethod returns is discarded because the operation returns
						// nothing to the caller.
						this.CallMethod(typeof(IElreNexOneWayService), "EnvoyerParametrageDossierVersElreNex", parameter1, parameter2, parameter3);
						break;
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace once OnExceptionCall refuses a retry.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per call in finally, after the last attempt, whether it succeeded or
				// the exception escaped.
				base.AfterCall("EnvoyerParametrageDossierVersElreNex");
			}
		}

		/// <summary>
		/// Envoyer le paramétrage d'ElreNex Etalon.
		/// </summary>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="oneWayProcessId">OneWayProcessId</param>
		/// <param name="elreNexPublicationParam">ElreNexPublicationParam</param>
		public virtual void EnvoyerParametrageEtalonVersElreNex(int domaineId, System.Guid oneWayProcessId, ElreNexPublicationParam elreNexPublicationParam)
		{
			base.BeforeCall("EnvoyerParametrageEtalonVersElreNex");
			try
			{
				int nbRetry = 0;
				while(true)
				{
					try
					{
						// Same packing as the Dossier method; only the operation name passed to
						// CallMethod differs.
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(oneWayProcessId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(elreNexPublicationParam, typeof(ElreNexPublicationParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						this.CallMethod(typeof(IElreNexOneWayService), "EnvoyerParametrageEtalonVersElreNex", parameter1, parameter2, parameter3);
						break;
					}
					catch(System.Exception exception)
					{
						if (base.OnExceptionCall(exception, nbRetry) == true)
						{
							nbRetry++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				base.AfterCall("EnvoyerParametrageEtalonVersElreNex");
			}
		}
	}
}
