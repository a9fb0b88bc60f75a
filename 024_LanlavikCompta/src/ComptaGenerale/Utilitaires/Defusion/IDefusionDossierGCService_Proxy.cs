/*
 * Gives callers the four Defusion dossier operations in two ways, both wrapped in the same guarded
 * retry loop. DefusionDossierGCService_Adapter passes each call unchanged to an
 * IDefusionDossierGCService held by its base as InnerInterface. IDefusionDossierGCService_Proxy
 * packs each argument into a SingleChannelCallParameter and hands the interface type, the method
 * name and the packed arguments to CallMethod. In every method, BeforeCall runs first and
 * OnExceptionCall decides after each failure whether to try again. AfterCall runs last, whether
 * the call returned or threw. The ContexteDefusionGC returned by the two ControleSaisie methods is
 * the type that the save and upload methods take.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion
{
    using Lanlavik.Data;

    /// <summary>
    /// Exposes IDefusionDossierGCServiceDynamic_ForWCF on top of an IDefusionDossierGCService.
    /// Arguments and return values pass through as they are; the class adds only the
    /// BeforeCall/AfterCall bracketing and the retry loop, and holds no fields of its own.
    /// </summary>
    public class DefusionDossierGCService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDefusionDossierGCService>, IDefusionDossierGCServiceDynamic_ForWCF
    {
        /// <summary>
        /// BeforeCall sits outside the try/finally, so if it throws, neither the loop nor AfterCall
        /// runs for this call.
        /// </summary>
        public virtual BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteCOCompta(ParametreDefusionGC parametreDefusionGC)
        {
            this.BeforeCall("ControleSaisieDefusionEtCreationContexteCOCompta");
            int i;
            Lanlavik.Data.BusinessResult<ContexteDefusionGC> __retValue;
            try
            {
                // i counts failed attempts so far. It is 0 when the first exception reaches
                // OnExceptionCall, 1 on the second, and so on.
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // The loop is left only through this break after a successful return, or
                        // through the rethrow below. So __retValue is always set when the return
                        // statement is reached.
                        __retValue = this.InnerInterface.ControleSaisieDefusionEtCreationContexteCOCompta(parametreDefusionGC);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // A true answer repeats the whole call with the same argument. For
                        // example, two failures and then a success call OnExceptionCall with i = 0
                        // and then i = 1, and return the third attempt's result. If
                        // OnExceptionCall keeps answering true while the call keeps failing, the
                        // loop keeps going.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
                        }
                        else
                        {
                            // A bare throw rethrows the exception with its original stack trace,
                            // and it still passes through the finally block below.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after a success and after a rethrow alike, and receives the same name
                // string that BeforeCall received.
                this.AfterCall("ControleSaisieDefusionEtCreationContexteCOCompta");
            }
            return __retValue;
        }

        /// <summary>
        /// Takes a context as well as the parameters, for example one returned by
        /// ControleSaisieDefusionEtCreationContexteCOCompta. It returns whatever InnerInterface
        /// returns for it.
        /// </summary>
        public virtual BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteGC(ParametreDefusionGC parametreDefusionGC, ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("ControleSaisieDefusionEtCreationContexteGC");
            int i;
            Lanlavik.Data.BusinessResult<ContexteDefusionGC> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // A retry passes the same two references again; this code does not reset
                        // or copy them between attempts.
                        __retValue = this.InnerInterface.ControleSaisieDefusionEtCreationContexteGC(parametreDefusionGC, contexteDefusionGC);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("ControleSaisieDefusionEtCreationContexteGC");
            }
            return __retValue;
        }

        /// <summary>
        /// Same bracketing and retry as above, but the return type is the non-generic
        /// BusinessResult.
        /// </summary>
        public virtual BusinessResult SauvegarderDossierSQLGC(ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("SauvegarderDossierSQLGC");
            int i;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.SauvegarderDossierSQLGC(contexteDefusionGC);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("SauvegarderDossierSQLGC");
            }
            return __retValue;
        }

        /// <summary>
        /// The payload type is DefinitionRemontee from the Echanges.Sauvegarde namespace.
        /// Forwarding and retry work as in the methods above.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> RemonterDossierSQLGC(ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("RemonterDossierSQLGC");
            int i;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.RemonterDossierSQLGC(contexteDefusionGC);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("RemonterDossierSQLGC");
            }
            return __retValue;
        }
    }

    /// <summary>
    /// Client-side IDefusionDossierGCService that sends every call through the SingleChannelCaller
    /// given to the base. This class stores nothing itself, and the four methods differ only in
    /// their method name and their parameter list.
    /// </summary>
    public class IDefusionDossierGCService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion.IDefusionDossierGCService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Passes the caller, the service provider and the client context to SingleChannelProxyBase
        /// unchanged, and checks none of them.
        /// </summary>
        public IDefusionDossierGCService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteCOCompta(ParametreDefusionGC parametreDefusionGC)
        {
            this.BeforeCall("ControleSaisieDefusionEtCreationContexteCOCompta");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __parametreDefusionGC_parameter;
            Lanlavik.Data.BusinessResult<ContexteDefusionGC> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // The wrapper is rebuilt inside the try on every attempt. typeof supplies
                        // the declared parameter type rather than the runtime type, so a null
                        // argument still carries ParametreDefusionGC as its type.
                        __parametreDefusionGC_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreDefusionGC, typeof(ParametreDefusionGC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The target is identified only by the interface type, this name string
                        // and the order of the array, so a renamed or reordered interface method
                        // needs both changed here. The cast is inside the try, so a result of
                        // another type raises InvalidCastException, which reaches OnExceptionCall
                        // like any other failure.
                        __retValue = ((Lanlavik.Data.BusinessResult<ContexteDefusionGC>)(this.CallMethod(typeof(IDefusionDossierGCService), "ControleSaisieDefusionEtCreationContexteCOCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __parametreDefusionGC_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                // Paired with the BeforeCall above through the same method-name string.
                this.AfterCall("ControleSaisieDefusionEtCreationContexteCOCompta");
            }
            return __retValue;
        }

        public virtual BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteGC(ParametreDefusionGC parametreDefusionGC, ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("ControleSaisieDefusionEtCreationContexteGC");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __parametreDefusionGC_parameter;
            Lanlavik.ServiceModel.SingleChannelCallParameter __contexteDefusionGC_parameter;
            Lanlavik.Data.BusinessResult<ContexteDefusionGC> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // Arguments are packed in the interface's order, the parameters first and
                        // then the context.
                        __parametreDefusionGC_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametreDefusionGC, typeof(ParametreDefusionGC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        __contexteDefusionGC_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexteDefusionGC, typeof(ContexteDefusionGC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array order must match the server-side signature: a two-element
                        // array with the elements swapped would pass the context where the
                        // parameters are expected.
                        __retValue = ((Lanlavik.Data.BusinessResult<ContexteDefusionGC>)(this.CallMethod(typeof(IDefusionDossierGCService), "ControleSaisieDefusionEtCreationContexteGC", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __parametreDefusionGC_parameter, __contexteDefusionGC_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("ControleSaisieDefusionEtCreationContexteGC");
            }
            return __retValue;
        }

        /// <summary>
        /// Single context argument, with a non-generic BusinessResult as the result.
        /// </summary>
        public virtual BusinessResult SauvegarderDossierSQLGC(ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("SauvegarderDossierSQLGC");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __contexteDefusionGC_parameter;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __contexteDefusionGC_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexteDefusionGC, typeof(ContexteDefusionGC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast targets the non-generic BusinessResult, matching this method's
                        // declared return type.
                        __retValue = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IDefusionDossierGCService), "SauvegarderDossierSQLGC", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexteDefusionGC_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("SauvegarderDossierSQLGC");
            }
            return __retValue;
        }

        /// <summary>
        /// Same pattern as SauvegarderDossierSQLGC, but the result is a BusinessResult of
        /// DefinitionRemontee.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> RemonterDossierSQLGC(ContexteDefusionGC contexteDefusionGC)
        {
            this.BeforeCall("RemonterDossierSQLGC");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __contexteDefusionGC_parameter;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __contexteDefusionGC_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexteDefusionGC, typeof(ContexteDefusionGC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast names the full generic type, so a result of the non-generic
                        // BusinessResult would fail here and enter the retry decision.
                        __retValue = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde.DefinitionRemontee>)(this.CallMethod(typeof(IDefusionDossierGCService), "RemonterDossierSQLGC", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __contexteDefusionGC_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("RemonterDossierSQLGC");
            }
            return __retValue;
        }
    }
}
