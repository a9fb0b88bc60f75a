/*
 * Exposes the revision condition refresh contract in three forms built on the same call pattern.
 * RevisionActuConditionServiceDynamic_ForWCF_Adapter implements IRevisionActuConditionService by
 * forwarding to the inner interface of a ServiceProxyBase on the dynamic contract.
 * RevisionActuConditionService_Adapter implements the dynamic contract over a
 * StandardServiceStubBase of the plain one. IRevisionActuConditionService_Proxy packs the five
 * arguments into call parameters and dispatches them by name through SingleChannelProxyBase. Each
 * method brackets a retry loop between BeforeCall and AfterCall, and OnExceptionCall decides
 * whether a failed attempt is repeated.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{

	#region Classe RevisionActuConditionServiceDynamic_ForWCF_Adapter
	  /// <summary>
	 /// Adapter permettant de proposer a posteriori la definition dynamique des proxies des contrats en mode streaming.
	 /// </summary>
	public class RevisionActuConditionServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRevisionActuConditionServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionActuConditionService
	{						
				    
		/// <summary>
		/// Constructeur de l'adapter
		/// </summary>
		/// <param name="endpointConfigurationName">Nom de l'endpoint</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF</param>
		/// <param name="context">Contexte de l'appelant</param>
		/// <param name="serviceProvider">Service provider</param>
		public RevisionActuConditionServiceDynamic_ForWCF_Adapter( global::System.String endpointConfigurationName, global::System.String wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		: base( endpointConfigurationName, wcfFileConfig , context , serviceProvider)
		{
		
		}

		/// <summary>
		/// Passes all five arguments through in signature order, including the cycle list and user
		/// code, without checking them.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ActualiserConditionsRevision( global::System.Guid dossierId, global::System.Guid periodeId, global::System.Collections.Generic.List<System.Guid> listeCycleId, global::System.String codeUtilisateur, global::Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli )
		{
			// Outside the try, so a failure here skips AfterCall.
			base.BeforeCall( "ActualiserConditionsRevision" );
			try
			{
				// Failure count handed to OnExceptionCall, starting at 0 for the first failure.
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// The same argument values, including the same listeCycleId list instance,
						// are reused on every attempt.
						return 	base.InnerInterface.ActualiserConditionsRevision( dossierId, periodeId, listeCycleId, codeUtilisateur, modeFonctionnementAppli );
					}
					catch (System.Exception ex)
					{
						// True increments the count and repeats the refresh; false rethrows.
						// Example: one failure accepted, then success, means OnExceptionCall sees
						// 0 once and the second attempt returns.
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
				// Runs exactly once per call, after the last attempt, whether it succeeded or
				// threw.
				base.AfterCall( "ActualiserConditionsRevision" );
			}
		}
	}
	#endregion // fin classe RevisionActuConditionServiceDynamic_ForWCF_Adapter

	#region Classe RevisionActuConditionService_Adapter
	/// <summary>
	/// Adapter permettant de positionner des stubs plus adaptés que ceux générés par WCF
	/// Le stub se base sur une implementation par defaut, soit celle fournie par le FW, soit une redéfinie
	/// </summary>
	public partial class RevisionActuConditionService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionActuConditionService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionActuConditionServiceDynamic_ForWCF
	{
	    
		/// <summary>
		/// Same loop over the plain contract held by StandardServiceStubBase; the BusinessResult is
		/// returned as received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ActualiserConditionsRevision( System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCycleId, System.String codeUtilisateur, Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli )
		{
			// Resolves to the inherited BeforeCall, paired with the AfterCall in the finally
			// below.
			BeforeCall( "ActualiserConditionsRevision" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// A retry calls ActualiserConditionsRevision on the inner interface again
						// with identical arguments.
						return 	base.InnerInterface.ActualiserConditionsRevision( dossierId, periodeId, listeCycleId, codeUtilisateur, modeFonctionnementAppli );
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
				AfterCall( "ActualiserConditionsRevision" );
			}
		}
	}
	#endregion // fin classe RevisionActuConditionService_Adapter

	#region Classe IRevisionActuConditionService_Proxy
	/// <summary>
	/// Classe IRevisionActuConditionService_Proxy
	/// </summary>
	public class IRevisionActuConditionService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionActuConditionService
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="caller">référence vers la classe ayant pour rôle d'appeler la méthode du service</param>
		/// <param name="serviceProvider">référence vers le Service Provider</param>
		/// <param name="clientContext">Contexte applicatif du client</param>
		public IRevisionActuConditionService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext ):
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Dispatches by name instead of through a typed inner interface, so arguments and result
		/// go through untyped call parameters.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ActualiserConditionsRevision( global::System.Guid dossierId, global::System.Guid periodeId, global::System.Collections.Generic.List<System.Guid> listeCycleId, global::System.String codeUtilisateur, global::Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli )
		{
			base.BeforeCall( "ActualiserConditionsRevision" );
			try
			{
				int nNbRetry = 0;
		
				while ( true )
				{
					try
					{
						// Each argument is wrapped with its declared type; the order p_1 to p_5
						// follows the method signature.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(periodeId, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The list type is stated explicitly, so a null listeCycleId still carries
						// List of Guid.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeCycleId, typeof(global::System.Collections.Generic.List<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A null codeUtilisateur likewise keeps its String type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_4 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeUtilisateur, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						global::Lanlavik.ServiceModel.SingleChannelCallParameter p_5 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(modeFonctionnementAppli, typeof(global::Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Parameters are passed in signature order along with the literal method
						// name, which a rename does not update; the cast sits inside the try, so a
						// wrong result type goes through OnExceptionCall.
						return (global::Lanlavik.Data.BusinessResult)base.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionActuConditionService), "ActualiserConditionsRevision", p_1, p_2, p_3, p_4, p_5);
					}
					catch (System.Exception ex)
					{
						// Parameters are rebuilt on the next pass, since they are created inside
						// the loop.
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
				// Ends the bracket opened by BeforeCall whatever the outcome of the loop.
				base.AfterCall( "ActualiserConditionsRevision" );
			}
		}
	}
	#endregion // fin classe IRevisionActuConditionService_Proxy

}
