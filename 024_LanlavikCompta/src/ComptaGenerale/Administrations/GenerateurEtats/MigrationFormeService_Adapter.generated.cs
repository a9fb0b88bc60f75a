/*
 * Implements the IMigrationFormeServiceDynamic_ForWCF contract by forwarding each call to
 * InnerInterface, the IMigrationFormeService instance typed by StandardServiceStubBase, with
 * arguments unchanged and in the same order. Each operation runs BeforeCall once, retries a failed
 * forward while OnExceptionCall returns true, and runs AfterCall once from a finally block. With
 * no constructor declared, it is built through a parameterless constructor of its base class.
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
    /// Declares no fields; InnerInterface and the call hooks all come from StandardServiceStubBase.
    /// </summary>
    public class MigrationFormeService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeService> , Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeServiceDynamic_ForWCF {
        
        /// <summary>
        /// Méthode MigrerFormesParType.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationForme> MigrerFormesParType(TypeForme typeDeFormeAMigrer, bool forceMiseAjour, bool estPerimetreBellatro, bool estPerimetreUti) {
            // Not repeated by retries; it runs once before the first attempt.
            this.BeforeCall("MigrerFormesParType");
            // Zero-based failure count: a first failure is reported as 0, a second as 1.
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationForme> retour;
            try {
                for (;;) {
                    try {
                        // InnerInterface is evaluated on each attempt, and the arguments keep the
                        // order of the signature.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationForme>)(this.InnerInterface.MigrerFormesParType(typeDeFormeAMigrer, forceMiseAjour, estPerimetreBellatro, estPerimetreUti)));
                        break;
                    }
                    catch (System.Exception e) {
                        // Called through this, so if OnExceptionCall is virtual, an override in a
                        // derived stub decides the retries. The loop sets no limit of its own.
                        if (this.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        // Rethrows the original exception; the finally block still calls
                        // AfterCall.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("MigrerFormesParType");
            }
            return retour;
        }
        
        /// <summary>
        /// Méthode MigrerFormesParListe.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationForme> MigrerFormesParListe(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.CEtatForme> listeCEtatForme, bool forceMiseAjour) {
            this.BeforeCall("MigrerFormesParListe");
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationForme> retour;
            try {
                for (;;) {
                    try {
                        // The list reaches the inner service exactly as received, with no null or
                        // emptiness check here.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationForme>)(this.InnerInterface.MigrerFormesParListe(listeCEtatForme, forceMiseAjour)));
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
                this.AfterCall("MigrerFormesParListe");
            }
            return retour;
        }
        
        /// <summary>
        /// Méthode AjouterRapportTraitementForme.
        /// </summary>
        public virtual void AjouterRapportTraitementForme(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport) {
            this.BeforeCall("AjouterRapportTraitementForme");
            try {
                int i = 0;
                for (;;) {
                    try {
                        // Nothing is returned, so failure appears only as an exception going
                        // through the retry decision.
                        this.InnerInterface.AjouterRapportTraitementForme(rapport);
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
                // Matches the single BeforeCall above, whether the forward succeeded or failed.
                this.AfterCall("AjouterRapportTraitementForme");
            }
        }
    }
}
