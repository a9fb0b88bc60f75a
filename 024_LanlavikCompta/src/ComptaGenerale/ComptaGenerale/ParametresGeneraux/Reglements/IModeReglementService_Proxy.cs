/*
 * Exposes the IModeReglementService lookups as a client proxy over SingleChannelProxyBase. Each
 * argument is wrapped with its declared type in a SingleChannelCallParameter and sent through
 * CallMethod under the contract type and operation name. Both methods share a frame of BeforeCall,
 * a retry loop governed by OnExceptionCall and an attempt counter, and AfterCall in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using IModeReglementService = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.IModeReglementService;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
	/// <summary>
	/// SingleChannel client proxy for service: IModeReglementService
	/// </summary>
	public class IModeReglementService_Proxy : SingleChannelProxyBase, IModeReglementService
	{
		/// <summary>
		/// SingleChannel client proxy constructor
		/// </summary>
		/// <param name="caller">method caller to use for service call operations</param>
		/// <param name="serviceProvider">(Service caller provider strategy, useful for call statistics for example) </param>
		/// <param name="clientContext">(Client context of service call operations</param>
		public IModeReglementService_Proxy(
			SingleChannelCaller caller, 
			ServiceProvider serviceProvider, 
			ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		/// <summary>
		/// Loads the list for one dossier. A failure to cast CallMethod's result to
		/// BusinessResult&lt;List&lt;ModeReglementCO&gt;&gt; is caught and offered for retry like
		/// any call failure.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(System.Guid dossierId)
		{
			BeforeCall("ChargerListeModeReglement");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierId__1 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<List<ModeReglementCO>>)CallMethod(typeof(IModeReglementService), "ChargerListeModeReglement", 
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
						// Both identifiers are Guids and are passed in the order dossierId then
						// modeReglementId; because they share a type, swapping them would still
						// compile.
						SingleChannelCallParameter dossierId__1 = 
							new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter modeReglementId__2 = 
							new SingleChannelCallParameter(modeReglementId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult<ModeReglementCO>)CallMethod(typeof(IModeReglementService), "ChargerModeReglementParId", 
							dossierId__1, modeReglementId__2);
					}
					catch (Exception exception)
					{
						// A true answer retries with the counter raised by one, so a second
						// failure is reported as 1.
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
				// Runs once per call, whatever the number of attempts.
				AfterCall("ChargerModeReglementParId");
			}
		}

	}
}
