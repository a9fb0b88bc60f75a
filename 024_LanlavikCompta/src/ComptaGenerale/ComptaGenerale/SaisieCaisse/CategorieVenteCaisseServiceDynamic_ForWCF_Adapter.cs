/*
 * Lets callers use ICategorieVenteCaisseService while each call is carried out through the
 * InnerInterface supplied by ServiceProxyBase<ICategorieVenteCaisseServiceDynamic_ForWCF>. Each
 * method wraps one forwarded call in BeforeCall and AfterCall with its method name. Retry
 * decisions are left to OnExceptionCall, which receives the exception and the count of earlier
 * retries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    public class CategorieVenteCaisseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICategorieVenteCaisseServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieVenteCaisseService {
        /// <summary>
        /// The endpoint name, configuration file, client context and provider all go to the base
        /// unchanged.
        /// </summary>
        public CategorieVenteCaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        /// <summary>
        /// caisseId may be null and is forwarded as is, so a load without a caisse is handled, if
        /// at all, by the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> ChargerListCategorieVente(System.Guid dossierId, Nullable<System.Guid> caisseId, int domaineId) {
            this.BeforeCall("ChargerListCategorieVente");
            // Counts the retries granted so far. It is 0 on the first failure and rises only when
            // OnExceptionCall allows another attempt.
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>> result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieVenteCaisse>>)(this.InnerInterface.ChargerListCategorieVente(dossierId, caisseId, domaineId)));
                    } catch (System.Exception e) {
                        exception = e;
                        // A true answer sends the same three arguments again, and a false answer
                        // rethrows the original exception. Example: failures reported with 0 and 1
                        // are both answered true, then the third attempt succeeds and its result
                        // is returned.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Runs exactly once after the loop ends by success or by rethrow.
                this.AfterCall("ChargerListCategorieVente");
            }
            return result;
        }
        /// <summary>
        /// Forwards the add, modify and delete lists together with dossierId, caisseId and
        /// domaineId in one call, in signature order, without inspecting the lists.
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
                        result = ((Lanlavik.Data.BusinessResult)(this.InnerInterface.ListeCategorieVenteAjout(listeCategorieAjout, listeCategorieModification, listeCategorieSuppression, dossierId, caisseId, domaineId)));
                    } catch (System.Exception e) {
                        exception = e;
                        // A retry resends the same list instances that were passed in.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Pairs with the BeforeCall above and is reached even when the final attempt
                // throws.
                this.AfterCall("ListeCategorieVenteAjout");
            }
            return result;
        }
    }
}
