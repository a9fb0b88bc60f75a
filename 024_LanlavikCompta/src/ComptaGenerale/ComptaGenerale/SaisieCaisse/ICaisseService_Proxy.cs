/*
 * Implements ICaisseService on the client side by turning each method into a call by name through
 * SingleChannelProxyBase.CallMethod. Each method packs its arguments into an array of
 * SingleChannelCallParameter entries, each holding a value and its declared type. It names
 * ICaisseService and the method as a string, then casts the returned object to the interface's
 * result type. BeforeCall and AfterCall bracket the call. A failure is retried while
 * OnExceptionCall returns true, with the retry count as its second argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    public class ICaisseService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService {
        /// <summary>
        /// The caller, provider and client context all go to SingleChannelProxyBase. The proxy
        /// declares no fields, so every call relies on what the base was given.
        /// </summary>
        public ICaisseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        /// <summary>
        /// Loads one caisse, sending caisseId, dossierId and domaineId as a positional array in
        /// signature order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> ChargerCaisseParId(System.Guid caisseId, System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerCaisseParId");
            // Counts the retries granted so far, starting at 0, and rises by one each time
            // OnExceptionCall allows another attempt.
            int num = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        // The array is rebuilt on each attempt from the method arguments. Each
                        // entry states its declared type explicitly instead of relying on the
                        // runtime type of the boxed value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(caisseId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int))};
                        // The method name is a plain string paired with typeof(ICaisseService),
                        // and the compiler does not check it against the interface. The cast sits
                        // inside the try, so a returned object of another type raises
                        // InvalidCastException and is offered to OnExceptionCall like any other
                        // failure.
                        result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService), "ChargerCaisseParId", parameters)));
                    } catch (System.Exception e) {
                        exception = e;
                        // Example: a first failure is reported with 0. If that returns true, num
                        // becomes 1 and a second attempt builds a fresh array. If the next failure
                        // is answered false, the bare throw rethrows it unchanged.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Runs once per public call, after success or after the rethrow.
                this.AfterCall("ChargerCaisseParId");
            }
            // The loop exits only through the break after a completed call, so result is set
            // whenever this line is reached.
            return result;
        }
        /// <summary>
        /// Loads the caisse list for a dossierId and domaineId through the same call-by-name and
        /// retry sequence, with two parameters.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> ChargerListCaisse(System.Guid dossierId, int domaineId) {
            this.BeforeCall("ChargerListCaisse");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int))};
                        result = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService), "ChargerListCaisse", parameters)));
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
                this.AfterCall("ChargerListCaisse");
            }
            return result;
        }
        /// <summary>
        /// Sends one Caisse object together with domaineId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse caisse, int domaineId) {
            this.BeforeCall("AjouterCaisse");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        // The declared type is given explicitly, so a null caisse still travels
                        // with its Caisse type; this proxy does not check it for null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(caisse, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int))};
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService), "AjouterCaisse", parameters)));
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
                this.AfterCall("AjouterCaisse");
            }
            return result;
        }
        /// <summary>
        /// Takes a single ParametrageDuplicationCaisse, so the whole request travels as one object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DupliquerCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ParametrageDuplicationCaisse parametrage) {
            this.BeforeCall("DupliquerCaisse");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrage, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ParametrageDuplicationCaisse))};
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService), "DupliquerCaisse", parameters)));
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
                this.AfterCall("DupliquerCaisse");
            }
            return result;
        }
        /// <summary>
        /// Saves the modified and deleted caisses together with dossierId, domaineId and the string
        /// deviseParDefaut, sent as five positional parameters.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeSuppr, System.Guid dossierId, int domaineId, string deviseParDefaut) {
            this.BeforeCall("EnregistrerListeCaisse");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                System.Exception exception;
                for (
                ; ; ) {
                    try {
                        // Both lists are declared as IList<Caisse> and deviseParDefaut as string,
                        // so each entry keeps a known type even when its value is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeModif, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(listeSuppr, typeof(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int)), 
                            new Lanlavik.ServiceModel.SingleChannelCallParameter(deviseParDefaut, typeof(string))};
                        result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.ICaisseService), "EnregistrerListeCaisse", parameters)));
                    } catch (System.Exception e) {
                        exception = e;
                        // Each retry resends the same list instances and string, and a failed
                        // attempt leaves result unassigned.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                            continue;
                        } else throw;
                    }
                    break;
                }
            } finally {
                // Pairs with the BeforeCall above; both use the literal method name.
                this.AfterCall("EnregistrerListeCaisse");
            }
            return result;
        }
    }
}
