#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes {
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Mapper pour DoublonCompteBancaireService.
    /// </summary>
    public class DoublonCompteBancaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.IDoublonCompteBancaireService>, IDoublonCompteBancaireServiceDynamic_ForWCF {
        
        /// <summary>
        /// Forwards the duplicate check for one dossierId unchanged; the BusinessResult&lt;bool&gt;
        /// returned by the inner service is passed straight back, and its content is not inspected
        /// here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDoublonsCoordBancaire(System.Guid dossierId) {
            // BeforeCall sits outside the try, so if it throws, AfterCall never runs and the inner
            // service is not called.
            this.BeforeCall("ExisteDoublonsCoordBancaire");
            try {
                // The loop has no exit condition: it ends only by returning the inner result or by
                // rethrowing. retry counts the attempts that have already failed and is 0 on the
                // first try. For example, if OnExceptionCall returns true after the first and
                // second failures and false after the third, the inner method is called three
                // times and the third exception escapes.
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.ExisteDoublonsCoordBancaire(dossierId);
                    }
                    catch (System.Exception ex) {
                        // OnExceptionCall receives the exception and the current attempt index,
                        // and its answer alone bounds the retries, because the loop itself sets no
                        // limit.
                        if (this.OnExceptionCall(ex, retry)) {
                            continue;
                        }
                        else {
                            // A bare throw rethrows the same exception object with its original
                            // stack trace, so callers see the inner service's failure rather than
                            // a new exception raised here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, after the final attempt, whether that attempt
                // returned or threw; retries in between do not add extra BeforeCall and AfterCall
                // pairs.
                this.AfterCall("ExisteDoublonsCoordBancaire");
            }
        }
        
        /// <summary>
        /// Same wrapper around the count of dossier bank accounts that match filtre; filtre is
        /// passed on exactly as received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> ChargerNombreDossierCompteBancaire(Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre) {
            this.BeforeCall("ChargerNombreDossierCompteBancaire");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.ChargerNombreDossierCompteBancaire(filtre);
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
        /// Page loading takes firstKey, a nullable Guid, together with the filter; the result's key
        /// type is the same Guid?, and both arguments reach the inner service untouched.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.DossierCompteBancaire>> ChargerListeDossierCompteBancaireParPage(System.Nullable<System.Guid> firstKey, Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre) {
            this.BeforeCall("ChargerListeDossierCompteBancaireParPage");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.ChargerListeDossierCompteBancaireParPage(firstKey, filtre);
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
        /// compteAFusionner and compteDestination have the same type, CompteBancaire, so swapping
        /// them at a call site still compiles; they are forwarded in the order received, and this
        /// variant is scoped by dossierId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCompta(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination) {
            this.BeforeCall("FusionnerDonneesCompteBancaireCompta");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.FusionnerDonneesCompteBancaireCompta(dossierId, compteAFusionner, compteDestination);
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
        /// Counterpart of the previous method, scoped by entrepriseId instead of dossierId; the
        /// argument order, the retry loop and the BeforeCall/AfterCall bracketing are identical.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCFGIP(System.Guid entrepriseId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination) {
            this.BeforeCall("FusionnerDonneesCompteBancaireCFGIP");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.FusionnerDonneesCompteBancaireCFGIP(entrepriseId, compteAFusionner, compteDestination);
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
                this.AfterCall("FusionnerDonneesCompteBancaireCFGIP");
            }
        }
    }
    
    /// <summary>
    /// Mapper pour DoublonCompteBancaireService.
    /// </summary>
    public class DoublonCompteBancaireServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDoublonCompteBancaireServiceDynamic_ForWCF>, IDoublonCompteBancaireService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// This is the only constructor; its four arguments go to ServiceProxyBase unchanged, and
        /// the class declares no fields, so it relies on the base for InnerInterface and the call
        /// hooks.
        /// </summary>
        public DoublonCompteBancaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// From here on the methods mirror the first adapter member for member, but the target is
        /// the inner _ForWCF contract, so any change to the call pattern in one class has to be
        /// repeated in the other to keep the two consistent.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDoublonsCoordBancaire(System.Guid dossierId) {
            this.BeforeCall("ExisteDoublonsCoordBancaire");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        // InnerInterface is read again on every attempt, so each retry uses
                        // whatever object the base returns at that moment.
                        return base.InnerInterface.ExisteDoublonsCoordBancaire(dossierId);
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
                this.AfterCall("ExisteDoublonsCoordBancaire");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<int> ChargerNombreDossierCompteBancaire(Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre) {
            this.BeforeCall("ChargerNombreDossierCompteBancaire");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.ChargerNombreDossierCompteBancaire(filtre);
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
        /// firstKey may be null and is forwarded as null; the key and the filter reach the inner
        /// contract in the order received.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.DossierCompteBancaire>> ChargerListeDossierCompteBancaireParPage(System.Nullable<System.Guid> firstKey, Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FiltreDossierCompteBancaire filtre) {
            this.BeforeCall("ChargerListeDossierCompteBancaireParPage");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.ChargerListeDossierCompteBancaireParPage(firstKey, filtre);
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
        /// Retrying this merge resends the whole call with the same dossierId and both accounts;
        /// nothing here records whether a failed attempt had any effect before its exception.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCompta(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination) {
            this.BeforeCall("FusionnerDonneesCompteBancaireCompta");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.FusionnerDonneesCompteBancaireCompta(dossierId, compteAFusionner, compteDestination);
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
        /// Last operation, scoped by entrepriseId; as in every method of this class, the name
        /// string given to BeforeCall and AfterCall matches the method name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FusionnerDonneesCompteBancaireCFGIP(System.Guid entrepriseId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteAFusionner, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteDestination) {
            this.BeforeCall("FusionnerDonneesCompteBancaireCFGIP");
            try {
                for (int retry = 0; true; retry++) {
                    try {
                        return base.InnerInterface.FusionnerDonneesCompteBancaireCFGIP(entrepriseId, compteAFusionner, compteDestination);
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
                this.AfterCall("FusionnerDonneesCompteBancaireCFGIP");
            }
        }
    }
}
#pragma warning restore 1591
