/*
 * Exposes IDonneeGraphiqueService by forwarding its two loading calls to the InnerInterface of a
 * ServiceProxyBase<IDonneeGraphiqueServiceDynamic_ForWCF>. Each call is wrapped in BeforeCall and
 * AfterCall under the method name. Any exception goes to OnExceptionCall with the number of
 * retries so far, and is then either retried or rethrown. Arguments and results cross the adapter
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class DonneeGraphiqueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDonneeGraphiqueServiceDynamic_ForWCF>, IDonneeGraphiqueService
 {
     /// <summary>
     /// Hands all four construction arguments to the base class as received.
     /// </summary>
     public DonneeGraphiqueServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
         : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
     {
     }

     /// <summary>
     /// dossierEtalonId and domaineEtalonId are forwarded as they are, so a null reaches the inner
     /// call as null. dateLundi is passed without any check or change of its day.
     /// </summary>
     public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ListeDonneeGraphiqueCaisse>> ChargerListeDonneeGraphique(System.Guid dossierId, int domaineId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.DateTime dateLundi, bool avecStatistique)
     {
         this.BeforeCall("ChargerListeDonneeGraphique");
         try
         {
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.ChargerListeDonneeGraphique(dossierId, domaineId, dossierEtalonId, domaineEtalonId, dateLundi, avecStatistique);
                 }
                 catch (Exception ex)
                 {
                     if (this.OnExceptionCall(ex, numRetour))
                     {
                         numRetour++;
                         continue;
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
             this.AfterCall("ChargerListeDonneeGraphique");
         }
     }

     /// <summary>
     /// Returns a single ListeDonneeGraphiqueCaisse rather than the list returned above;
     /// deviseParDefaut is forwarded with no null or empty check.
     /// </summary>
     public virtual Lanlavik.Data.BusinessResult<ListeDonneeGraphiqueCaisse> ChargerDonneeGraphique(System.Guid dossierId, int domaineId, string deviseParDefaut)
     {
         this.BeforeCall("ChargerDonneeGraphique");
         try
         {
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.ChargerDonneeGraphique(dossierId, domaineId, deviseParDefaut);
                 }
                 catch (Exception ex)
                 {
                     if (this.OnExceptionCall(ex, numRetour))
                     {
                         numRetour++;
                         continue;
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
             this.AfterCall("ChargerDonneeGraphique");
         }
     }

	}
}
