/*
 * Holds two client adapters for the ElreNex entry-writing integration. One triggers a refresh, and
 * the other asks the remote side to integrate a DEX file for a dossier. Each forwards to
 * InnerInterface through the shared pattern: BeforeCall, then a retry loop steered by
 * OnExceptionCall, then AfterCall in a finally block. Because AfterCall sits in the finally block,
 * it runs even when the last attempt's exception escapes.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;


using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;



using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;



namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
	///<Summary>
	///	Gestion du service Elrenex
	///</Summary>
	public class ElreNexManagerServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IElreNexManagerServiceDynamic_ForWCF>, IElreNexManagerService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public ElreNexManagerServiceDynamic_ForWCF_Adapter ( String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider )
			: base ( endpointConfigurationName, wcfFileConfig, context, serviceProvider )
		{
		}

		/// <summary>
		/// Passes the download flag and the authentication result straight through. The void call
		/// leaves the loop by the return after it, and a failed attempt is retried only while
		/// OnExceptionCall answers true.
		/// </summary>
		public virtual void Actualiser(System.Boolean estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult)
		{
			this.BeforeCall ( "Actualiser" );

			try
			{
				Int32 tryCount= 0;
				while ( true )
				{
					try
					{
						this.InnerInterface.Actualiser(estDownloadEnable, authenticateResult);
						return;
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall( exception, tryCount ) == true)
						{
 	   					tryCount++;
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
				this.AfterCall ( "Actualiser" );
			}
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
	///<Summary>
	///	Service d'intégration d'écritures sous forme de fichier DEX. Reçoit la commande d'intégration d'un fichier DEX (Données d'EXchange)  dans MCompta.
	///</Summary>
	public class ElreNexIntegrationDEXServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IElreNexIntegrationDEXServiceDynamic_ForWCF>, IElreNexIntegrationDEXService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public ElreNexIntegrationDEXServiceDynamic_ForWCF_Adapter ( String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider )
			: base ( endpointConfigurationName, wcfFileConfig, context, serviceProvider )
		{
		}

		/// <summary>
		/// Returns the remote BusinessResult as received, without inspecting or wrapping it. A
		/// retry sends the same transaction id, dossier and file path again.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<ElreNexRetourIntegrationDEX> IntegrerFichierDEX(System.Guid idTraitementTransaction, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, System.String cheminFichierDex)
		{
			this.BeforeCall ( "IntegrerFichierDEX" );

			try
			{
				Int32 tryCount= 0;
				while ( true )
				{
					try
					{
						return this.InnerInterface.IntegrerFichierDEX(idTraitementTransaction, dossier, cheminFichierDex);
					}
					catch (Exception exception)
					{
						// tryCount counts the failures before this one, so on the third failure
						// OnExceptionCall is given 2.
						if (this.OnExceptionCall( exception, tryCount ) == true)
						{
 	   					tryCount++;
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
				this.AfterCall ( "IntegrerFichierDEX" );
			}
		}
	}
}
