/*
 * Forwards the single ITableauBordMigrationService operation to SingleChannelProxyBase.CallMethod.
 * The migration criteria travel as one SingleChannelCallParameter, and a BusinessResult wrapping a
 * TreatmentReport comes back. The call is framed by BeforeCall and AfterCall, with OnExceptionCall
 * deciding on retries.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
	using System;
	using System.Diagnostics;
	using System.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.ComponentModel;
	using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
	
    /// <summary>
	/// Proxy class of service TableauBordMigrationService
	/// </summary>
	public class ITableauBordMigrationService_Proxy : SingleChannelProxyBase, ITableauBordMigrationService
	{
	/// <summary>
	/// Passes the caller, service provider and client context straight to SingleChannelProxyBase.
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public ITableauBordMigrationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
	
	/// <summary>
	/// Operation TraiterMigrationTableauBord proxy
	/// </summary>
	[DebuggerStepThroughAttribute()]
	public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> TraiterMigrationTableauBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.CriteresMigrationTableauBord criteresMigration) {
		// Runs once before any attempt. Because it sits outside the try, a failure here skips
		// AfterCall.
		this.BeforeCall("TraiterMigrationTableauBord");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Creating call parameters
		SingleChannelCallParameter criteresMigrationParameter = new SingleChannelCallParameter(criteresMigration, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.CriteresMigrationTableauBord), SingleChannelCallParameterModifier.None);
		
				// The cast is inside the try, so an unexpected result type is treated like any
				// other call failure.
				return (Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>)this.CallMethod(typeof(ITableauBordMigrationService), "TraiterMigrationTableauBord", criteresMigrationParameter);
				}
				catch (Exception ex)
				{
					// Receives 0 on the first failure. A true result increments the count and
					// loops back to rebuild the parameter and call again.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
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
			// Runs once, after the success or the final rethrow.
			this.AfterCall("TraiterMigrationTableauBord");
		}
	}
	}
}
