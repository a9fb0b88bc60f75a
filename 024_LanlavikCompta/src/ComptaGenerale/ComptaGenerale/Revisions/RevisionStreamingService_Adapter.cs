/*
 * Exposes the revision streaming contract, covering three streamed loads of periodic work programs
 * and one save of a list of program branches, in three forms sharing one call pattern.
 * RevisionStreamingServiceDynamic_ForWCF_Adapter implements IRevisionStreamingService by
 * forwarding to the inner interface of a ServiceProxyBase on the dynamic contract.
 * RevisionStreamingService_Adapter does the reverse over a StandardServiceStubBase of the plain
 * contract. IRevisionStreamingService_Proxy wraps each argument with its declared type and
 * dispatches it by name through SingleChannelProxyBase.CallMethod. In every method BeforeCall
 * precedes a loop that returns on success, repeats when OnExceptionCall returns true and rethrows
 * otherwise, and AfterCall follows once in a finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{


	#region Classe RevisionStreamingServiceDynamic_ForWCF_Adapter
	  /// <summary>
	 /// Adapter permettant de proposer a posteriori la definition dynamique des proxies des contrats en mode streaming.
	 /// </summary>
	public class RevisionStreamingServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRevisionStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService
	{						
				    
		/// <summary>
		/// Constructeur de l'adapter
		/// </summary>
		/// <param name="endpointConfigurationName">Nom de l'endpoint</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF</param>
		/// <param name="context">Contexte de l'appelant</param>
		/// <param name="serviceProvider">Service provider</param>
		public RevisionStreamingServiceDynamic_ForWCF_Adapter( global::System.String endpointConfigurationName, global::System.String wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		: base( endpointConfigurationName, wcfFileConfig , context , serviceProvider)
		{
		
		}

		/// <summary>
		/// Forwards the periodic work program load to the inner interface and returns its
		/// StreamResponse as received.
		/// </summary>
		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerio( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioStreamParameters parametreStreaming )
		{
			// Outside the try: if BeforeCall throws, AfterCall below is not reached.
			base.BeforeCall( "ChargerProgTrvPerio" );
			try
			{
				// Number of failed attempts so far, passed to OnExceptionCall; it is 0 on the
				// first failure.
				int nNbRetry = 0;
		
				// Left only by the return or by the rethrow.
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerProgTrvPerio( parametreStreaming );
					}
					catch (System.Exception ex)
					{
						// True counts the failure and calls ChargerProgTrvPerio again with the
						// same parameters; false ends the method with the original exception.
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
				// Runs once when the method leaves, not after each failed attempt.
				base.AfterCall( "ChargerProgTrvPerio" );
			}
		}

		/// <summary>
		/// Consultation variant of the load, with its own parameter type and the same retry loop.
		/// </summary>
		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioConsultation( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioConsultationStreamParameters parametreStreaming )
		{
			base.BeforeCall( "ChargerProgTrvPerioConsultation" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerProgTrvPerioConsultation( parametreStreaming );
					}
					catch (System.Exception ex)
					{
						// Example: with OnExceptionCall returning true after failures 0 and 1, the
						// third attempt's StreamResponse is returned.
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
				base.AfterCall( "ChargerProgTrvPerioConsultation" );
			}
		}

		/// <summary>
		/// Loads the branch of a work program for a worksheet; the single parameter is forwarded
		/// unchanged on every attempt.
		/// </summary>
		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioBrancheFeuilTrv( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheStreamParameter parametre )
		{
			base.BeforeCall( "ChargerProgTrvPerioBrancheFeuilTrv" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerProgTrvPerioBrancheFeuilTrv( parametre );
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
				base.AfterCall( "ChargerProgTrvPerioBrancheFeuilTrv" );
			}
		}

		/// <summary>
		/// The only save in this contract: it takes the generic StreamParameters and returns
		/// ResponseBase rather than StreamResponse.
		/// </summary>
		public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeProgTrvPerioBranche( global::Lanlavik.ServiceModel.Streaming.StreamParameters parametre )
		{
			base.BeforeCall( "EnregistrerListeProgTrvPerioBranche" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.EnregistrerListeProgTrvPerioBranche( parametre );
					}
					catch (System.Exception ex)
					{
						// When OnExceptionCall returns true, the whole save request is issued
						// again through InnerInterface.EnregistrerListeProgTrvPerioBranche.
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
				base.AfterCall( "EnregistrerListeProgTrvPerioBranche" );
			}
		}
	}
	#endregion // fin classe RevisionStreamingServiceDynamic_ForWCF_Adapter

	#region Classe RevisionStreamingService_Adapter
	/// <summary>
	/// Adapter permettant de positionner des stubs plus adaptés que ceux générés par WCF
	/// Le stub se base sur une implementation par defaut, soit celle fournie par le FW, soit une redéfinie
	/// </summary>
	public partial class RevisionStreamingService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingServiceDynamic_ForWCF
	{
	    
		/// <summary>
		/// Same loop over the plain contract held by StandardServiceStubBase; the StreamResponse is
		/// not read or wrapped here.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerio( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioStreamParameters parametreStreaming )
		{
			BeforeCall( "ChargerProgTrvPerio" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerProgTrvPerio( parametreStreaming );
					}
					catch (System.Exception ex)
					{
						// True repeats the call with the same parametreStreaming object; false
						// rethrows, keeping the stack trace.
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
				AfterCall( "ChargerProgTrvPerio" );
			}
		}

		/// <summary>
		/// Consultation load forwarded unchanged to the plain contract.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioConsultation( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioConsultationStreamParameters parametreStreaming )
		{
			BeforeCall( "ChargerProgTrvPerioConsultation" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerProgTrvPerioConsultation( parametreStreaming );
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
				AfterCall( "ChargerProgTrvPerioConsultation" );
			}
		}

		/// <summary>
		/// Branch load forwarded with its parameter untouched.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioBrancheFeuilTrv( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheStreamParameter parametre )
		{
			BeforeCall( "ChargerProgTrvPerioBrancheFeuilTrv" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.ChargerProgTrvPerioBrancheFeuilTrv( parametre );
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
				AfterCall( "ChargerProgTrvPerioBrancheFeuilTrv" );
			}
		}

		/// <summary>
		/// Save forwarded to the plain contract; on an accepted failure the save is invoked again.
		/// </summary>
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeProgTrvPerioBranche( Lanlavik.ServiceModel.Streaming.StreamParameters parametre )
		{
			BeforeCall( "EnregistrerListeProgTrvPerioBranche" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						return 	base.InnerInterface.EnregistrerListeProgTrvPerioBranche( parametre );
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
				// Matches the BeforeCall above with the same literal name, which is written out by
				// hand in both places.
				AfterCall( "EnregistrerListeProgTrvPerioBranche" );
			}
		}
	}
	#endregion // fin classe RevisionStreamingService_Adapter
	#region Classe IRevisionStreamingService_Proxy
	/// <summary>
	/// Classe IRevisionStreamingService_Proxy
	/// </summary>
	public class IRevisionStreamingService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="caller">référence vers la classe ayant pour rôle d'appeler la méthode du service</param>
		/// <param name="serviceProvider">référence vers le Service Provider</param>
		/// <param name="clientContext">Contexte applicatif du client</param>
		public IRevisionStreamingService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext ):
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Builds each call by hand: it wraps the argument, calls CallMethod with the contract type
		/// and a literal method name, then casts the untyped result.
		/// </summary>
		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerio( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioStreamParameters parametreStreaming )
		{
			base.BeforeCall( "ChargerProgTrvPerio" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// Created inside the try, so every attempt gets a fresh parameter; the
						// type comes from the signature, so a null argument keeps it.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametreStreaming, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioStreamParameters), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The cast is inside the try, so an InvalidCastException from an
						// unexpected result type is handled by OnExceptionCall like a call
						// failure.
						return (global::Lanlavik.ServiceModel.Streaming.StreamResponse)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService), "ChargerProgTrvPerio", p_1);
					}
					catch (System.Exception ex)
					{
						// True loops back and rebuilds the parameter before the next CallMethod.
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
				base.AfterCall( "ChargerProgTrvPerio" );
			}
		}

		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioConsultation( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioConsultationStreamParameters parametreStreaming )
		{
			base.BeforeCall( "ChargerProgTrvPerioConsultation" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// Wraps the consultation parameters under their declared
						// ProgTrvPerioConsultationStreamParameters type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametreStreaming, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioConsultationStreamParameters), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The literal name must be kept in step with the contract by hand, since
						// renaming the method leaves this string unchanged.
						return (global::Lanlavik.ServiceModel.Streaming.StreamResponse)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService), "ChargerProgTrvPerioConsultation", p_1);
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
				base.AfterCall( "ChargerProgTrvPerioConsultation" );
			}
		}

		public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioBrancheFeuilTrv( global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheStreamParameter parametre )
		{
			base.BeforeCall( "ChargerProgTrvPerioBrancheFeuilTrv" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// The declared type here is ProgTrvPerioBrancheStreamParameter, singular,
						// as in the signature.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerioBrancheStreamParameter), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A null result casts to a null StreamResponse without error.
						return (global::Lanlavik.ServiceModel.Streaming.StreamResponse)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService), "ChargerProgTrvPerioBrancheFeuilTrv", p_1);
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
				base.AfterCall( "ChargerProgTrvPerioBrancheFeuilTrv" );
			}
		}

		public virtual global::Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeProgTrvPerioBranche( global::Lanlavik.ServiceModel.Streaming.StreamParameters parametre )
		{
			base.BeforeCall( "EnregistrerListeProgTrvPerioBranche" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// Wrapped as the base StreamParameters type declared by the signature,
						// even when a derived instance is passed.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(global::Lanlavik.ServiceModel.Streaming.StreamParameters), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The result is cast to ResponseBase, not StreamResponse, matching this
						// method's return type.
						return (global::Lanlavik.ServiceModel.Streaming.ResponseBase)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionStreamingService), "EnregistrerListeProgTrvPerioBranche", p_1);
					}
					catch (System.Exception ex)
					{
						// A repeat reissues the save through CallMethod with a newly built
						// parameter.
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
				// Closes the call bracket once, after the final attempt.
				base.AfterCall( "EnregistrerListeProgTrvPerioBranche" );
			}
		}
	}
	#endregion // fin classe IRevisionStreamingService_Proxy

}
