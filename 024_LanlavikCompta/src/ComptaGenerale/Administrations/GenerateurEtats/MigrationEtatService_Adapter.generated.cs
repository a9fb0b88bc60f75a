/*
 * Implements the IMigrationEtatServiceDynamic_ForWCF contract by forwarding each call to
 * InnerInterface, the IMigrationEtatService instance typed by StandardServiceStubBase. Calls
 * arriving on the ForWCF contract thus reach the service contract with their arguments unchanged.
 * Each operation runs BeforeCall once, retries the forward while OnExceptionCall approves, and
 * calls AfterCall once from a finally block. The class declares no constructor, so it is built
 * through a parameterless constructor of its base class.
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
    /// The class declares no fields; InnerInterface and the BeforeCall, AfterCall and
    /// OnExceptionCall hooks all come from StandardServiceStubBase.
    /// </summary>
    public class MigrationEtatService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatService> , Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatServiceDynamic_ForWCF {
        
        /// <summary>
        /// Méthode MigrerTypeEtat.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationEtat> MigrerTypeEtat(TypeEtat typeEtatAMigrer, bool forceMiseAJour, bool estPerimetreBellatro, bool estMigrerPersonnalisation, bool estPerimetreUti, bool estMigrerFormesEtat, bool forcerMiseAJourForme) {
            // Runs once before the first attempt and is not repeated by retries.
            this.BeforeCall("MigrerTypeEtat");
            // Zero-based count of failed forwards, passed to OnExceptionCall so that the retry
            // policy can stop after a given number.
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationEtat> retour;
            try {
                for (;;) {
                    try {
                        // InnerInterface is evaluated on each attempt, and the seven arguments go
                        // through in signature order, so the six bool flags must not be reordered.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationEtat>)(this.InnerInterface.MigrerTypeEtat(typeEtatAMigrer, forceMiseAJour, estPerimetreBellatro, estMigrerPersonnalisation, estPerimetreUti, estMigrerFormesEtat, forcerMiseAJourForme)));
                        break;
                    }
                    catch (System.Exception e) {
                        // Called through this rather than base, so if OnExceptionCall is virtual,
                        // an override in a derived stub takes part in the retry decision. For
                        // example, true for i = 0 then false for i = 1 gives two attempts.
                        if (this.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        // Rethrows the original exception with its stack trace; AfterCall in the
                        // finally block still runs.
                        throw;
                    }
                }
            }
            finally {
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
                        // Nothing is returned, so a failed forward is noticed only through an
                        // exception.
                        this.InnerInterface.AjouterRapportTraitementEtat(rapport);
                        break;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, i)) {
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
                        // The list is passed on as given, with no check for null or emptiness at
                        // this layer.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationEtat>)(this.InnerInterface.MigrerEtatParFichier(listeIdentifiantsEtats, forceMiseAJour, estMigrerPersonnalisation, estMigrerFormesEtat, forcerMiseAJourForme)));
                        break;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Matches the single BeforeCall above on success and on failure alike.
                this.AfterCall("MigrerEtatParFichier");
            }
            return retour;
        }
    }
}
