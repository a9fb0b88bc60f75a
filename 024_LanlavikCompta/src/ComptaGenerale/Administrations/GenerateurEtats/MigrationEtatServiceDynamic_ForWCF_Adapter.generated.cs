/*
 * Implements IMigrationEtatService by forwarding each call to InnerInterface, with its arguments
 * unchanged and in the same order; ServiceProxyBase types InnerInterface as
 * IMigrationEtatServiceDynamic_ForWCF. The constructor passes the endpoint configuration name,
 * wcfFileConfig, the client context and the service provider to the base class. Every operation is
 * bracketed by BeforeCall and AfterCall once per invocation. A failed forward is retried while
 * OnExceptionCall returns true, given the exception and the zero-based failure count.
 * MigrationEtatService_Adapter does the reverse mapping, from the ForWCF contract back to
 * IMigrationEtatService.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats {
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Description;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    
    
    /// <summary>
    /// The generic argument types InnerInterface as the ForWCF contract, while the class itself
    /// answers to IMigrationEtatService; the two interfaces must keep matching signatures for the
    /// forwarding calls to compile.
    /// </summary>
    public class MigrationEtatServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IMigrationEtatServiceDynamic_ForWCF> , IMigrationEtatService {
        
        /// <summary>
        /// Only forwards its four arguments to ServiceProxyBase; the adapter keeps no state here.
        /// </summary>
        public MigrationEtatServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Méthode MigrerTypeEtat.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationEtat> MigrerTypeEtat(TypeEtat typeEtatAMigrer, bool forceMiseAJour, bool estPerimetreBellatro, bool estMigrerPersonnalisation, bool estPerimetreUti, bool estMigrerFormesEtat, bool forcerMiseAJourForme) {
            this.BeforeCall("MigrerTypeEtat");
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationEtat> retour;
            try {
                for (;;) {
                    try {
                        // InnerInterface is read anew on every attempt rather than cached in a
                        // local, and the cast applies to whatever that call returns.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationEtat>)(this.InnerInterface.MigrerTypeEtat(typeEtatAMigrer, forceMiseAJour, estPerimetreBellatro, estMigrerPersonnalisation, estPerimetreUti, estMigrerFormesEtat, forcerMiseAJourForme)));
                        break;
                    }
                    catch (System.Exception e) {
                        // base binds to the implementation inherited from ServiceProxyBase, so an
                        // override declared in a class derived from this adapter is skipped. If
                        // the first failure gets true and the second false, two attempts are made
                        // and the second exception propagates.
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once per invocation, whether the forward succeeded or failed.
                this.AfterCall("MigrerTypeEtat");
            }
            return retour;
        }
        
        /// <summary>
        /// Méthode AjouterRapportTraitementEtat.
        /// </summary>
        public virtual void AjouterRapportTraitementEtat(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("AjouterRapportTraitementEtat");
            try {
                int i = 0;
                for (;;) {
                    try {
                        // The void forward has no result to keep; only an exception triggers the
                        // retry decision.
                        this.InnerInterface.AjouterRapportTraitementEtat(rapport);
                        break;
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("AjouterRapportTraitementEtat");
            }
        }
        
        /// <summary>
        /// Méthode MigrerEtatParFichier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationEtat> MigrerEtatParFichier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.CEtat> listeIdentifiantsEtats, bool forceMiseAJour, bool estMigrerPersonnalisation, bool estMigrerFormesEtat, bool forcerMiseAJourForme) {
            this.BeforeCall("MigrerEtatParFichier");
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationEtat> retour;
            try {
                for (;;) {
                    try {
                        // Arguments pass through in signature order; the list goes on as given,
                        // null or empty included.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationEtat>)(this.InnerInterface.MigrerEtatParFichier(listeIdentifiantsEtats, forceMiseAJour, estMigrerPersonnalisation, estMigrerFormesEtat, forcerMiseAJourForme)));
                        break;
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("MigrerEtatParFichier");
            }
            return retour;
        }
    }
}
