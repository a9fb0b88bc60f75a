/*
 * Client-side proxy that sends three operations to IInterfaceParametrageStreamingServiceV1 through
 * SingleChannelProxyBase: two file loads for a criterion and one ECR file import. Each method
 * brackets its work with BeforeCall and AfterCall under the operation name, wraps its single
 * argument as an In parameter, and invokes CallMethod with the interface type and that same name.
 * On failure, OnExceptionCall gets the exception and the retry count, and its boolean answer
 * chooses between another attempt and rethrowing.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Définition du proxy de l'interface IInterfaceParametrageStreamingServiceV1
    /// </summary>
    public class IInterfaceParametrageStreamingServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IInterfaceParametrageStreamingServiceV1, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Constructeur du proxy de l'interface IInterfaceParametrageStreamingServiceV1
        /// </summary>
        /// <param name = "caller">SingleChannelCaller</param>
        /// <param name = "serviceProvider">ServiceProvider</param>
        /// <param name = "clientContext">ClientContext</param>
        public IInterfaceParametrageStreamingServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Lecture du fichier d'aide d'une critère (ou sous-crit.)
        /// </summary>
        public virtual RetourChargerFichierV1 ChargerFichierAide(ParamChargerFichierV1 paramChargerFichierAide)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            this.BeforeCall("ChargerFichierAide");
            try
            {
                // Counts retries granted by OnExceptionCall, so the first failure is reported with
                // 0.
                int retryCounter = 0;
                // The loop ends only by returning a result or by rethrowing. For example, if two
                // attempts fail and OnExceptionCall returns true for 0 and 1, the third attempt's
                // result is returned with the counter at 2.
                for (; ; )
                {
                    try
                    {
                        // The parameter is rebuilt on every attempt, wrapping the same argument
                        // object with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramChargerFichierAide, typeof(ParamChargerFichierV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // CallMethod finds the operation by this name string, so it must match the
                        // interface member; its untyped result is cast to the declared return
                        // type.
                        return ((RetourChargerFichierV1)(this.CallMethod(typeof(IInterfaceParametrageStreamingServiceV1), "ChargerFichierAide", arg1)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCounter))
                        {
                            retryCounter = (retryCounter + 1);
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether it ended in success or a rethrow, not once
                // per attempt.
                this.AfterCall("ChargerFichierAide");
            }
        }
        
        /// <summary>
        /// Lecture du fichier de Pré-Treatement d'une critère (ou sous-crit.)
        /// </summary>
        public virtual RetourChargerFichierV1 ChargerFichierPreTraitement(ParamChargerFichierV1 paramChargerFichierPreTraitement)
        {
            // Same bracketing and retry pattern as ChargerFichierAide, under its own operation
            // name.
            this.BeforeCall("ChargerFichierPreTraitement");
            try
            {
                int retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramChargerFichierPreTraitement, typeof(ParamChargerFichierV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((RetourChargerFichierV1)(this.CallMethod(typeof(IInterfaceParametrageStreamingServiceV1), "ChargerFichierPreTraitement", arg1)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCounter))
                        {
                            retryCounter = (retryCounter + 1);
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
                this.AfterCall("ChargerFichierPreTraitement");
            }
        }
        
        /// <summary>
        /// Import d'un fichier au format ECR
        /// </summary>
        public virtual RetourImportFichierECRV1 ImporterFichierECR(ImportFichierECRParamV1 importFichierECRParam)
        {
            this.BeforeCall("ImporterFichierECR");
            try
            {
                int retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter arg1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(importFichierECRParam, typeof(ImportFichierECRParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast is inside the try, so an InvalidCastException from an
                        // unexpected result type also goes to OnExceptionCall.
                        return ((RetourImportFichierECRV1)(this.CallMethod(typeof(IInterfaceParametrageStreamingServiceV1), "ImporterFichierECR", arg1)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCounter))
                        {
                            retryCounter = (retryCounter + 1);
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
                // Uses the same name as BeforeCall above so both calls refer to one operation.
                this.AfterCall("ImporterFichierECR");
            }
        }
    }
}
