/*
 * Forwards ObtenirAccesExterneChiffre to the proxy's inner WCF interface, bracketing it with
 * BeforeCall and AfterCall and retrying while OnExceptionCall accepts the exception.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
	/// <summary>
	/// PlateformeIntermediationTransPSServiceDynamic_ForWCF_Adapter.
	/// </summary>
	public class PlateformeIntermediationTransPSServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPlateformeIntermediationTransPSServiceDynamic_ForWCF>, IPlateformeIntermediationTransPSService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Hands all four arguments straight to ServiceProxyBase; no other state is set here.
		/// </summary>
		public PlateformeIntermediationTransPSServiceDynamic_ForWCF_Adapter(string endpointConfigurationName,
			string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			:base(endpointConfigurationName, wcfFileConfig, context,serviceProvider)
		{
		}
        
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffre()
		{
			this.BeforeCall("ObtenirAccesExterneChiffre");
			// Counts failed attempts: the first failure reaches OnExceptionCall with 0, the second
			// with 1.
			int i = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> returnServiceResult = this.InnerInterface.ObtenirAccesExterneChiffre();
						return returnServiceResult;
					}
					catch (System.Exception ex)
					{
						// True repeats the call, so two failures then a success make three inner
						// calls.
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}
						// Without a retry the original exception is rethrown, keeping its stack
						// trace.
						throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, not once per attempt, whether it returned or threw.
				this.AfterCall("ObtenirAccesExterneChiffre");
			}
		}
	}
}
