/*
 * Three wrappers around the participation-saving operation.
 * ParticipationServiceDynamic_ForWCF_Adapter is built from an endpoint and a WCF configuration
 * name and presents IParticipationService by forwarding to its inner _ForWCF interface.
 * ParticipationService_Adapter does the reverse, presenting the _ForWCF contract over an
 * IParticipationService instance. IParticipationService_Proxy sends the call over a single
 * channel, wrapping each argument with its declared type. All three share one call shape:
 * BeforeCall, a retry loop decided by OnExceptionCall, and AfterCall in a finally block.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	public class ParticipationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParticipationServiceDynamic_ForWCF>, IParticipationService, IServiceBase
	{
		public ParticipationServiceDynamic_ForWCF_Adapter(
			string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
			base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		#region IParticipationService Members

		/// <summary>
		/// Passes all five arguments unchanged to the inner interface and returns its result as
		/// received.
		/// </summary>
		public virtual BusinessResult EnregistrerParticipations(Guid dossierId, Guid? exerciceId, Guid entrepriseId, List<Participation> listeParticipationAjouteModifie, List<Participation> listeParticipationsSupprimes)
		{
			const string MethodName = "EnregistrerParticipations";
			BeforeCall(MethodName);
			// OnExceptionCall receives the number of failures already retried, 0 on the first
			// failure. A true answer repeats the whole call with the same argument objects.
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerParticipations(dossierId, exerciceId, entrepriseId, listeParticipationAjouteModifie, listeParticipationsSupprimes);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
						}
						else
						{
							// A bare throw keeps the original exception and its stack; AfterCall
							// still runs from the finally block.
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall(MethodName);
			}
		}

		#endregion
	}

	public class ParticipationService_Adapter : StandardServiceStubBase<IParticipationService>, IParticipationServiceDynamic_ForWCF
	{
		#region IParticipationService Members

		public virtual BusinessResult EnregistrerParticipations(Guid dossierId, Guid? exerciceId, Guid entrepriseId, List<Participation> listeParticipationAjouteModifie, List<Participation> listeParticipationsSupprimes)
		{
			// The operation name is written out here and again in AfterCall rather than held in a
			// constant, so both strings have to stay equal.
			BeforeCall("EnregistrerParticipations");
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerParticipations(dossierId, exerciceId, entrepriseId, listeParticipationAjouteModifie, listeParticipationsSupprimes);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall("EnregistrerParticipations");
			}
		}

		#endregion
	}

	public class IParticipationService_Proxy : SingleChannelProxyBase, IParticipationService, IServiceBase
	{
		public IParticipationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#region IParticipationService Members

		public virtual BusinessResult EnregistrerParticipations(Guid dossierId, Guid? exerciceId, Guid entrepriseId, List<Participation> listeParticipationAjouteModifie, List<Participation> listeParticipationsSupprimes)
		{
			const string MethodName = "EnregistrerParticipations";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						var dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The type is given as Guid? explicitly because a boxed Guid? becomes
						// either a plain Guid or null, so the value alone cannot show that the
						// parameter is nullable.
						var exerciceIdParameter = new SingleChannelCallParameter(exerciceId, typeof(Guid?), SingleChannelCallParameterModifier.None);
						var entrepriseIdParameter = new SingleChannelCallParameter(entrepriseId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Each list travels as one object with its declared List<Participation>
						// type, which still holds when the list is null.
						var listeParticipationAjouteModifieParameter = new SingleChannelCallParameter(listeParticipationAjouteModifie, typeof(List<Participation>), SingleChannelCallParameterModifier.None);
						var listeParticipationsSupprimesParameter = new SingleChannelCallParameter(listeParticipationsSupprimes, typeof(List<Participation>), SingleChannelCallParameterModifier.None);
						// The cast sits inside the try, so a result of another type is handled by
						// the same retry decision as a channel failure.
						return (BusinessResult)CallMethod(typeof(IParticipationService), MethodName, dossierIdParameter, exerciceIdParameter, entrepriseIdParameter, listeParticipationAjouteModifieParameter, listeParticipationsSupprimesParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				// Runs once, after the final attempt, whether it returned or threw.
				AfterCall(MethodName);
			}
		}

		#endregion
	}
}
