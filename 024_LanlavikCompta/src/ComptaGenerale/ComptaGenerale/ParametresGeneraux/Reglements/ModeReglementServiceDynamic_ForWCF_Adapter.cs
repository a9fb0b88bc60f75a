using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
	/// <summary>
	/// WCF client proxy for service: IModeReglementService, with contract type: IModeReglementServiceDynamic_ForWCF
	/// </summary>
	public class ModeReglementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IModeReglementServiceDynamic_ForWCF>, IModeReglementService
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
		public ModeReglementServiceDynamic_ForWCF_Adapter(
			String endpointConfigurationName, 
			String wcfFileConfig, 
			ClientContextBase context, 
			ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Forwards to the WCF channel for one client file. BeforeCall runs once per invocation,
		/// not once per attempt. AfterCall runs in the finally block, whether the call returns or
		/// the last attempt rethrows.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(System.Guid dossierId)
		{
			BeforeCall("ChargerListeModeReglement");
			try
			{
				// Counts the failed attempts so far, starting at 0 on the first failure.
				// OnExceptionCall uses it to decide whether to try again.
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListeModeReglement(dossierId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						// A bare throw keeps the original stack trace once OnExceptionCall
						// declines a retry.
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeModeReglement");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<ModeReglementCO> ChargerModeReglementParId(System.Guid dossierId, System.Guid modeReglementId)
		{
			BeforeCall("ChargerModeReglementParId");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerModeReglementParId(dossierId, modeReglementId);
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
				AfterCall("ChargerModeReglementParId");
			}
		}


	}
}
