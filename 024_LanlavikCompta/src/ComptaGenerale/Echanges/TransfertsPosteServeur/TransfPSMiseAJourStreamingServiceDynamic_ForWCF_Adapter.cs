using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using Lanlavik.Data.Parameters.Criteria;
using Lanlavik.ComponentModel;
using Lanlavik.Data.Metadata;
using Lanlavik.Data.Querying;
using Lanlavik.Data;
using Lanlavik.Data.Parameters;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Lanlavik.Data.Persistence.Replication;
using Lanlavik.Data.Persistence;
using Lanlavik.Data.Persistence.Querying;
using Lanlavik.Data.Treatment.Event;
using Lanlavik.Data.Parameters.Encoding;
using Lanlavik.Security;
using Lanlavik.Data.Treatment.Event.Listeners.AssemblyResolutions;
using Lanlavik.Data.Persistence.Service;
using Lanlavik.Data.Persistence.Entity.Services;
using Lanlavik.Data.Persistence.Entity.TransactionModel;
using Lanlavik.Data.Persistence.Entity;
using Lanlavik.Data.Treatment.Event.Listeners.Activation;
using Lanlavik.Progiciel.Data.Treatment.EventListeners;
using Lanlavik.Data.Persistence.Replication.Treatment;
using Lanlavik.Data.Treatment.EventListeners.ExecuteProcedure;
using Lanlavik.Data.Querying.TableauxDeBord;
using Lanlavik.Data.Persistence.Asynchronous.Treatment;
using Lanlavik.Data.Parameters.ExternalParameters;
using Lanlavik.Runtime;
using Lanlavik.Data.Persistence.Query;
using Lanlavik.Data.Persistence.Querying.Treatment;
using Lanlavik.Data.Persistence.Database;
using Lanlavik.Data.Verification;
using Lanlavik.Data.Querying.Treatment;
using Lanlavik.Data.Querying.Quality;
using Lanlavik.Data.Querying.Treatment.Operators;
using Lanlavik.Data.Desktop;
using Lanlavik.Data.Persistence.Bulk.Treatment;
using Lanlavik.Data.Udp;
using Lanlavik.Data.Persistence.Database.SQLProvider;
using Lanlavik.Data.Persistence.Database.SQLProvider.Firebird;
using Lanlavik.Data.Persistence.Database.SQLProvider.Oracle;
using Lanlavik.Data.Constants.WorkflowEventListenerKeywords;
using Lanlavik.Data.Persistence.Syntax;
using Lanlavik.Data.Querying.Treatment.Custom;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
	/// <summary>
	/// Service army implementation for WCF data service provider
	/// </summary>
	public class TransfPSMiseAJourStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSMiseAJourStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ITransfPSMiseAJourStreamingService
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public TransfPSMiseAJourStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
	/// <summary>
	/// Proxy of operation ReceptionMiseAJour
	/// </summary>
	public virtual Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RetourReceptionMiseAJourStream ReceptionMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ParametresReceptionMiseAJourStream paramReceptMiseAJour) {
		// This adapter exposes ITransfPSMiseAJourStreamingService over the
		// ITransfPSMiseAJourStreamingServiceDynamic_ForWCF channel held as InnerInterface. Every
		// operation is bracketed once by BeforeCall and AfterCall, and OnExceptionCall alone
		// decides whether a failure is retried.
		this.BeforeCall("ReceptionMiseAJour");
		// Retries already made; the first failure reaches OnExceptionCall as 0, the next as 1.
		int retryCount = 0;
		try
		{
			while (true)
			{
				try
				{
		// A retry passes the same parameter object again.
		return this.InnerInterface.ReceptionMiseAJour(paramReceptMiseAJour);
				}
				catch (Exception ex)
				{
					// True starts another attempt and the caught exception goes no further.
					if (this.OnExceptionCall(ex, retryCount))
					{
						retryCount++;
					}
					else
					{
						// Rethrows the last failure with its original stack trace.
						throw;
					}
				}
			}
		}
		finally
		{
			// Runs on success and on the final rethrow alike.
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
		// A retry sends the same storage request again. If the failed attempt had already been
		// received, the server is asked to store the update twice.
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
		// A retry resends the same parameters. If the first attempt got through before failing,
		// the update is sent twice.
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
		// Unlike the other operations, this one returns nothing, so the loop must be left by an
		// explicit return.
		this.BeforeCall("SupprimerPhysiquementMiseAJour");
		try
		{
			// Declared inside the try, unlike the other operations; the retry behaviour is the
			// same.
			int retryCount = 0;
			while (true)
			{
				try
				{
		// A retry asks again for the same file to be deleted. If the first attempt had already
		// removed it, the second runs against a file that is gone.
		this.InnerInterface.SupprimerPhysiquementMiseAJour(idMiseAJour, nomFichierMiseAJour, cheminRelatif);
		// Without this return the loop would call the deletion again after a success.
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
			// Runs once whether the deletion succeeds or the last failure is rethrown.
			this.AfterCall("SupprimerPhysiquementMiseAJour");
		}
	}
}
}
