/*
 * Implements IMigrationFormeService by forwarding each call unchanged to InnerInterface, which
 * ServiceProxyBase types as IMigrationFormeServiceDynamic_ForWCF. The constructor passes the
 * endpoint configuration name, wcfFileConfig, the client context and the service provider to the
 * base class. Each operation runs BeforeCall once, then retries the forward while OnExceptionCall
 * returns true for the exception and the zero-based failure count, then runs AfterCall once in a
 * finally block. MigrationFormeService_Adapter maps the same operations in the opposite direction.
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
    /// The generic argument fixes InnerInterface to the ForWCF contract while the class answers to
    /// IMigrationFormeService, so both interfaces must keep matching signatures for the forwards to
    /// compile.
    /// </summary>
    public class MigrationFormeServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IMigrationFormeServiceDynamic_ForWCF> , IMigrationFormeService {
        
        /// <summary>
        /// Only forwards its four arguments to ServiceProxyBase; nothing is stored by the adapter
        /// itself.
        /// </summary>
        public MigrationFormeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Méthode MigrerFormesParType.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationForme> MigrerFormesParType(TypeForme typeDeFormeAMigrer, bool forceMiseAjour, bool estPerimetreBellatro, bool estPerimetreUti) {
            this.BeforeCall("MigrerFormesParType");
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationForme> retour;
            try {
                for (;;) {
                    try {
                        // InnerInterface is read again on each attempt; the four arguments keep
                        // their signature order, with the two perimeter flags last.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationForme>)(this.InnerInterface.MigrerFormesParType(typeDeFormeAMigrer, forceMiseAjour, estPerimetreBellatro, estPerimetreUti)));
                        break;
                    }
                    catch (System.Exception e) {
                        // Bound to the base implementation, so an override in a class derived from
                        // this adapter is not used. If it returns true for i = 0 and false for i =
                        // 1, the forward runs twice.
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Runs once per invocation, on success or failure.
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
                        // The list goes through as given, null or empty included, followed by
                        // forceMiseAjour.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationForme>)(this.InnerInterface.MigrerFormesParListe(listeCEtatForme, forceMiseAjour)));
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
                        // The void forward returns nothing; only an exception can lead to another
                        // attempt.
                        this.InnerInterface.AjouterRapportTraitementForme(rapport);
                        break;
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        // Rethrows the original exception with its stack trace after the retry
                        // policy declines.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("AjouterRapportTraitementForme");
            }
        }
    }
}
