/*
 * Forwards the two domain operations to the remote contract reached through InnerInterface, each
 * wrapped in the same retry loop. A call is bracketed by BeforeCall and AfterCall under its own
 * method name. When the remote call throws, OnExceptionCall receives the exception and the number
 * of retries made so far, and its answer decides whether the loop tries again.
 */
using System;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
	///<Summary>
	///	Servce proxy adapter
	///</Summary>
	public class DomaineServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDomaineServiceDynamic_ForWCF>, IDomaineService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DomaineServiceDynamic_ForWCF_Adapter ( String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider )
			: base ( endpointConfigurationName, wcfFileConfig, context, serviceProvider )
		{
		}

		public virtual Lanlavik.Data.BusinessResult CreerDomaine(InfosDomaine infosDomaine, System.Guid rapportId)
		{
			this.BeforeCall ( "CreerDomaine" );

			try
			{
				// Counts retries for this call only. It is 0 at the first failure, so
				// OnExceptionCall sees 0, then 1, and so on.
				Int32 tryCount= 0;
				while ( true )
				{
					try
					{
						return this.InnerInterface.CreerDomaine(infosDomaine, rapportId);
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
				// Runs once per public call, after a success or after the final rethrow, not once
				// per attempt.
				this.AfterCall ( "CreerDomaine" );
			}
		}
		public virtual Lanlavik.Data.BusinessResult<InfosDomaine> ObtenirInfosDomaine()
		{
			this.BeforeCall ( "ObtenirInfosDomaine" );

			try
			{
				Int32 tryCount= 0;
				while ( true )
				{
					try
					{
						return this.InnerInterface.ObtenirInfosDomaine();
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
				this.AfterCall ( "ObtenirInfosDomaine" );
			}
		}
	}
}
