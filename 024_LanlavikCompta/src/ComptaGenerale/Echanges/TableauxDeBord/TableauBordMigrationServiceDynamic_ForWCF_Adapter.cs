/*
 * Implements ITableauBordMigrationService by delegating to the base class's InnerInterface, with
 * the base parameterized by the ITableauBordMigrationServiceDynamic_ForWCF contract. The endpoint
 * configuration name and the WCF configuration file are handed to ServiceProxyBase at
 * construction. The call is wrapped in the same BeforeCall, retry loop and AfterCall sequence as
 * the proxies.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
	/// <summary>
	/// Service army implementation for WCF data service provider
	/// </summary>
	public class TableauBordMigrationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord.ITableauBordMigrationServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord.ITableauBordMigrationService
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public TableauBordMigrationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
	/// <summary>
	/// Proxy of operation TraiterMigrationTableauBord
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> TraiterMigrationTableauBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.CriteresMigrationTableauBord criteresMigration) {
		// The operation name given to the hooks is the same one given to AfterCall in the finally
		// block.
		this.BeforeCall("TraiterMigrationTableauBord");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// The criteria object passes through unchanged, and the BusinessResult from the inner
		// contract is returned as is.
		return this.InnerInterface.TraiterMigrationTableauBord(criteresMigration);
				}
				catch (Exception ex)
				{
					// Example: a failure with retryCount 0 that OnExceptionCall accepts leads to a
					// second call with retryCount 1. A refusal rethrows the exception with its
					// original stack.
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
			// Runs once per call, not once per attempt.
			this.AfterCall("TraiterMigrationTableauBord");
		}
	}
}
}
