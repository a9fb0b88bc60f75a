/*
 * Client-side implementation of IParametrerDonneesStreamingService that turns its one operation
 * into a CallMethod request on the SingleChannelProxyBase. The request names the contract type and
 * the operation by string and wraps the argument as a typed SingleChannelCallParameter. Each call
 * is bracketed by BeforeCall and AfterCall, and a failed attempt is retried for as long as
 * OnExceptionCall returns true.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;
  using Lanlavik.ServiceModel.Streaming;

  [Component("99fe7f93-56b2-450a-857d-bb48b58486fb")]
  public class IParametrerDonneesStreamingService_Proxy : SingleChannelProxyBase, IParametrerDonneesStreamingService, IServiceBase
  {
    public IParametrerDonneesStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
      : base(caller, serviceProvider, clientContext) {
    }
    public virtual StreamResponse ObtenirArborescenceClasseMetier(ParametreObtenirArborescenceClasseMetier parametres)
    {
      this.BeforeCall("ObtenirArborescenceClasseMetier");
      try {
        int i = 0;
        while (true) {
          try {
            // Built inside the loop, so every retry wraps the argument anew; the type given is the
            // declared one from typeof, not the runtime type of parametres.
            SingleChannelCallParameter p = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirArborescenceClasseMetier), SingleChannelCallParameterModifier.None);
            return ((StreamResponse)(this.CallMethod(typeof(IParametrerDonneesStreamingService), "ObtenirArborescenceClasseMetier", new SingleChannelCallParameter[] { p })));
          } catch (System.Exception e) {
            // i counts the attempts that have already failed: it is 0 on the first failure and 1
            // on the second; once OnExceptionCall returns false, the bare throw rethrows the
            // caught exception with its stack trace.
            if (this.OnExceptionCall(e, i)) {
              i++;
            } else {
              throw;
            }
          }
        }
      } finally {
        this.AfterCall("ObtenirArborescenceClasseMetier");
      }
    }
  }
}
