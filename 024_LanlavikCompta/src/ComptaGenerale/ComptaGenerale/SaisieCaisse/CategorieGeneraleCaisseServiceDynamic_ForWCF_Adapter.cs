/*
 * Lets callers use the ICategorieGeneraleCaisseService contract while each call is carried out
 * through the InnerInterface supplied by
 * ServiceProxyBase<ICategorieGeneraleCaisseServiceDynamic_ForWCF>. Both methods follow the same
 * sequence. BeforeCall runs with the method name, then one or more attempts go to InnerInterface,
 * then AfterCall runs with the same name once the attempts end. Retries are decided by the base
 * class's OnExceptionCall, which receives the failure and the number of retries already granted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    public class CategorieGeneraleCaisseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICategorieGeneraleCaisseServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICategorieGeneraleCaisseService {
        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase, and this class declares no fields
        /// of its own.
        /// </summary>
        public CategorieGeneraleCaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        /// <summary>
        /// Forwards the add, modify and delete lists in that order without inspecting them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCategorieGeneraleCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeAjout, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeSuppr) {
            this.BeforeCall("EnregistrerCategorieGeneraleCaisse");
            // Counts the retries granted so far, starting at 0 for the first failure.
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        result = ((Lanlavik.Data.BusinessResult)(this.InnerInterface.EnregistrerCategorieGeneraleCaisse(listeAjout, listeModif, listeSuppr)));
                    } catch (System.Exception e) {
                        exception = e;
                        // A true answer sends the same arguments again. A false answer makes the
                        // bare throw rethrow the original exception with its stack. Example: the
                        // first failure is reported with 0 and answered true, so num becomes 1. A
                        // second failure reported with 1 and answered false ends the call.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Runs once per public call, after success or after the final rethrow, not once
                // per attempt.
                this.AfterCall("EnregistrerCategorieGeneraleCaisse");
            }
            // The loop exits only through the break after a completed call, so result is always
            // assigned here.
            return result;
        }
        /// <summary>
        /// Uses the same retry sequence, with dossierId and domaineId passed straight through.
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
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>>)(this.InnerInterface.ChargerListeCategorieGeneraleCaisse(dossierId, domaineId)));
                    } catch (System.Exception e) {
                        exception = e;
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
