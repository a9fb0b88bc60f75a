/*
 * Exposes one parameterised-import service contract through three wrappers that all share one call
 * shape. InterfaceParametrageServiceV1Dynamic_ForWCF_Adapter implements
 * IInterfaceParametrageServiceV1 by forwarding to an inner
 * IInterfaceParametrageServiceV1Dynamic_ForWCF. InterfaceParametrageServiceV1_Adapter does the
 * reverse, implementing the Dynamic_ForWCF contract on top of an inner
 * IInterfaceParametrageServiceV1. IInterfaceParametrageServiceV1_Proxy sends each call through
 * CallMethod on a single channel, naming the operation as a string. In every method, BeforeCall
 * runs once, the call is retried for as long as OnExceptionCall returns true, and AfterCall runs
 * once in a finally block, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Collections;
using System.ServiceModel.Description;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{	
//-------------
//  OPTIONNAL CODE FOR DYNAMIC CALL ( WCF REFACTOR)
//-------------
	public class InterfaceParametrageServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<IInterfaceParametrageServiceV1Dynamic_ForWCF>, IInterfaceParametrageServiceV1
	{
		/// <summary>
		/// All four arguments go unchanged to ServiceProxyBase, which supplies InnerInterface,
		/// BeforeCall, AfterCall and OnExceptionCall to every method below.
		/// </summary>
		public InterfaceParametrageServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Every method in this class uses the same wrapper: one BeforeCall, then a loop that
		/// forwards to InnerInterface and decides after each exception whether to try again, then
		/// one AfterCall.
		/// </summary>
		public virtual SimpleBusinessResultV2<ParamChargerParametrageDossierIpaV1> ChargerParametrageDossierIpa(ParamChargerParametrageDossierIpaV1 paramChargerParametrageDossierIpa)
		{
			// This runs before the try block, so if BeforeCall throws, neither the inner call nor
			// AfterCall runs.
			BeforeCall("ChargerParametrageDossierIpa");
			try
			{
				// This counts failed attempts. OnExceptionCall gets 0 for the first failure and 1
				// for the second. If it returns true twice and the third attempt succeeds, the
				// method returns that result, and BeforeCall and AfterCall have each run only
				// once.
				int tentative = 0;
				// The loop has no other exit: it ends only when the inner call returns or when
				// OnExceptionCall returns false and the exception is rethrown.
				while( true )
				{
					try
					{
						// Each retry sends the same parameter object again, so any change the
						// inner call makes to it carries over to the next attempt.
						return InnerInterface.ChargerParametrageDossierIpa(paramChargerParametrageDossierIpa);
					}
					catch( Exception e )
					{
						// A true result means try again with a higher count. A false result
						// rethrows with a bare throw, which keeps the exception's original stack
						// trace.
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Because this sits in finally, it runs once on success and once on final failure,
				// but never between retries.
				AfterCall("ChargerParametrageDossierIpa");				
			}
		}

		/// <summary>
		/// Same wrapper as above. The list of account states comes back inside the
		/// SimpleBusinessResultV2 exactly as the inner interface returns it.
		/// </summary>
		public virtual SimpleBusinessResultV2<List<EtatControleCompteV1>> ControleListeCompte(ParamDonnerEtatControleCompteV1 paramControle)
		{
			BeforeCall("ControleListeCompte");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ControleListeCompte(paramControle);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ControleListeCompte");				
			}
		}

		/// <summary>
		/// The int domain identifier is forwarded as it is, with no check of its range in this
		/// layer.
		/// </summary>
		public virtual SimpleBusinessResultV2<List<InterfaceParametrageV1>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId)
		{
			BeforeCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ChargerListeInterfaceEnFonctionPerimetreDomaine(domaineId);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");				
			}
		}

		/// <summary>
		/// The enumerable is passed by reference to every attempt. A lazily computed sequence may
		/// therefore be enumerated again on each retry.
		/// </summary>
		public virtual SimpleBusinessResultV2<List<InterfaceParametrageV1>> ChargerListeInterfaceParListeId(IEnumerable<IdentifiantInterfaceParametrageV1> listeInterfaceParamId)
		{
			BeforeCall("ChargerListeInterfaceParListeId");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ChargerListeInterfaceParListeId(listeInterfaceParamId);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeInterfaceParListeId");				
			}
		}

		/// <summary>
		/// Same retry wrapper, returning a single parametrage item instead of a list.
		/// </summary>
		public virtual SimpleBusinessResultV2<InterfaceParametrageV1> ChargerInterfaceParId(IdentifiantInterfaceParametrageAvecNiveauContenuV1 interfaceParamId)
		{
			BeforeCall("ChargerInterfaceParId");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.ChargerInterfaceParId(interfaceParamId);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerInterfaceParId");				
			}
		}

		/// <summary>
		/// This returns the non-generic SimpleBusinessResultV2, so any result carries no payload
		/// and only the result object itself is returned.
		/// </summary>
		public virtual SimpleBusinessResultV2 VerifierSuppressionEstPossibleDansImport(SuppressionEcrituresParamV1 ecritureSuppressionParam)
		{
			BeforeCall("VerifierSuppressionEstPossibleDansImport");
			try
			{
				int tentative = 0;
				while( true )
				{
					try
					{
						return InnerInterface.VerifierSuppressionEstPossibleDansImport(ecritureSuppressionParam);
					}
					catch( Exception e )
					{
						if( OnExceptionCall( e, tentative ) )
							tentative++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("VerifierSuppressionEstPossibleDansImport");				
			}
		}


	}

	
    //-----------------
    //  WCF PROXIES (Réservée à l'utilisation WCF)
    //-----------------
    public class InterfaceParametrageServiceV1_Adapter : StandardServiceStubBase<IInterfaceParametrageServiceV1>, IInterfaceParametrageServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// This class mirrors the adapter above. It implements
        /// IInterfaceParametrageServiceV1Dynamic_ForWCF by forwarding to an inner
        /// IInterfaceParametrageServiceV1 provided by StandardServiceStubBase, and it keeps the
        /// same BeforeCall, retry and AfterCall order.
        /// </summary>
        public virtual SimpleBusinessResultV2<ParamChargerParametrageDossierIpaV1> ChargerParametrageDossierIpa(ParamChargerParametrageDossierIpaV1 paramChargerParametrageDossierIpa)
        {
            BeforeCall("ChargerParametrageDossierIpa");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerParametrageDossierIpa(paramChargerParametrageDossierIpa);
                    }
                    catch (Exception e)
                    {
                        // The attempt count is local to each call, so retries from one call never
                        // affect the next.
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // AfterCall receives the same operation name as BeforeCall, so the pair can be
                // matched by name.
                AfterCall("ChargerParametrageDossierIpa");
            }
        }

        public virtual SimpleBusinessResultV2<List<EtatControleCompteV1>> ControleListeCompte(ParamDonnerEtatControleCompteV1 paramControle)
        {
            BeforeCall("ControleListeCompte");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ControleListeCompte(paramControle);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ControleListeCompte");
            }
        }

        public virtual SimpleBusinessResultV2<List<InterfaceParametrageV1>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId)
        {
            BeforeCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The domain identifier goes through unchanged, as in the first adapter.
                        return InnerInterface.ChargerListeInterfaceEnFonctionPerimetreDomaine(domaineId);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
            }
        }

        public virtual SimpleBusinessResultV2<List<InterfaceParametrageV1>> ChargerListeInterfaceParListeId(IEnumerable<IdentifiantInterfaceParametrageV1> listeInterfaceParamId)
        {
            BeforeCall("ChargerListeInterfaceParListeId");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // As in the first adapter, a lazy sequence may be enumerated once per
                        // attempt.
                        return InnerInterface.ChargerListeInterfaceParListeId(listeInterfaceParamId);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeInterfaceParListeId");
            }
        }

        public virtual SimpleBusinessResultV2<InterfaceParametrageV1> ChargerInterfaceParId(IdentifiantInterfaceParametrageAvecNiveauContenuV1 interfaceParamId)
        {
            BeforeCall("ChargerInterfaceParId");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerInterfaceParId(interfaceParamId);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerInterfaceParId");
            }
        }

        public virtual SimpleBusinessResultV2 VerifierSuppressionEstPossibleDansImport(SuppressionEcrituresParamV1 ecritureSuppressionParam)
        {
            BeforeCall("VerifierSuppressionEstPossibleDansImport");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The non-generic result is returned as the inner interface gives it.
                        return InnerInterface.VerifierSuppressionEstPossibleDansImport(ecritureSuppressionParam);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierSuppressionEstPossibleDansImport");
            }
        }
    }
    /// <summary>
    /// This implements IInterfaceParametrageServiceV1 without a typed inner interface. Each method
    /// passes the contract type, the operation name as a string and wrapped arguments to
    /// CallMethod, then casts the object it gets back to the method's return type.
    /// </summary>
    public class IInterfaceParametrageServiceV1_Proxy : SingleChannelProxyBase,  IInterfaceParametrageServiceV1
    {
        /// <summary>
        /// The caller, service provider and client context go unchanged to SingleChannelProxyBase,
        /// which supplies CallMethod and the call hooks used below.
        /// </summary>
        public IInterfaceParametrageServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
         : base(caller, serviceProvider, clientContext)
        {
        }
        public virtual SimpleBusinessResultV2<ParamChargerParametrageDossierIpaV1> ChargerParametrageDossierIpa(ParamChargerParametrageDossierIpaV1 paramChargerParametrageDossierIpa)
        {
            BeforeCall("ChargerParametrageDossierIpa");
            try
            {
                int tentative = 0;
                while( true )
                {
                    try
                    {
                        // The string must match a method name on IInterfaceParametrageServiceV1
                        // exactly, because renaming the interface method without changing this
                        // literal breaks the link. Each argument is wrapped with its declared
                        // parameter type and the None modifier.
                        return (SimpleBusinessResultV2<ParamChargerParametrageDossierIpaV1>)CallMethod(typeof(IInterfaceParametrageServiceV1),"ChargerParametrageDossierIpa",
                            // Param liste
                        new SingleChannelCallParameter( paramChargerParametrageDossierIpa, typeof( ParamChargerParametrageDossierIpaV1 ), SingleChannelCallParameterModifier.None )
                        );
                    }
                    catch( Exception e )
                    {
                        // The cast sits inside the try block, so an InvalidCastException from an
                        // unexpected return object also goes through OnExceptionCall and can
                        // trigger a retry.
                        if( OnExceptionCall( e, tentative ) )
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerParametrageDossierIpa");				
            }
        }
        public virtual SimpleBusinessResultV2<List<EtatControleCompteV1>> ControleListeCompte(ParamDonnerEtatControleCompteV1 paramControle)
        {
            BeforeCall("ControleListeCompte");
            try
            {
                int tentative = 0;
                while( true )
                {
                    try
                    {
                        // The cast target matches the declared return type of ControleListeCompte,
                        // so both must change together.
                        return (SimpleBusinessResultV2<List<EtatControleCompteV1>>)CallMethod(typeof(IInterfaceParametrageServiceV1),"ControleListeCompte",
                            // Param liste
                        new SingleChannelCallParameter( paramControle, typeof( ParamDonnerEtatControleCompteV1 ), SingleChannelCallParameterModifier.None )
                        );
                    }
                    catch( Exception e )
                    {
                        if( OnExceptionCall( e, tentative ) )
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ControleListeCompte");				
            }
        }
        public virtual SimpleBusinessResultV2<List<InterfaceParametrageV1>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId)
        {
            BeforeCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");
            try
            {
                int tentative = 0;
                while( true )
                {
                    try
                    {
                        // The int is boxed into the parameter wrapper, and typeof(int) records its
                        // declared type separately from the boxed value.
                        return (SimpleBusinessResultV2<List<InterfaceParametrageV1>>)CallMethod(typeof(IInterfaceParametrageServiceV1),"ChargerListeInterfaceEnFonctionPerimetreDomaine",
                            // Param liste
                        new SingleChannelCallParameter( domaineId, typeof( int ), SingleChannelCallParameterModifier.None )
                        );
                    }
                    catch( Exception e )
                    {
                        if( OnExceptionCall( e, tentative ) )
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeInterfaceEnFonctionPerimetreDomaine");				
            }
        }
        public virtual SimpleBusinessResultV2<List<InterfaceParametrageV1>> ChargerListeInterfaceParListeId(IEnumerable<IdentifiantInterfaceParametrageV1> listeInterfaceParamId)
        {
            BeforeCall("ChargerListeInterfaceParListeId");
            try
            {
                int tentative = 0;
                while( true )
                {
                    try
                    {
                        // The declared type is the interface
                        // IEnumerable<IdentifiantInterfaceParametrageV1>, not the runtime
                        // collection type, so it matches the method signature.
                        return (SimpleBusinessResultV2<List<InterfaceParametrageV1>>)CallMethod(typeof(IInterfaceParametrageServiceV1),"ChargerListeInterfaceParListeId",
                            // Param liste
                        new SingleChannelCallParameter( listeInterfaceParamId, typeof( IEnumerable<IdentifiantInterfaceParametrageV1> ), SingleChannelCallParameterModifier.None )
                        );
                    }
                    catch( Exception e )
                    {
                        if( OnExceptionCall( e, tentative ) )
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeInterfaceParListeId");				
            }
        }
        public virtual SimpleBusinessResultV2<InterfaceParametrageV1> ChargerInterfaceParId(IdentifiantInterfaceParametrageAvecNiveauContenuV1 interfaceParamId)
        {
            BeforeCall("ChargerInterfaceParId");
            try
            {
                int tentative = 0;
                while( true )
                {
                    try
                    {
                        // The parameter type here is the variant that includes a content level,
                        // matching ChargerInterfaceParId's signature, not the plain identifier
                        // used for the list call.
                        return (SimpleBusinessResultV2<InterfaceParametrageV1>)CallMethod(typeof(IInterfaceParametrageServiceV1),"ChargerInterfaceParId",
                            // Param liste
                        new SingleChannelCallParameter( interfaceParamId, typeof( IdentifiantInterfaceParametrageAvecNiveauContenuV1 ), SingleChannelCallParameterModifier.None )
                        );
                    }
                    catch( Exception e )
                    {
                        if( OnExceptionCall( e, tentative ) )
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerInterfaceParId");				
            }
        }
        public virtual SimpleBusinessResultV2 VerifierSuppressionEstPossibleDansImport(SuppressionEcrituresParamV1 ecritureSuppressionParam)
        {
            BeforeCall("VerifierSuppressionEstPossibleDansImport");
            try
            {
                int tentative = 0;
                while( true )
                {
                    try
                    {
                        // The cast is to the non-generic result type, because this operation
                        // returns no typed payload.
                        return (SimpleBusinessResultV2)CallMethod(typeof(IInterfaceParametrageServiceV1),"VerifierSuppressionEstPossibleDansImport",
                            // Param liste
                        new SingleChannelCallParameter( ecritureSuppressionParam, typeof( SuppressionEcrituresParamV1 ), SingleChannelCallParameterModifier.None )
                        );
                    }
                    catch( Exception e )
                    {
                        if( OnExceptionCall( e, tentative ) )
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // As in every method, AfterCall runs once however many attempts were made.
                AfterCall("VerifierSuppressionEstPossibleDansImport");				
            }
        }
    }
}
