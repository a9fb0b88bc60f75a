/*
 * Implements IIntervalleService on the client side by forwarding each operation to InnerInterface
 * from ServiceProxyBase, whose generic argument is the IIntervalleServiceDynamic_ForWCF contract.
 * It packs no arguments and adds only the shared call frame. Each method calls BeforeCall with its
 * operation name and retries the forwarded call while OnExceptionCall returns true for the current
 * attempt count. Otherwise it rethrows, and it calls AfterCall in a finally block. The constructor
 * only hands the endpoint name, configuration path, client context and service provider to the
 * base.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
	/// <summary>
	/// WCF client proxy for service: IIntervalleService, with contract type: IIntervalleServiceDynamic_ForWCF
	/// </summary>
	public class IntervalleServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IIntervalleServiceDynamic_ForWCF>, IIntervalleService
	{
		/// <summary>
		/// WCF client proxy constructor
		/// </summary>
		/// <param name="endpointConfigurationName">Optional end point configuration name to use from app.config</param>
		/// <param name="wcfFileConfig">
		/// If specified, proxy use the specified config file path to configure itself, of the root data folder path
		/// to configure itself in wcf instance.config file
		/// </param>
		/// <param name="context">Client context to use for service invoke request parameters</param>
		/// <param name="serviceProvider">If specified, proxy call will use the specified callerFactory to call the service</param>
		public IntervalleServiceDynamic_ForWCF_Adapter(
			String endpointConfigurationName, 
			String wcfFileConfig, 
			ClientContextBase context, 
			ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Arguments and result pass through unchanged, so unlike the single-channel proxy no cast
		/// is needed.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<IntervalleCompte>> ChargerListeIntervCptDossier(System.Guid dossierId)
		{
			BeforeCall("ChargerListeIntervCptDossier");
			try
			{
				// Starts at 0 and grows by one per retried failure; OnExceptionCall uses this
				// value to decide whether to try again.
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						// InnerInterface is read again on every attempt, so a retry uses whatever
						// the base returns at that moment.
						return InnerInterface.ChargerListeIntervCptDossier(dossierId);
					}
					catch (Exception exception)
					{
						// Every exception type reaches this decision, not only communication
						// errors.
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						// When no retry is granted, the original exception reaches the caller
						// unchanged.
						throw;
					}
				}
			}
			finally
			{
				// Runs once for each call that got past BeforeCall, however many attempts ran.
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
						// domaineId may be null, and listeCode is forwarded as the same list
						// reference, with no check in this layer.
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
						// A retried attempt sends the delete again with the same dossierId and
						// code.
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
