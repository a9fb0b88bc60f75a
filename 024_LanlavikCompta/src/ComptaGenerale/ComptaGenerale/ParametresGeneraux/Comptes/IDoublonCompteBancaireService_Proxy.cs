/*
 * A client proxy implements IDoublonCompteBancaireService by turning each call into a named method
 * invocation over a single channel. For each of the five operations it wraps every argument in a
 * SingleChannelCallParameter holding the value, its declared type and the In direction. It then
 * passes the contract type, the method name and the ordered parameter array to CallMethod from
 * SingleChannelProxyBase, and casts the returned object to the interface's return type. The
 * surrounding BeforeCall, retry loop and AfterCall follow the adapters' shape, so a failed attempt
 * rebuilds its parameters and calls CallMethod again.
 */
#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes {
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Proxy pour <see cref="T:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService"/>
    /// </summary>
    public class IDoublonCompteBancaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IDoublonCompteBancaireService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// The three arguments go to SingleChannelProxyBase unchanged, and the class declares no
        /// fields, so CallMethod and the hooks depend entirely on the base.
        /// </summary>
        public IDoublonCompteBancaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends the duplicate check for dossierId as a one-parameter call and returns whatever
        /// BusinessResult&lt;bool&gt; comes back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDoublonsCoordBancaire(System.Guid dossierId) {
            this.BeforeCall("ExisteDoublonsCoordBancaire");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        // Parameters are created inside the loop, so each retry sends new wrappers
                        // holding the same argument values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // CallMethod receives the contract type and the method name as a string,
                        // so renaming the interface member without editing this string leaves the
                        // two out of step. The cast sits inside the try: if the returned object
                        // has another type, the cast raises InvalidCastException, which reaches
                        // OnExceptionCall like any failure of the call itself.
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService), "ExisteDoublonsCoordBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameter1})));
                    }
                    catch (System.Exception ex) {
                        // As in the adapters, retry is the number of attempts that have already
                        // failed, starting at 0, and OnExceptionCall alone decides whether the
                        // loop goes round again.
                        if (this.OnExceptionCall(ex, retry)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs once per public call, after the last attempt, even when the
                // exception is rethrown.
                this.AfterCall("ExisteDoublonsCoordBancaire");
            }
        }
        
        /// <summary>
        /// The filter is sent as a single In parameter declared with its own
        /// FiltreDossierCompteBancaire type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> ChargerNombreDossierCompteBancaire(Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre) {
            this.BeforeCall("ChargerNombreDossierCompteBancaire");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        // The declared type is given explicitly rather than taken from the value,
                        // so a null filtre still carries its type: for filtre = null the wrapper
                        // holds null with type FiltreDossierCompteBancaire.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService), "ChargerNombreDossierCompteBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameter1})));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retry)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerNombreDossierCompteBancaire");
            }
        }
        
        /// <summary>
        /// Paging call with two parameters; the array order, key first and filter second, matches
        /// the interface signature.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.DossierCompteBancaire>> ChargerListeDossierCompteBancaireParPage(System.Nullable<System.Guid> firstKey, Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre) {
            this.BeforeCall("ChargerListeDossierCompteBancaireParPage");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        // The explicit typeof(Nullable<Guid>) matters here. Boxing a null Guid?
                        // yields a null reference, and boxing a non-null one yields a plain boxed
                        // Guid, so neither value alone would report Nullable<Guid> as its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The long cast names the same generic result as the interface: a
                        // PaginatedBusinessResult keyed by Guid? that holds a List of
                        // DossierCompteBancaire. Any other runtime type fails the cast and goes
                        // through the retry decision.
                        return ((Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.DossierCompteBancaire>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService), "ChargerListeDossierCompteBancaireParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameter1,
                                    callParameter2})));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retry)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeDossierCompteBancaireParPage");
            }
        }
        
        /// <summary>
        /// The merge sends three In parameters in signature order: the dossier, then the account to
        /// merge, then the destination account.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCompta(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination) {
            this.BeforeCall("FusionnerDonneesCompteBancaireCompta");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteAFusionner, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Both accounts are declared as CompteBancaire, so only their positions in
                        // the array tell source from destination; swapping callParameter2 and
                        // callParameter3 would still compile.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteDestination, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast target here is the non-generic BusinessResult, as in the other
                        // merge operation.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService), "FusionnerDonneesCompteBancaireCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameter1,
                                    callParameter2,
                                    callParameter3})));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retry)) {
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FusionnerDonneesCompteBancaireCompta");
            }
        }
        
        /// <summary>
        /// Same three-parameter layout as the Compta merge, with entrepriseId in place of dossierId
        /// as the first Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCFGIP(System.Guid entrepriseId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination) {
            this.BeforeCall("FusionnerDonneesCompteBancaireCFGIP");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteAFusionner, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteDestination, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The only differences from the previous method are the first argument's
                        // value and the method name string sent to CallMethod.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService), "FusionnerDonneesCompteBancaireCFGIP", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    callParameter1,
                                    callParameter2,
                                    callParameter3})));
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, retry)) {
                            // A retried merge rebuilds all three parameters from the same
                            // arguments and calls CallMethod again; nothing here records whether
                            // the failed attempt had taken effect.
                            continue;
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the bracket opened by BeforeCall with the same operation name, after
                // either the return or the rethrow.
                this.AfterCall("FusionnerDonneesCompteBancaireCFGIP");
            }
        }
    }
}
#pragma warning restore 1591
