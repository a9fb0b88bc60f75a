/*
 * Adapts the one-way ElreNex publishing service onto its remote contract, using the same retry
 * loop as the other proxies. Both methods return nothing, so the explicit return after the remote
 * call is what leaves the loop on success.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
	///<Summary>
	///	Servce proxy adapter
	///</Summary>
	public class ElreNexOneWayServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IElreNexOneWayServiceDynamic_ForWCF>, IElreNexOneWayService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public ElreNexOneWayServiceDynamic_ForWCF_Adapter ( String endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider )
			: base ( endpointConfigurationName, wcfFileConfig, context, serviceProvider )
		{
		}

		public virtual void EnvoyerParametrageDossierVersElreNex(System.Int32 domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam)
		{
			this.BeforeCall ( "EnvoyerParametrageDossierVersElreNex" );

			try
			{
				Int32 tryCount= 0;
				while ( true )
				{
					try
					{
						// The same arguments are forwarded on each attempt, so a retry resends the
						// same domaineId, oneWayProcessId and publication settings.
						this.InnerInterface.EnvoyerParametrageDossierVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
						return;
					}
					catch (Exception exception)
					{
						// A true result means retry, with tryCount raised by one. False ends the
						// loop by rethrowing.
						if (this.OnExceptionCall( exception, tryCount ) == true)
						{
 	   					tryCount++;
						}
						else
						{
							// A bare throw keeps the original exception and its stack trace for
							// the caller.
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall ( "EnvoyerParametrageDossierVersElreNex" );
			}
		}
		/// <summary>
		/// Follows the same sequence as the dossier variant. Only the remote operation and the name
		/// given to BeforeCall and AfterCall differ.
		/// </summary>
		public virtual void EnvoyerParametrageEtalonVersElreNex(System.Int32 domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexPublicationParam elreNexPublicationParam)
		{
			this.BeforeCall ( "EnvoyerParametrageEtalonVersElreNex" );

			try
			{
				Int32 tryCount= 0;
				while ( true )
				{
					try
					{
						this.InnerInterface.EnvoyerParametrageEtalonVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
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
				this.AfterCall ( "EnvoyerParametrageEtalonVersElreNex" );
			}
		}
	}
}
