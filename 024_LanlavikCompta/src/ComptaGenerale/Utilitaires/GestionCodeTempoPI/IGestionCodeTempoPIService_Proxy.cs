/*
 * Offers three operations keyed by an integer domaineId: two return a CodeTemporaire, and one
 * takes a codeTempo string and returns a plain BusinessResult. They are offered through three
 * interchangeable wrappers that share one call pattern.
 * GestionCodeTempoPIServiceDynamic_ForWCF_Adapter implements IGestionCodeTempoPIService on a
 * ServiceProxyBase built from an endpoint configuration name and a config file, and forwards each
 * call to InnerInterface. GestionCodeTempoPIService_Adapter goes the other way, exposing the
 * WCF-facing interface over an IGestionCodeTempoPIService. IGestionCodeTempoPIService_Proxy packs
 * the arguments for CallMethod on a single channel. Every method brackets its call with BeforeCall
 * and AfterCall, and lets OnExceptionCall decide whether a failed attempt is repeated.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI
{
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;

    /// <summary>
    /// Typed as ServiceProxyBase of IGestionCodeTempoPIServiceDynamic_ForWCF, yet callers see
    /// IGestionCodeTempoPIService, so each method forwards to the inner interface one-for-one.
    /// </summary>
    public class GestionCodeTempoPIServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IGestionCodeTempoPIServiceDynamic_ForWCF>, IGestionCodeTempoPIService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All four values go to the base unchanged. Neither configuration string is checked here.
        /// </summary>
        public GestionCodeTempoPIServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// BeforeCall is outside the try, so if it throws, AfterCall is not reached. Every
        /// exception raised afterwards passes through the finally block.
        /// </summary>
        public virtual BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId)
        {
            this.BeforeCall("DemanderCodeTempoPI");
            int i;
            Lanlavik.Data.BusinessResult<CodeTemporaire> __retValue;
            try
            {
                // i starts at 0 for each call, so the retry count never carries over between
                // calls.
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // On success the break leaves the loop with __retValue assigned; the only
                        // other exit is the rethrow.
                        __retValue = this.InnerInterface.DemanderCodeTempoPI(domaineId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives the exception and the number of earlier
                        // failures. Returning true on the third failure, for example, means it was
                        // passed i = 2 and a fourth attempt follows.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
                        }
                        else
                        {
                            // The exception goes to the caller unchanged, after AfterCall has run
                            // in the finally block.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DemanderCodeTempoPI");
            }
            return __retValue;
        }

        /// <summary>
        /// Same forwarding and retry as DemanderCodeTempoPI, with the same argument and result
        /// types, but under its own method name.
        /// </summary>
        public virtual BusinessResult<CodeTemporaire> DemanderCodeTempoChangementPostePI(int domaineId)
        {
            this.BeforeCall("DemanderCodeTempoChangementPostePI");
            int i;
            Lanlavik.Data.BusinessResult<CodeTemporaire> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.DemanderCodeTempoChangementPostePI(domaineId);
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
                this.AfterCall("DemanderCodeTempoChangementPostePI");
            }
            return __retValue;
        }

        /// <summary>
        /// Passes the domain and the code string through as they are. A retry sends the same
        /// codeTempo again.
        /// </summary>
        public virtual BusinessResult DemanderAuthentificationPIViaCodeTempo(int domaineId, string codeTempo)
        {
            this.BeforeCall("DemanderAuthentificationPIViaCodeTempo");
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
                        __retValue = this.InnerInterface.DemanderAuthentificationPIViaCodeTempo(domaineId, codeTempo);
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
                // Runs once per call, however many attempts the loop made.
                this.AfterCall("DemanderAuthentificationPIViaCodeTempo");
            }
            return __retValue;
        }
    }

    /// <summary>
    /// Mirror of the adapter above: it implements IGestionCodeTempoPIServiceDynamic_ForWCF over an
    /// IGestionCodeTempoPIService held by StandardServiceStubBase. It has no constructor of its
    /// own.
    /// </summary>
    public class GestionCodeTempoPIService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IGestionCodeTempoPIService>, IGestionCodeTempoPIServiceDynamic_ForWCF
    {
        /// <summary>
        /// Forwards the domain id to InnerInterface and returns its result without changing it.
        /// </summary>
        public virtual BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId)
        {
            this.BeforeCall("DemanderCodeTempoPI");
            int i;
            Lanlavik.Data.BusinessResult<CodeTemporaire> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.DemanderCodeTempoPI(domaineId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // As on the client adapter, a true answer sends the same domaineId again
                        // and false rethrows.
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
                this.AfterCall("DemanderCodeTempoPI");
            }
            return __retValue;
        }

        /// <summary>
        /// Identical bracketing to DemanderCodeTempoPI; only the method name passed to the hooks
        /// and to InnerInterface differs.
        /// </summary>
        public virtual BusinessResult<CodeTemporaire> DemanderCodeTempoChangementPostePI(int domaineId)
        {
            this.BeforeCall("DemanderCodeTempoChangementPostePI");
            int i;
            Lanlavik.Data.BusinessResult<CodeTemporaire> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.DemanderCodeTempoChangementPostePI(domaineId);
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
                this.AfterCall("DemanderCodeTempoChangementPostePI");
            }
            return __retValue;
        }

        /// <summary>
        /// The two arguments keep their order, domaineId before codeTempo, on the way to
        /// InnerInterface.
        /// </summary>
        public virtual BusinessResult DemanderAuthentificationPIViaCodeTempo(int domaineId, string codeTempo)
        {
            this.BeforeCall("DemanderAuthentificationPIViaCodeTempo");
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
                        __retValue = this.InnerInterface.DemanderAuthentificationPIViaCodeTempo(domaineId, codeTempo);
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
                this.AfterCall("DemanderAuthentificationPIViaCodeTempo");
            }
            return __retValue;
        }
    }

    /// <summary>
    /// Single-channel client for IGestionCodeTempoPIService. Each method turns its arguments into
    /// SingleChannelCallParameter objects and sends them with the method's name through CallMethod.
    /// </summary>
    public class IGestionCodeTempoPIService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI.IGestionCodeTempoPIService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All three values go straight to SingleChannelProxyBase; nothing is kept in this class.
        /// </summary>
        public IGestionCodeTempoPIService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId)
        {
            this.BeforeCall("DemanderCodeTempoPI");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __domaineId_parameter;
            Lanlavik.Data.BusinessResult<CodeTemporaire> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // The int is wrapped with typeof(int) and the modifier None. Because the
                        // wrapper is built inside the try, each retry creates a new one.
                        __domaineId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The target is identified only by the interface type, this name string
                        // and the one-element array, so this string must follow any rename of the
                        // interface method. A failed cast is caught like any other exception and
                        // offered to OnExceptionCall.
                        __retValue = ((Lanlavik.Data.BusinessResult<CodeTemporaire>)(this.CallMethod(typeof(IGestionCodeTempoPIService), "DemanderCodeTempoPI", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __domaineId_parameter })));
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
                this.AfterCall("DemanderCodeTempoPI");
            }
            return __retValue;
        }

        public virtual BusinessResult<CodeTemporaire> DemanderCodeTempoChangementPostePI(int domaineId)
        {
            this.BeforeCall("DemanderCodeTempoChangementPostePI");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __domaineId_parameter;
            Lanlavik.Data.BusinessResult<CodeTemporaire> __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __domaineId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only the method name differs from DemanderCodeTempoPI; the packing and
                        // the cast are the same.
                        __retValue = ((Lanlavik.Data.BusinessResult<CodeTemporaire>)(this.CallMethod(typeof(IGestionCodeTempoPIService), "DemanderCodeTempoChangementPostePI", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __domaineId_parameter })));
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
                this.AfterCall("DemanderCodeTempoChangementPostePI");
            }
            return __retValue;
        }

        public virtual BusinessResult DemanderAuthentificationPIViaCodeTempo(int domaineId, string codeTempo)
        {
            this.BeforeCall("DemanderAuthentificationPIViaCodeTempo");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __domaineId_parameter;
            Lanlavik.ServiceModel.SingleChannelCallParameter __codeTempo_parameter;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __domaineId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Declared as typeof(string), so a null codeTempo is still sent with a
                        // type.
                        __codeTempo_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeTempo, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The array keeps the interface order, domaineId first and codeTempo
                        // second. The result is cast to the non-generic BusinessResult.
                        __retValue = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IGestionCodeTempoPIService), "DemanderAuthentificationPIViaCodeTempo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __domaineId_parameter, __codeTempo_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            // The retry rebuilds both wrappers from the same domaineId and
                            // codeTempo.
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
                // Runs after a success and after a rethrow, with the same name that BeforeCall
                // received.
                this.AfterCall("DemanderAuthentificationPIViaCodeTempo");
            }
            return __retValue;
        }
    }
}
