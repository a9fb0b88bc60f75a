/*
 * Exposes the IIntervalleService operations as a client proxy over SingleChannelProxyBase. Each
 * method wraps its arguments in SingleChannelCallParameter objects, each holding the value, its
 * declared type and a None modifier, and passes them with the contract type and the operation name
 * to CallMethod. It then casts the returned object to the interface's result type. Every method
 * shares one frame: BeforeCall with the operation name, a retry loop that asks OnExceptionCall
 * whether to try again, and AfterCall in a finally block, so AfterCall runs once per call however
 * many attempts ran.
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
	/// SingleChannel client proxy for service: IIntervalleService
	/// </summary>
	public class IIntervalleService_Proxy : SingleChannelProxyBase, IIntervalleService
	{
		/// <summary>
		/// SingleChannel client proxy constructor
		/// </summary>
		/// <param name="caller">method caller to use for service call operations</param>
		/// <param name="serviceProvider">(Service caller provider strategy, useful for call statistics for example) </param>
		/// <param name="clientContext">(Client context of service call operations</param>
		public IIntervalleService_Proxy(
			SingleChannelCaller caller, 
			ServiceProvider serviceProvider, 
			ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>
		/// Loads the interval list for one dossier through a remote call; the other five methods
		/// repeat this wrapping with different arguments and result casts.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<IntervalleCompte>> ChargerListeIntervCptDossier(System.Guid dossierId)
		{
			// BeforeCall sits outside both the try and the retry loop, so it runs once per call
			// and is not repeated by retries.
			BeforeCall("ChargerListeIntervCptDossier");
			try
			{
				// Counts the failures already retried: the first failure is reported to
				// OnExceptionCall as 0, the second as 1, and so on.
				int attemptsCounter = 0;
				// The loop has no exit of its own and ends only by returning or rethrowing, so it
				// stops only once OnExceptionCall returns false or a call succeeds.
				while (true)
				{
					try
					{
						// The parameter is rebuilt on every attempt because it sits inside the
						// inner try; the explicit typeof keeps the declared type beside the value.
						SingleChannelCallParameter dossierId__1 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// The compiler does not check the operation name string, so it must stay
						// equal to the interface method name. A failed cast here is also caught
						// below and goes through OnExceptionCall like a call failure.
						return (Lanlavik.Data.BusinessResult<List<IntervalleCompte>>)CallMethod(typeof(IIntervalleService), "ChargerListeIntervCptDossier", 
							dossierId__1);
					}
					catch (Exception exception)
					{
						// Example: if OnExceptionCall returns true for 0 and false for 1, the
						// remote call is made twice and the second exception is rethrown.
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						// A bare throw rethrows the caught exception with its original stack
						// trace, and the finally block still runs AfterCall.
						throw;
					}
				}
			}
			finally
			{
				// Runs on success and on rethrow, but not if BeforeCall itself throws, because
				// BeforeCall runs before the try.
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
						SingleChannelCallParameter dossierId__1 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<List<IntervalleCompte>>)CallMethod(typeof(IIntervalleService), "ChargerListeIntervCptEtalon", 
							dossierId__1);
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
						// The parameters are built and passed to CallMethod in signature order,
						// dossierId then code.
						SingleChannelCallParameter dossierId__1 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter code__2 = 
							new SingleChannelCallParameter(code, typeof(System.Int16), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<IntervalleCompte>)CallMethod(typeof(IIntervalleService), "ChargerIntervalleCompteParCode", 
							dossierId__1, 
							code__2);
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
						// domaineId is passed with typeof(Nullable<int>) so that a null value
						// still carries its declared type; listeCode is passed as the caller's
						// list reference, with no null or empty check here.
						SingleChannelCallParameter domaineId__1 = 
							new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierId__2 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter listeCode__3 = 
							new SingleChannelCallParameter(listeCode, typeof(List<System.Int16>), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<List<IntervalleCompte>>)CallMethod(typeof(IIntervalleService), "ChargerListeIntervalleCompteParListeCode", 
							domaineId__1, 
							dossierId__2, 
							listeCode__3);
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
						// Each retry sends the same intervallesCompte instance the caller passed
						// in.
						SingleChannelCallParameter intervallesCompte__1 = 
							new SingleChannelCallParameter(intervallesCompte, typeof(IntervalleCompte), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IIntervalleService), "ModifierIntervalleCompte", 
							intervallesCompte__1);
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
		/// Deletes by dossier and Int16 code within the same retry frame, so a retried attempt
		/// sends the delete request again.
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
						SingleChannelCallParameter dossierId__1 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter code__2 = 
							new SingleChannelCallParameter(code, typeof(System.Int16), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IIntervalleService), "EffacerIntervalleCompte", 
							dossierId__1, 
							code__2);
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
