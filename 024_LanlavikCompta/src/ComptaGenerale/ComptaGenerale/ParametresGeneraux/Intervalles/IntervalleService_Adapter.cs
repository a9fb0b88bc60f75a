/*
 * Serves IIntervalleServiceDynamic_ForWCF on the hosting side by forwarding each operation to the
 * IIntervalleService that StandardServiceStubBase holds as InnerInterface. It mirrors the client
 * adapter, which implements IIntervalleService over the same contract. Each method wraps the
 * forwarded call in BeforeCall, a retry loop driven by OnExceptionCall and the attempt count, and
 * AfterCall in a finally block. The implementation's results and exceptions therefore pass back
 * unchanged unless a retry is granted.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using IIntervalleService = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IIntervalleService;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
	/// <summary>
	/// Stub WCF pour le service de référence : IIntervalleService. Ce Service hébergé est à ajouter à la liste des services de l'application
	/// </summary>
	public class IntervalleService_Adapter : StandardServiceStubBase<IIntervalleService>, IIntervalleServiceDynamic_ForWCF
	{

		/// <summary>
		/// Returns the implementation's result as is. Retries decided here are separate from any
		/// retries made by the client-side frame.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<IntervalleCompte>> ChargerListeIntervCptDossier(System.Guid dossierId)
		{
			BeforeCall("ChargerListeIntervCptDossier");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						// Evaluated anew on every pass through the loop.
						return InnerInterface.ChargerListeIntervCptDossier(dossierId);
					}
					catch (Exception exception)
					{
						// Receives the attempt count: 0 for the first failure, 1 after one retry.
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						// Without a retry, the implementation's exception leaves the stub
						// unchanged.
						throw;
					}
				}
			}
			finally
			{
				// Runs even when the loop ends in a rethrow, so each BeforeCall name is matched by
				// the same AfterCall name.
				AfterCall("ChargerListeIntervCptDossier");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<List<IntervalleCompte>> ChargerListeIntervCptEtalon(System.Guid dossierId)
		{
			BeforeCall("ChargerListeIntervCptEtalon");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListeIntervCptEtalon(dossierId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeIntervCptEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<IntervalleCompte> ChargerIntervalleCompteParCode(System.Guid dossierId, System.Int16 code)
		{
			BeforeCall("ChargerIntervalleCompteParCode");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerIntervalleCompteParCode(dossierId, code);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerIntervalleCompteParCode");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<List<IntervalleCompte>> ChargerListeIntervalleCompteParListeCode(System.Nullable<int> domaineId, System.Guid dossierId, List<System.Int16> listeCode)
		{
			BeforeCall("ChargerListeIntervalleCompteParListeCode");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListeIntervalleCompteParListeCode(domaineId, dossierId, listeCode);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeIntervalleCompteParListeCode");
			}
		}

		/// <summary>
		/// The received entity is handed to the implementation, and a retry passes the same
		/// instance again.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierIntervalleCompte(IntervalleCompte intervallesCompte)
		{
			BeforeCall("ModifierIntervalleCompte");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ModifierIntervalleCompte(intervallesCompte);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierIntervalleCompte");
			}
		}

		/// <summary>
		/// A retry repeats the delete on the implementation with the same dossierId and code.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EffacerIntervalleCompte(System.Guid dossierId, System.Int16 code)
		{
			BeforeCall("EffacerIntervalleCompte");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EffacerIntervalleCompte(dossierId, code);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EffacerIntervalleCompte");
			}
		}


	}
}
