/*
 * Exposes the coffre operations through ICoffreService and forwards each call to the
 * InnerInterface supplied by its ServiceProxyBase<ICoffreServiceDynamic_ForWCF> base. All four
 * methods follow the same sequence. BeforeCall runs under the method name, then a loop invokes the
 * inner interface and lets OnExceptionCall decide whether a failure is retried, and AfterCall runs
 * under the same name at the end. Arguments and results pass through unchanged, and the class
 * declares no fields of its own.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class CoffreServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICoffreServiceDynamic_ForWCF>, ICoffreService
 {
     /// <summary>
     /// All four arguments go straight to the base constructor unchanged; the adapter does no setup
     /// of its own.
     /// </summary>
     public CoffreServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
         : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
     {
     }

     public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> ChargerCoffreParId(System.Guid coffreId, System.Guid dossierId, int domaineId)
     {
         // BeforeCall sits outside the retry loop, so it runs once per public call rather than
         // once per attempt, with the same name string as the AfterCall in the finally block.
         this.BeforeCall("ChargerCoffreParId");
         try
         {
             // numRetour counts the failures already handled, so OnExceptionCall receives 0 for
             // the first failure, 1 for the second, and so on.
             int numRetour = 0;
             // The loop has no bound of its own and ends only when the inner call returns or
             // OnExceptionCall returns false. Example: two failures then a success give
             // OnExceptionCall calls with 0 and 1, and the third attempt's result is returned.
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.ChargerCoffreParId(coffreId, dossierId, domaineId);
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
                         // A bare throw rethrows the caught exception with its stack trace kept,
                         // so the caller sees the inner failure and not a wrapped one.
                         throw;
                     }
                 }


             }
         }
         finally
         {
             // Being in finally, AfterCall runs once whether the call returned or the last
             // exception escaped.
             this.AfterCall("ChargerCoffreParId");
         }
     }

     /// <summary>
     /// Uses the same retry pattern as ChargerCoffreParId; dossierId and domaineId are forwarded as
     /// given, with no local check.
     /// </summary>
     public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre>> ChargerListCoffre(System.Guid dossierId, int domaineId)
     {
         this.BeforeCall("ChargerListCoffre");
         try
         {
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.ChargerListCoffre(dossierId, domaineId);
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
             this.AfterCall("ChargerListCoffre");
         }
     }

     /// <summary>
     /// On a retry the same list instances and values are passed again; nothing is copied or
     /// rebuilt between attempts.
     /// </summary>
     public virtual Lanlavik.Data.BusinessResult EnregistrerListeCoffre(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> listeSuppr, System.Guid dossierId, int domaineId, string deviseParDefaut)
     {
         this.BeforeCall("EnregistrerListeCoffre");
         try
         {
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.EnregistrerListeCoffre(listeModif, listeSuppr, dossierId, domaineId, deviseParDefaut);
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
             this.AfterCall("EnregistrerListeCoffre");
         }
     }

     /// <summary>
     /// The non-generic BusinessResult from the inner call is returned as received; the adapter
     /// never inspects or alters it.
     /// </summary>
     public virtual Lanlavik.Data.BusinessResult AjouterCoffre(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre coffre, int domaineId)
     {
         this.BeforeCall("AjouterCoffre");
         try
         {
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     return this.InnerInterface.AjouterCoffre(coffre, domaineId);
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
             this.AfterCall("AjouterCoffre");
         }
     }

	}
}
