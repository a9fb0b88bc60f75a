namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.Parameters;
using Lanlavik.Data.Parameters.Criteria;
using Lanlavik.Data.Metadata;
using Lanlavik.Data.Querying;
using Lanlavik.Data.Treatment.Event;
using Lanlavik.ComponentModel;
using Lanlavik.Data.Treatment;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Data.Persistence.Replication;



	/// <summary>
	/// Service army implementation for WCF data service provider
	/// </summary>
	public class TransfPSMiseAJourStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSMiseAJourStreamingService>, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSMiseAJourStreamingServiceDynamic_ForWCF
	{
	
	/// <summary>
	/// Proxy of operation ReceptionMiseAJour
	/// </summary>
	public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStream ReceptionMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStream paramReceptMiseAJour) {
		// This stub exposes ITransfPSMiseAJourStreamingServiceDynamic_ForWCF and forwards each
		// call to an ITransfPSMiseAJourStreamingService held as InnerInterface. It applies its own
		// retries on top of any that InnerInterface makes.
		this.BeforeCall("ReceptionMiseAJour");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		return this.InnerInterface.ReceptionMiseAJour(paramReceptMiseAJour);
				}
				catch (Exception ex)
				{
					// Only a false result ends the loop, by rethrowing the last failure.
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
			this.AfterCall("ReceptionMiseAJour");
		}
	}
	
	/// <summary>
	/// Proxy of operation StockageMiseAJour
	/// </summary>
	public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourStockageMiseAJourStream StockageMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresStockageMiseAJourStream paramStockMiseAJour) {
		this.BeforeCall("StockageMiseAJour");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// A retry resends the same storage request.
		return this.InnerInterface.StockageMiseAJour(paramStockMiseAJour);
				}
				catch (Exception ex)
				{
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
			this.AfterCall("StockageMiseAJour");
		}
	}
	
	/// <summary>
	/// Proxy of operation EnvoiMiseAJour
	/// </summary>
	public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourEnvoiMiseAJourStreaming EnvoiMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresEnvoiMiseAJourStreaming parametresEnvoiMiseAJour) {
		this.BeforeCall("EnvoiMiseAJour");
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// A retry resends the same update.
		return this.InnerInterface.EnvoiMiseAJour(parametresEnvoiMiseAJour);
				}
				catch (Exception ex)
				{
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
			this.AfterCall("EnvoiMiseAJour");
		}
	}
	
	/// <summary>
	/// Proxy of operation SupprimerPhysiquementMiseAJour
	/// </summary>
	public virtual void SupprimerPhysiquementMiseAJour(string idMiseAJour, string nomFichierMiseAJour, string cheminRelatif) {
		// Returns nothing, so a successful attempt leaves the loop through the explicit return
		// below.
		this.BeforeCall("SupprimerPhysiquementMiseAJour");
		try
		{
			int retryCount = 0;
			while (true)
			{
				try
				{
		// A retry repeats the deletion request for the same identifier, file name and relative
		// path.
		this.InnerInterface.SupprimerPhysiquementMiseAJour(idMiseAJour, nomFichierMiseAJour, cheminRelatif);
		// Without this return a successful deletion would be attempted again.
		return;
				}
				catch (Exception ex)
				{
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
			// Runs once, after success or after the final rethrow.
			this.AfterCall("SupprimerPhysiquementMiseAJour");
		}
	}
	}
}
