/*
 * Works in the opposite direction from ParametresInternetStreamingServiceDynamic_ForWCF_Adapter.
 * It implements IParametresInternetStreamingServiceDynamic_ForWCF by forwarding the same six
 * operations to an IParametresInternetStreamingService, which StandardServiceStubBase exposes as
 * InnerInterface. No constructor is declared, so the class gets the implicit parameterless one,
 * and the target of InnerInterface is set outside this class. Each forwarded call sits inside the
 * same pattern: BeforeCall, a retry loop governed by OnExceptionCall, and AfterCall in finally.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    
    /// <summary>
    /// Tells the debugger to step over these members instead of stopping inside them.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ParametresInternetStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametresInternetStreamingService>, IParametresInternetStreamingServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Returns the inner ModeleMailStreamResponse exactly as received, null included.
        /// </summary>
        public virtual ModeleMailStreamResponse ChargerModelesMail()
        {
            // Runs before the try, so if it throws, the matching AfterCall is skipped.
            this.BeforeCall("ChargerModelesMail");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The property is read on each attempt, so every retry goes to whatever
                        // InnerInterface holds at that point.
                        return this.InnerInterface.ChargerModelesMail();
                    }
                    catch (global::System.Exception exception)
                    {
                        // The count passed is the number of retries already made: 0 after the
                        // first failure, 1 after the second.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (1 + retryCount);
                            continue;
                        }
                        // Rethrows the original exception unchanged once OnExceptionCall declines
                        // another attempt.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, whether it succeeded on the first attempt, after retries, or
                // with an exception.
                this.AfterCall("ChargerModelesMail");
            }
        }
        
        /// <summary>
        /// Passes parametreModele through without checks and returns the inner ResponseBase
        /// unchanged.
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
        /// Same parameter and return types as EnregistrerModeleMail, forwarded to the inner delete
        /// operation.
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
        /// Parameterless; the inner SignatureMailStreamResponse is returned as received.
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
        /// The same SignatureMailStreamParameters instance is handed to every attempt, including
        /// retries.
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
        /// Mirror of EnregistrerUtilisateurSignatureMail with the same parameter type, forwarded to
        /// the inner delete operation.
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
