/*
 * Stub that goes the reverse way to LettrageStreamingServiceDynamic_ForWCF_Adapter. It implements
 * ILettrageStreamingServiceDynamic_ForWCF and hands ChargerListeAnomalies to InnerInterface from
 * StandardServiceStubBase<ILettrageStreamingService>, with the same BeforeCall, retry and
 * AfterCall sequence.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// No constructor is declared, so StandardServiceStubBase must offer a parameterless one.
    /// </summary>
    public class LettrageStreamingService_Adapter: StandardServiceStubBase<ILettrageStreamingService>, ILettrageStreamingServiceDynamic_ForWCF
    {
        
        public virtual StreamResponse ChargerListeAnomalies(AnomaliesParameters paramsAnomalies)
        {
            this.BeforeCall("ChargerListeAnomalies");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return ((StreamResponse)(this.InnerInterface.ChargerListeAnomalies(paramsAnomalies)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // The finally block runs before the StreamResponse reaches the caller, so
                // AfterCall happens before anyone reads from the stream.
                this.AfterCall("ChargerListeAnomalies");
            }
        }
    }
}
