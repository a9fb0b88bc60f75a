/*
 * Mirror of the ForWCF adapter: a StandardServiceStubBase over IParametrerDonneesStreamingService
 * that exposes IParametrerDonneesStreamingServiceDynamic_ForWCF by forwarding to InnerInterface,
 * inside the same BeforeCall, OnExceptionCall retry and AfterCall pattern.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;
  using Lanlavik.ServiceModel.Streaming;

  [Component("99437ef6-1e03-4b7f-819a-1c9def9241ae")]
  public class ParametrerDonneesStreamingService_Adapter : StandardServiceStubBase<IParametrerDonneesStreamingService>, IParametrerDonneesStreamingServiceDynamic_ForWCF
  {
    public virtual StreamResponse ObtenirArborescenceClasseMetier(ParametreObtenirArborescenceClasseMetier parametres)
    {
      this.BeforeCall("ObtenirArborescenceClasseMetier");
      try {
        int i = 0;
        while (true) {
          try {
            // The result and any exception come straight from InnerInterface; an exception leaves
            // this method only when OnExceptionCall refuses a retry.
            return this.InnerInterface.ObtenirArborescenceClasseMetier(parametres);
          } catch (System.Exception e) {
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
