/*
 * Implements IParametrerDonneesStreamingService on top of a ServiceProxyBase built over
 * IParametrerDonneesStreamingServiceDynamic_ForWCF, forwarding the one operation to InnerInterface
 * unchanged. The constructor only hands the endpoint configuration name, the configuration file,
 * the client context and the service provider to the base. The call keeps the BeforeCall,
 * OnExceptionCall retry and AfterCall pattern of the proxies here.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;
  using Lanlavik.ServiceModel.Streaming;

  [Component("1b488cfa-0582-4276-9c27-f1c65e4ac886")]
  public class ParametrerDonneesStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParametrerDonneesStreamingServiceDynamic_ForWCF>, IParametrerDonneesStreamingService
  {
    public ParametrerDonneesStreamingServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
      : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
    }
    public virtual StreamResponse ObtenirArborescenceClasseMetier(ParametreObtenirArborescenceClasseMetier parametres)
    {
      this.BeforeCall("ObtenirArborescenceClasseMetier");
      try {
        int i = 0;
        while (true) {
          try {
            // The argument and the result pass through untouched; a retry calls InnerInterface
            // again with the same parametres object.
            return this.InnerInterface.ObtenirArborescenceClasseMetier(parametres);
          } catch (System.Exception e) {
            // i is the count of earlier failures; a false from OnExceptionCall rethrows the
            // exception as caught.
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
