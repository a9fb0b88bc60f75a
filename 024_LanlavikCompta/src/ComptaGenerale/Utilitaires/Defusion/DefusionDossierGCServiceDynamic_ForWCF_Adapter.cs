/*
 * Exposes IDefusionDossierGCService by forwarding each of its four operations to InnerInterface,
 * which ServiceProxyBase types as the IDefusionDossierGCServiceDynamic_ForWCF contract. The two
 * ControleSaisie methods return a BusinessResult of ContexteDefusionGC, and the other methods take
 * a ContexteDefusionGC, so a context obtained from one can feed the next. This class keeps no
 * state of its own and enforces no order. Every method uses the same wrapper: BeforeCall, a retry
 * loop governed by OnExceptionCall, and AfterCall in a finally block.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion
{
    
    
    ///<summary>
    /// This class implements the WCF interface from the 'IDefusionDossierGCServiceDynamic_ForWCF' contract interface.
    ///</summary>
    public class DefusionDossierGCServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDefusionDossierGCServiceDynamic_ForWCF>, IDefusionDossierGCService
    {
        
        ///<summary>
        /// Initializes a new instance of the 'DefusionDossierGCServiceDynamic_ForWCF_Adapter' class.
        ///</summary>
        public DefusionDossierGCServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteCOCompta(ParametreDefusionGC parametreDefusionGC)
        {
            this.BeforeCall("ControleSaisieDefusionEtCreationContexteCOCompta");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // A retry passes the same ParametreDefusionGC instance again rather than a
                        // copy.
                        return this.InnerInterface.ControleSaisieDefusionEtCreationContexteCOCompta(parametreDefusionGC);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // The name given to AfterCall matches the one given to BeforeCall, so the two
                // hooks see the same operation name for each call.
                this.AfterCall("ControleSaisieDefusionEtCreationContexteCOCompta");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteGC(ParametreDefusionGC parametreDefusionGC, ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("ControleSaisieDefusionEtCreationContexteGC");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Takes both the input parameters and an existing context. The result is
                        // returned as a separate value, and this method passes the context
                        // argument through without touching it.
                        return this.InnerInterface.ControleSaisieDefusionEtCreationContexteGC(parametreDefusionGC, contexteDefusionGC);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControleSaisieDefusionEtCreationContexteGC");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SauvegarderDossierSQLGC(ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("SauvegarderDossierSQLGC");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Returns the non-generic BusinessResult, with no typed payload, unlike
                        // the other three operations in this class.
                        return this.InnerInterface.SauvegarderDossierSQLGC(contexteDefusionGC);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SauvegarderDossierSQLGC");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> RemonterDossierSQLGC(ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("RemonterDossierSQLGC");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The result type DefinitionRemontee comes from the Echanges.Sauvegarde
                        // namespace, so callers need that type as well as the Defusion ones.
                        return this.InnerInterface.RemonterDossierSQLGC(contexteDefusionGC);
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RemonterDossierSQLGC");
            }
        }
    }
}

#pragma warning restore 1591
