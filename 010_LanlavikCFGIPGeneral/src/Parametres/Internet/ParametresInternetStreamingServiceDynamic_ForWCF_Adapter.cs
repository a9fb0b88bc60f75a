/*
 * Exposes IParametresInternetStreamingService by forwarding each of its six operations to
 * InnerInterface, which is inherited from ServiceProxyBase and typed as
 * IParametresInternetStreamingServiceDynamic_ForWCF. The endpoint configuration name,
 * configuration file, context and service provider go only to the base class; this class declares
 * no fields. Each method runs BeforeCall, then retries the forwarded call for as long as
 * OnExceptionCall returns true for the exception and current retry count, and calls AfterCall in
 * finally whatever the outcome.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    
    /// <summary>
    /// Tells the debugger to step over these forwarding methods rather than into them.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ParametresInternetStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametresInternetStreamingServiceDynamic_ForWCF>, IParametresInternetStreamingService
    {
        
        /// <summary>
        /// All four arguments go straight to ServiceProxyBase; none is checked or stored here.
        /// </summary>
        public ParametresInternetStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Forwards with no arguments and returns the inner ModeleMailStreamResponse unchanged,
        /// including null. For example, one failure with OnExceptionCall(ex, 0) returning true
        /// followed by a success produces two inner calls, one BeforeCall and one AfterCall.
        /// </summary>
        public virtual ModeleMailStreamResponse ChargerModelesMail()
        {
            this.BeforeCall("ChargerModelesMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every attempt, so a retry uses whatever
                        // instance the base exposes at that moment.
                        return this.InnerInterface.ChargerModelesMail();
                    }
                    catch (global::System.Exception exception)
                    {
                        // False ends the loop through the rethrow below, which keeps the original
                        // exception and stack trace.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerModelesMail");
            }
        }
        
        /// <summary>
        /// parametreModele is forwarded as is, and the same instance is passed on every retry. The
        /// result is the inner ResponseBase, not a copy.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerModeleMail(ModeleMailStreamParameters parametreModele)
        {
            this.BeforeCall("EnregistrerModeleMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerModeleMail(parametreModele);
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerModeleMail");
            }
        }
        
        /// <summary>
        /// Same forwarding as EnregistrerModeleMail with the same ModeleMailStreamParameters type;
        /// only the inner operation differs.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerModeleMail(ModeleMailStreamParameters parametreModele)
        {
            this.BeforeCall("SupprimerModeleMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerModeleMail(parametreModele);
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerModeleMail");
            }
        }
        
        /// <summary>
        /// Parameterless like ChargerModelesMail, but it returns a SignatureMailStreamResponse.
        /// </summary>
        public virtual SignatureMailStreamResponse ChargerUtilisateurSignatureMail()
        {
            this.BeforeCall("ChargerUtilisateurSignatureMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerUtilisateurSignatureMail();
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerUtilisateurSignatureMail");
            }
        }
        
        /// <summary>
        /// Forwards a SignatureMailStreamParameters object unchanged and returns the inner
        /// ResponseBase.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature)
        {
            this.BeforeCall("EnregistrerUtilisateurSignatureMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerUtilisateurSignatureMail(parametreSignature);
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerUtilisateurSignatureMail");
            }
        }
        
        /// <summary>
        /// Same parameter type as EnregistrerUtilisateurSignatureMail; the retry count starts again
        /// at 0 for this call.
        /// </summary>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature)
        {
            this.BeforeCall("SupprimerUtilisateurSignatureMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerUtilisateurSignatureMail(parametreSignature);
                    }
                    catch (global::System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerUtilisateurSignatureMail");
            }
        }
    }
}
