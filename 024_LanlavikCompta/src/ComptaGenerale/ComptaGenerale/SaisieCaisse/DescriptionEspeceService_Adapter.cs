/*
 * Implements IDescriptionEspeceServiceDynamic_ForWCF by forwarding to the InnerInterface of its
 * StandardServiceStubBase<IDescriptionEspeceService> base, the reverse of
 * DescriptionEspeceServiceDynamic_ForWCF_Adapter. Its single method follows the same sequence of
 * BeforeCall, retry loop and AfterCall.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class DescriptionEspeceService_Adapter : StandardServiceStubBase<IDescriptionEspeceService>, IDescriptionEspeceServiceDynamic_ForWCF
 {
     public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DescriptionEspece>> ChargerListeDescriptionEspece(System.Collections.Generic.IList<string> listeDevise)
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
                     // Only a true result counts as a retry and raises numRetour; a false result
                     // leaves the loop by rethrowing.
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
             // AfterCall runs once, after either the returned result or the rethrow.
             this.AfterCall("ChargerListeDescriptionEspece");
         }
     }
	}
}
