/*
 * Three implementations of the entry-search operation RechercherEcritures, all with the same
 * signature and the same call frame: BeforeCall, an attempt loop in which OnExceptionCall chooses
 * between retrying and rethrowing, and AfterCall in a finally block.
 * RechercheEcrituresServiceDynamic_ForWCF_Adapter exposes IRechercheEcrituresService by forwarding
 * to an inner IRechercheEcrituresServiceDynamic_ForWCF built from endpoint settings.
 * RechercheEcrituresService_Adapter goes the other way, exposing the ForWCF interface over an
 * inner IRechercheEcrituresService. IRechercheEcrituresService_Proxy sends the call through a
 * single-channel caller with typed parameters.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
    using Lanlavik.Progiciel.ServiceModel;
    using System;
    
    
    /// <summary>
    /// Exposes IRechercheEcrituresService while delegating to an inner object typed as
    /// IRechercheEcrituresServiceDynamic_ForWCF; the arguments and result pass through unchanged.
    /// </summary>
    public class RechercheEcrituresServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IRechercheEcrituresServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.IRechercheEcrituresService
    {
        
        /// <summary>
        /// Passes the endpoint configuration name, wcfFileConfig, context and service provider to
        /// the base class, which supplies InnerInterface.
        /// </summary>
        public RechercheEcrituresServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatRechercheEcriture>> RechercherEcritures(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Guid dossierId, FiltreRechercheEcritures filtreRecherche, bool estControlePreferenceLigneMax)
        {
            BeforeCall("RechercherEcritures");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on each attempt, so a retry uses whatever
                        // instance the base class returns at that moment.
                        return this.InnerInterface.RechercherEcritures(contexte, dossierId, filtreRecherche, estControlePreferenceLigneMax);
                    }
                    catch (Exception ex)
                    {
                        // OnExceptionCall receives this attempt's exception and the number of
                        // retries granted so far; true loops again, false rethrows.
                        if (OnExceptionCall(ex, retryCount))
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
                // Runs once per call, whether the search returned or the last failure was
                // rethrown.
                AfterCall("RechercherEcritures");
            }
        }
    }
    
    /// <summary>
    /// The inverse adapter: it implements the ForWCF interface over an inner
    /// IRechercheEcrituresService. It declares no constructor, so it relies on the base class's
    /// parameterless one.
    /// </summary>
    public class RechercheEcrituresService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IRechercheEcrituresService>, IRechercheEcrituresServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatRechercheEcriture>> RechercherEcritures(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Guid dossierId, FiltreRechercheEcritures filtreRecherche, bool estControlePreferenceLigneMax)
        {
            BeforeCall("RechercherEcritures");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The four arguments are forwarded in their original order to the inner
                        // service, with no conversion.
                        return base.InnerInterface.RechercherEcritures(contexte, dossierId, filtreRecherche, estControlePreferenceLigneMax);
                    }
                    catch (Exception ex)
                    {
                        // Same retry rule as the other adapter; the counter belongs to this call
                        // only.
                        if (OnExceptionCall(ex, retryCount))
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
                AfterCall("RechercherEcritures");
            }
        }
    }
    
    /// <summary>
    /// Sends RechercherEcritures through a single-channel caller instead of an inner interface,
    /// wrapping each argument with its declared type.
    /// </summary>
    public class IRechercheEcrituresService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.IRechercheEcrituresService
    {
        
        public IRechercheEcrituresService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatRechercheEcriture>> RechercherEcritures(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, System.Guid dossierId, FiltreRechercheEcritures filtreRecherche, bool estControlePreferenceLigneMax)
        {
            BeforeCall("RechercherEcritures");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        Lanlavik.ServiceModel.SingleChannelCallParameter param_filtreRecherche = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreRecherche, typeof(FiltreRechercheEcritures), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // The bool is boxed into the parameter, and its type is still given
                        // explicitly like the others.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_estControlePreferenceLigneMax = new Lanlavik.ServiceModel.SingleChannelCallParameter(estControlePreferenceLigneMax, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);

                        // The cast is inside the try, so a reply of another type goes through
                        // OnExceptionCall like any other exception from the call.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatRechercheEcriture>>)(CallMethod(typeof(IRechercheEcrituresService), "RechercherEcritures", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    param_contexte,
                                    param_dossierId,
                                    param_filtreRecherche,
                                    param_estControlePreferenceLigneMax})));
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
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
                // Runs once per call, after the last attempt, whatever its outcome.
                AfterCall("RechercherEcritures");
            }
        }
    }
}
