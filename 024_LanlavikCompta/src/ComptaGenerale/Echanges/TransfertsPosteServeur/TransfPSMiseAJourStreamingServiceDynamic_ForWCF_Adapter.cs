using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Runtime.Components;
using Lanlavik.Runtime.Workspaces.Clients;
using System;
using Lanlavik.Data.Parameters.Criteria;
using Lanlavik.ComponentModel;
using Lanlavik.Data.Metadata;
using Lanlavik.Data.Querying;
using Lanlavik.Security.Auth;
using Lanlavik.Runtime.Workspaces;
using Lanlavik.Data;
using Lanlavik.Data.Parameters;
using Lanlavik.Security.RoleBasedAccessControl;
using Lanlavik.Security.Audit;
using Lanlavik.Workflow;
using Lanlavik.Security.EnvironmentEventAuditing;
using System.ServiceModel.Channels;
using Lanlavik.Workflow.Payloads;
using System.ServiceModel;
using Lanlavik.Data.Persistence.Replication;
using Lanlavik.Data.Persistence;
using Lanlavik.Data.Persistence.Querying;
using Lanlavik.Security.RoleBasedAccessControl.Authorizations.AuthorizationForms;
using Lanlavik.Runtime.Workspaces.Servers;
using Lanlavik.Security.RoleBasedAccessControl.Authorizations;
using Lanlavik.ComponentModel.Serializers;
using Lanlavik.Runtime.Components.Serializers;
using Lanlavik.Services.Common.General;
using Lanlavik.Services.Workflow;
using Lanlavik.Workflow.Services;
using Lanlavik.Data.Treatment.Event;
using Lanlavik.Services.Common.Mail;
using Lanlavik.Security.AccountSecurity;
using Lanlavik.Security.RoleBasedAccessControl.Authorizations.AuthorizationForms.Oracle;
using Lanlavik.Runtime.Streaming;
using Lanlavik.Workflow.Durable;
using Lanlavik.Data.Parameters.Encoding;
using Lanlavik.Security;
using Lanlavik.Services.Security.EnvironmentEvent;
using Lanlavik.Data.Treatment.Event.Listeners.AssemblyResolutions;
using LANLAVIK.Diagnostics.Instrumentation;
using Lanlavik.Data.Persistence.Service;
using Lanlavik.Data.Persistence.Entity.Services;
using Lanlavik.Data.Persistence.Entity.TransactionModel;
using Lanlavik.Data.Persistence.Entity;
using Lanlavik.Data.Treatment.Event.Listeners.Activation;
using Lanlavik.Security.Certificates;
using Lanlavik.Runtime.Workspaces.Safeguard;
using Lanlavik.Services.Data;
using Lanlavik.Runtime.Workspaces.Servers.Payload;
using Lanlavik.Progiciel.Data.Treatment.EventListeners;
using Lanlavik.Runtime.Streaming.Http;
using Lanlavik.Services.Common;
using Lanlavik.Services.Common.Dispatcher;
using Lanlavik.Data.Persistence.Replication.Treatment;
using Lanlavik.Services.Common.Profile;
using Lanlavik.Security.RoleBasedAccessControl.Services;
using Lanlavik.Services.Security.Permissions;
using Lanlavik.Services.Workflow.WFServer;
using Lanlavik.Data.Treatment.EventListeners.ExecuteProcedure;
using Lanlavik.Runtime.Streaming.Properties;
using Lanlavik.Services.Security.RoleBasedAccessControl.Payloads;
using Lanlavik.Services.Security.RoleBasedAccessControl;
using Lanlavik.Services.Data.Queries.TableauxDeBord;
using Lanlavik.Data.Querying.TableauxDeBord;
using Lanlavik.Services.Common.Print;
using Lanlavik.Data.Persistence.Asynchronous.Treatment;
using Lanlavik.Services.Workflow.WFServer.Writers;
using Lanlavik.Services.Common.Print.DocumentTypes;
using Lanlavik.Services.Security.EnvironmentEvent.EnvironmentEventAuditing;
using Lanlavik.Data.Parameters.ExternalParameters;
using Lanlavik.Runtime.Streaming.RemoteRuntimeFile;
using Lanlavik.Services.Common.Systeme;
using Lanlavik.Runtime;
using Lanlavik.Data.Persistence.Query;
using Lanlavik.Data.Persistence.Querying.Treatment;
using Lanlavik.Services.Security.RoleBasedAccessControl.AuthorizationForms;
using Lanlavik.Services.Security.RoleBasedAccessControl.Query;
using Lanlavik.ComponentModel.Translation;
using Lanlavik.Runtime.ApplicationReset;
using Lanlavik.Data.Persistence.Database;
using Lanlavik.Security.SecurityTokens;
using Lanlavik.Services.Data.Queries.Base;
using Lanlavik.Data.Verification;
using Lanlavik.Data.Querying.Treatment;
using Lanlavik.Services.Data.Queries;
using Lanlavik.Data.Querying.Quality;
using Lanlavik.Services.Common.Property;
using Lanlavik.Security.RoleBasedAccessControl.Services.ODO;
using Lanlavik.Data.Querying.Treatment.Operators;
using Lanlavik.Data.Desktop;
using Lanlavik.Security.Auth.Delegates;
using Lanlavik.Services.Workflow.Services.AppVerification;
using Lanlavik.Services.Security.RoleBasedAccessControl.Services;
using Lanlavik.Runtime.Garbage;
using Lanlavik.Data.Persistence.Bulk.Treatment;
using Lanlavik.Data.Udp;
using Lanlavik.Security.RoleBasedAccessControl.Payloads;
using Lanlavik.Runtime.Durables.Tracking;
using Lanlavik.Data.Persistence.Database.SQLProvider;
using Lanlavik.Data.Persistence.Database.SQLProvider.Firebird;
using Lanlavik.Data.Persistence.Database.SQLProvider.Oracle;
using Lanlavik.Services.Workflow.WFServer.Payloads;
using Lanlavik.Services.Common.Systeme.SystemeAccessSecurity;
using Lanlavik.Data.Constants.WorkflowEventListenerKeywords;
using Lanlavik.Security.Runtime.AccountSecurity;
using Lanlavik.Security.Runtime;
using Lanlavik.Data.Persistence.Syntax;
using Lanlavik.Data.Querying.Treatment.Custom;
using Lanlavik.Security.RoleBasedAccessControl.Authorizations.AuthorizationForms.Firebird;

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
