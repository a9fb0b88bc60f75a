/*
 * Exposes IDescriptionEspeceService on top of the InnerInterface of a
 * ServiceProxyBase<IDescriptionEspeceServiceDynamic_ForWCF>. Its one method forwards the currency
 * list unchanged. The call is wrapped in BeforeCall and AfterCall and retried while
 * OnExceptionCall returns true, with the retry count starting at zero on each call.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class DescriptionEspeceServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDescriptionEspeceServiceDynamic_ForWCF>, IDescriptionEspeceService
 {
     /// <summary>
     /// Passes its four arguments to the base constructor untouched.
     /// </summary>
     public DescriptionEspeceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
         : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
     {
     }

     public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DescriptionEspece>> ChargerListeDescriptionEspece (System.Collections.Generic.IList<string> listeDevise)
     {
         this.BeforeCall("ChargerListeDescriptionEspece");
         try
         {
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.ChargerListeDescriptionEspece(listeDevise);
                 }
                 catch (Exception ex)
                 {
                     // The same listeDevise instance is sent again on every retry, and numRetour
                     // goes up by one each time.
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
             this.AfterCall("ChargerListeDescriptionEspece");
         }
     }

	}
}
