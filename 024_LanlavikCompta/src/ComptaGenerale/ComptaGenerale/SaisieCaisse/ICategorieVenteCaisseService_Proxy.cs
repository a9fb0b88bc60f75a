/*
 * Implements ICategorieVenteCaisseService for callers by forwarding each method by name through
 * SingleChannelProxyBase.CallMethod. The arguments become SingleChannelCallParameter entries that
 * hold the value and declared type, in signature order. The returned object is cast to the
 * declared result. Each call is bracketed by BeforeCall and AfterCall around a retry loop governed
 * by OnExceptionCall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    public class ICategorieVenteCaisseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieVenteCaisseService {
        /// <summary>
        /// Passes the channel caller, provider and client context to the base unchanged.
        /// </summary>
        public ICategorieVenteCaisseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        /// <summary>
        /// caisseId is nullable and is sent as is; this proxy applies no rule for a missing caisse.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> ChargerListCategorieVente(System.Guid dossierId, Nullable<System.Guid> caisseId, int domaineId) {
            this.BeforeCall("ChargerListCategorieVente");
            // Counts the retries allowed so far, starting at 0.
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        // caisseId is declared as Nullable<Guid> because a null value boxes to a
                        // bare null that carries no type of its own; the explicit type keeps the
                        // entry typed.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(caisseId, typeof(Nullable<System.Guid>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int))};
                        // The interface type and the method-name string select the operation, and
                        // the compiler does not check the string against
                        // ICategorieVenteCaisseService.
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieVenteCaisseService), "ChargerListCategorieVente", parameters)));
                    } catch (System.Exception e) {
                        exception = e;
                        // A true answer rebuilds the array and sends the call again. A false
                        // answer makes the bare throw keep the original exception and stack.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Runs once per call after the final attempt, whether it succeeded or not.
                this.AfterCall("ChargerListCategorieVente");
            }
            return result;
        }
        /// <summary>
        /// Sends three category lists plus dossierId, caisseId and domaineId as six positional
        /// parameters in one call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ListeCategorieVenteAjout(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieModification, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse> listeCategorieSuppression, System.Guid dossierId, Nullable<System.Guid> caisseId, int domaineId) {
            this.BeforeCall("ListeCategorieVenteAjout");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        // The order follows the interface signature, with the three lists first
                        // and then the identifiers. Each list entry is typed
                        // IList<CategorieVenteCaisse>, so a null list keeps its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCategorieAjout, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCategorieModification, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCategorieSuppression, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(caisseId, typeof(Nullable<System.Guid>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int))};
                        // A cast failure on the returned object is raised inside the try and goes
                        // through the retry decision like any other exception.
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieVenteCaisseService), "ListeCategorieVenteAjout", parameters)));
                    } catch (System.Exception e) {
                        exception = e;
                        // Example: one failure reported with 0 and answered true sets num to 1. A
                        // success on the second attempt then leaves the loop with that result.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Pairs with the BeforeCall at the top of the method and uses the same literal
                // name.
                this.AfterCall("ListeCategorieVenteAjout");
            }
            // The loop exits only through the break after a completed call, so result is always
            // assigned here.
            return result;
        }
    }
}
