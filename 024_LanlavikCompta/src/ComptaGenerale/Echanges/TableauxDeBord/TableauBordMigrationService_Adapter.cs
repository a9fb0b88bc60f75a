/*
 * Mirror image of the Dynamic_ForWCF adapter. It implements
 * ITableauBordMigrationServiceDynamic_ForWCF and delegates to an ITableauBordMigrationService
 * through StandardServiceStubBase's InnerInterface. The same BeforeCall, retry and AfterCall
 * framing applies.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;



	/// <summary>
	/// Service army implementation for WCF data service provider
	/// </summary>
	public class TableauBordMigrationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord.ITableauBordMigrationService>, Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord.ITableauBordMigrationServiceDynamic_ForWCF
	{
	
	/// <summary>
	/// Proxy of operation TraiterMigrationTableauBord
	/// </summary>
	public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> TraiterMigrationTableauBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.CriteresMigrationTableauBord criteresMigration) {
		// Runs before the loop and outside the try, so it is called once and is never retried.
		this.BeforeCall("TraiterMigrationTableauBord");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// Forwards the criteria unchanged to the service interface implementation held by the stub
		// base.
		return this.InnerInterface.TraiterMigrationTableauBord(criteresMigration);
				}
				catch (Exception ex)
				{
					// Only OnExceptionCall's answer separates another attempt from a rethrow.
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
			// Runs once, whether the call succeeds or fails.
			this.AfterCall("TraiterMigrationTableauBord");
		}
	}
}
}
