/*
 * Exposes the settlement streaming contract in three forms that share one call pattern.
 * ReglementStreamingServiceDynamic_ForWCF_Adapter implements IReglementStreamingService over a
 * ServiceProxyBase typed on the dynamic WCF contract. ReglementStreamingService_Adapter goes the
 * other way, implementing the dynamic contract over a StandardServiceStubBase of the plain
 * contract. IReglementStreamingService_Proxy implements the plain contract by wrapping each
 * argument and dispatching it by name through SingleChannelProxyBase.CallMethod. In every method
 * BeforeCall runs first, then the call is tried in a loop that OnExceptionCall may restart, and
 * AfterCall runs once when the method leaves.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{


	#region Classe ReglementStreamingServiceDynamic_ForWCF_Adapter
	  /// <summary>
	 /// Adapter permettant de proposer a posteriori la definition dynamique des proxies des contrats en mode streaming.
	 /// </summary>
	public class ReglementStreamingServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReglementStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementStreamingService
	{						
				    
		/// <summary>
		/// Constructeur de l'adapter
		/// </summary>
		/// <param name="endpointConfigurationName">Nom de l'endpoint</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF</param>
		/// <param name="context">Contexte de l'appelant</param>
		/// <param name="serviceProvider">Service provider</param>
		public ReglementStreamingServiceDynamic_ForWCF_Adapter( global::System.String endpointConfigurationName, global::System.String wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		: base( endpointConfigurationName, wcfFileConfig , context , serviceProvider)
		{
		
		}

		/// <summary>
		/// Forwards the tier settlement load to the base's InnerInterface unchanged; filtres is
		/// passed as is, with no null check here.
		/// </summary>
		public virtual global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ResultatReglementTiers ChargerReglementTiers( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.FiltreReglementTiers filtres )
		{
			// BeforeCall sits outside the try, so if it throws, the AfterCall in the finally does
			// not run for this call.
			base.BeforeCall( "ChargerReglementTiers" );
			try
			{
				// Counts failed attempts: the first failure reports 0, the second 1, and so on.
				int nNbRetry = 0;
		
				// The loop has no exit condition of its own and ends only by returning a result or
				// rethrowing.
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerReglementTiers( filtres );
					}
					catch (System.Exception ex)
					{
						// OnExceptionCall gets the exception and the number of earlier failures.
						// True bumps the counter and loops back to issue the same call again,
						// while false rethrows. Example: fail, fail, succeed with true returned
						// twice means OnExceptionCall sees counts 0 then 1, and the third attempt
						// returns.
						if ( OnExceptionCall( ex, nNbRetry ) )
						{
							nNbRetry++;
						}
						else
						{
							// A bare throw hands the caller the original exception with its stack
							// trace kept.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per method call, whether it returned or threw, not once per attempt.
				base.AfterCall( "ChargerReglementTiers" );
			}
		}

		/// <summary>
		/// Same pattern as ChargerReglementTiers; on a retry InnerInterface.GenererVirementSEPA is
		/// invoked again and a fresh StreamResponse is obtained.
		/// </summary>
		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse GenererVirementSEPA( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ParamGenerationVirementSEPA param )
		{
			base.BeforeCall( "GenererVirementSEPA" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.GenererVirementSEPA( param );
					}
					catch (System.Exception ex)
					{
						if ( OnExceptionCall( ex, nNbRetry ) )
						{
							nNbRetry++;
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
				base.AfterCall( "GenererVirementSEPA" );
			}
		}
	}
	#endregion // fin classe ReglementStreamingServiceDynamic_ForWCF_Adapter

	#region Classe ReglementStreamingService_Adapter
	/// <summary>
	/// Adapter permettant de positionner des stubs plus adaptés que ceux générés par WCF
	/// Le stub se base sur une implementation par defaut, soit celle fournie par le FW, soit une redéfinie
	/// </summary>
	public partial class ReglementStreamingService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementStreamingService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementStreamingServiceDynamic_ForWCF
	{
	    
		/// <summary>
		/// Mirrors the dynamic adapter: the same wrapped call, here forwarded to the plain contract
		/// held by StandardServiceStubBase.
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ResultatReglementTiers ChargerReglementTiers( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.FiltreReglementTiers filtres )
		{
			BeforeCall( "ChargerReglementTiers" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerReglementTiers( filtres );
					}
					catch (System.Exception ex)
					{
						if ( OnExceptionCall( ex, nNbRetry ) )
						{
							nNbRetry++;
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
				AfterCall( "ChargerReglementTiers" );
			}
		}

		/// <summary>
		/// SEPA transfer generation forwarded to the plain contract with the same retry loop; the
		/// returned StreamResponse is handed back untouched.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse GenererVirementSEPA( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ParamGenerationVirementSEPA param )
		{
			BeforeCall( "GenererVirementSEPA" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.GenererVirementSEPA( param );
					}
					catch (System.Exception ex)
					{
						if ( OnExceptionCall( ex, nNbRetry ) )
						{
							nNbRetry++;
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
				AfterCall( "GenererVirementSEPA" );
			}
		}
	}
	#endregion // fin classe ReglementStreamingService_Adapter
	#region Classe IReglementStreamingService_Proxy
	/// <summary>
	/// Classe IReglementStreamingService_Proxy
	/// </summary>
	public class IReglementStreamingService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementStreamingService
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="caller">référence vers la classe ayant pour rôle d'appeler la méthode du service</param>
		/// <param name="serviceProvider">référence vers le Service Provider</param>
		/// <param name="clientContext">Contexte applicatif du client</param>
		public IReglementStreamingService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext ):
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Builds the call by hand instead of going through an inner interface: it wraps the
		/// argument, dispatches by name, then casts the result.
		/// </summary>
		public virtual global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ResultatReglementTiers ChargerReglementTiers( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.FiltreReglementTiers filtres )
		{
			base.BeforeCall( "ChargerReglementTiers" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// Recreated on each attempt because it sits inside the try. Its type comes
						// from the signature rather than the value, so a null filter still carries
						// a type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(filtres, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.FiltreReglementTiers), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The method name is a literal string, so renaming the contract method
						// does not update it. The cast is inside the try, so a result of another
						// type raises InvalidCastException and goes through OnExceptionCall like
						// any other failure.
						return (global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ResultatReglementTiers)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementStreamingService), "ChargerReglementTiers", p_1);
					}
					catch (System.Exception ex)
					{
						if ( OnExceptionCall( ex, nNbRetry ) )
						{
							nNbRetry++;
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
				base.AfterCall( "ChargerReglementTiers" );
			}
		}

		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse GenererVirementSEPA( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ParamGenerationVirementSEPA param )
		{
			base.BeforeCall( "GenererVirementSEPA" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// Wraps param with its declared type; a null param is still described as
						// ParamGenerationVirementSEPA.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ParamGenerationVirementSEPA), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The untyped result of CallMethod is cast to StreamResponse, so a null
						// result comes back as null.
						return (global::Lanlavik.ServiceModel.Streaming.StreamResponse)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementStreamingService), "GenererVirementSEPA", p_1);
					}
					catch (System.Exception ex)
					{
						if ( OnExceptionCall( ex, nNbRetry ) )
						{
							nNbRetry++;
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
				// Closes the BeforeCall of this method whatever the outcome of the loop.
				base.AfterCall( "GenererVirementSEPA" );
			}
		}
	}
	#endregion // fin classe IReglementStreamingService_Proxy

}
