/*
 * Works in the opposite direction to CoffreServiceDynamic_ForWCF_Adapter. It implements
 * ICoffreServiceDynamic_ForWCF and forwards every call to the InnerInterface supplied by its
 * StandardServiceStubBase<ICoffreService> base. Each method wraps the forwarded call in BeforeCall
 * and AfterCall under the method's own name. It retries failures for as long as OnExceptionCall
 * returns true. The class declares no constructor or fields, so the inner service is wired
 * entirely by the base class.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
 public class CoffreService_Adapter : StandardServiceStubBase<ICoffreService>, ICoffreServiceDynamic_ForWCF
 {
     public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> ChargerCoffreParId(System.Guid coffreId, System.Guid dossierId, int domaineId)
     {
         // BeforeCall is called before the try, so if it throws, AfterCall is not run for this
         // call.
         this.BeforeCall("ChargerCoffreParId");
         try
         {
             // The count starts at zero for each incoming call; it is local and never shared
             // between calls or methods.
             int numRetour = 0;
             while (true)
             {
                 try
                 {
                     // Each pass invokes the inner service again with the same arguments, and a
                     // successful return leaves both the loop and the method at once.
                     return this.InnerInterface.ChargerCoffreParId(coffreId, dossierId, domaineId);
                 }
                 catch (Exception ex)
                 {
                     // OnExceptionCall receives the exception and the number of retries before it;
                     // true means try again and false means give up. Example: if the first two
                     // failures, at counts 0 and 1, get true, a false on the third failure at
                     // count 2 rethrows that third exception.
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
             this.AfterCall("ChargerCoffreParId");
         }
     }

     /// <summary>
     /// The inner list result is passed back as received; an empty or null list gets no check here.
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
     /// All five arguments, including both lists and deviseParDefaut, are forwarded in declared
     /// order with no null or empty check.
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
     /// Follows the same bracket-and-retry steps, with coffre and domaineId passed straight
     /// through.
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
             // AfterCall receives only the method name and not the outcome, so a success and a
             // rethrown exception reach it the same way.
             this.AfterCall("AjouterCoffre");
         }
     }
	}
}
