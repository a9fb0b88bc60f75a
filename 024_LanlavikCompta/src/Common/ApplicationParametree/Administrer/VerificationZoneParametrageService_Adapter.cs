/*
 * Puts one screen parameter-zone check behind two wrappers that share the same call shape.
 * VerificationZoneParametrageService_Adapter holds an IVerificationZoneParametrageService in
 * InnerInterface and exposes it as IVerificationZoneParametrageServiceDynamic_ForWCF, passing all
 * four arguments through unchanged. IVerificationZoneParametrageService_Proxy implements the plain
 * interface itself: it wraps each argument in a SingleChannelCallParameter and hands them to
 * CallMethod with the operation name. In both, BeforeCall runs once, attempts repeat until one
 * returns or OnExceptionCall declines, and AfterCall runs once in finally.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class VerificationZoneParametrageService_Adapter
        : StandardServiceStubBase<IVerificationZoneParametrageService>, IVerificationZoneParametrageServiceDynamic_ForWCF
    {
        public virtual BusinessResult<string> VerifierZoneParametragePourEcran(System.Guid ecranId, string zoneParametrage, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            // Sits outside the try, so it runs once per call rather than once per attempt, and an
            // exception thrown here skips AfterCall.
            BeforeCall("VerifierZoneParametragePourEcran");
            try
            {
                // The loop has no exit test of its own and ends only by returning or rethrowing.
                // __retry counts failed attempts: after two failures OnExceptionCall has seen 0
                // and then 1.
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        return InnerInterface.VerifierZoneParametragePourEcran(ecranId, zoneParametrage, listePerimetreId, perimetreVersionId);
                    }
                    catch (Exception __exception)
                    {
                        // If this returns true, the exception is dropped and the call repeats with
                        // the same arguments, including the same listePerimetreId instance. If it
                        // returns false, the bare throw rethrows the original exception with its
                        // stack trace.
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierZoneParametragePourEcran");
            }
        }
    }
    public class IVerificationZoneParametrageService_Proxy : SingleChannelProxyBase, IVerificationZoneParametrageService, IServiceBase
    {
        public IVerificationZoneParametrageService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        public virtual BusinessResult<string> VerifierZoneParametragePourEcran(System.Guid ecranId, string zoneParametrage, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("VerifierZoneParametragePourEcran");
            try
            {
                for (int __retry = 0; ; __retry++)
                {
                    try
                    {
                        // The parameters are rebuilt inside the try on every attempt. Each one
                        // records the declared parameter type explicitly rather than reading the
                        // runtime type of the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(zoneParametrage, typeof(string), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The cast sits inside the try, so a result of another type raises
                        // InvalidCastException, which also passes through OnExceptionCall.
                        return (BusinessResult<string>)this.CallMethod(typeof(IVerificationZoneParametrageService), "VerifierZoneParametragePourEcran", parameter1, parameter2, parameter3, parameter4);
                    }
                    catch (Exception __exception)
                    {
                        if (!this.OnExceptionCall(__exception, __retry))
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once, even when the final attempt rethrows.
                this.AfterCall("VerifierZoneParametragePourEcran");
            }
        }
    }
}
