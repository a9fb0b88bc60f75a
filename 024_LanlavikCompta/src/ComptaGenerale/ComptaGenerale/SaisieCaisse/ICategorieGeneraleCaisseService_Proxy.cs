/*
 * Implements ICategorieGeneraleCaisseService for callers by sending each call by name through
 * SingleChannelProxyBase.CallMethod. Both methods build a positional array of value-and-type
 * parameters and name the interface and method. They cast the returned object to the declared
 * result. Each attempt is wrapped in BeforeCall, AfterCall and a retry loop driven by
 * OnExceptionCall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    public class ICategorieGeneraleCaisseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieGeneraleCaisseService {
        /// <summary>
        /// All construction arguments go to the base, and the class declares no fields.
        /// </summary>
        public ICategorieGeneraleCaisseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        /// <summary>
        /// The add, modify and delete lists are sent as three separate parameters in that order,
        /// matching the interface signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCategorieGeneraleCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeSuppr) {
            this.BeforeCall("EnregistrerCategorieGeneraleCaisse");
            // The retry count passed to OnExceptionCall is 0 before any retry.
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        // Each entry is typed IList<CategorieGeneraleCaisse>, which keeps the
                        // parameter type known when a list is null. The array is recreated on each
                        // attempt but refers to the same list objects.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAjout, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModif, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSuppr, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>))};
                        // The string must equal the interface method name, and the compiler does
                        // not check it. A failed cast of the returned object is caught below and
                        // handled like a call failure.
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieGeneraleCaisseService), "EnregistrerCategorieGeneraleCaisse", parameters)));
                    } catch (System.Exception e) {
                        exception = e;
                        // True means another attempt with num raised by one; false rethrows the
                        // original exception unchanged.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Executed once, whether the loop ended by success or by rethrow.
                this.AfterCall("EnregistrerCategorieGeneraleCaisse");
            }
            // Only reachable after the break that follows a completed call, so result is assigned.
            return result;
        }
        /// <summary>
        /// Loads the categories for a dossierId and domaineId through the same named-call and retry
        /// sequence.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>> ChargerListeCategorieGeneraleCaisse(System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerListeCategorieGeneraleCaisse");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>> result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int))};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieGeneraleCaisseService), "ChargerListeCategorieGeneraleCaisse", parameters)));
                    } catch (System.Exception e) {
                        exception = e;
                        // Example: failures reported with 0 and 1 both return true, so num reaches
                        // 2 and a third attempt is made with a fresh two-entry array.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                this.AfterCall("ChargerListeCategorieGeneraleCaisse");
            }
            return result;
        }
    }
}
