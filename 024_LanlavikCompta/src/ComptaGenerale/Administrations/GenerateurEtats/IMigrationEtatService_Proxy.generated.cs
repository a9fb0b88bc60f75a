/*
 * Sends the three IMigrationEtatService operations over a single channel. Each argument becomes an
 * In parameter tagged with its declared type, and CallMethod receives the interface type and the
 * operation name. BeforeCall and AfterCall bracket every invocation exactly once, whatever the
 * number of attempts, and the finally block makes AfterCall run even when the last exception
 * escapes. Between them, an unbounded loop retries a failed attempt only while OnExceptionCall
 * returns true, given the exception and the count of earlier failures. The two migration
 * operations return the BusinessResult cast from CallMethod's result, while
 * AjouterRapportTraitementEtat discards whatever CallMethod returns.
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
    /// Proxy à canal unique du service <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatService"/>.
    /// </summary>
    public class IMigrationEtatService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatService {
        
        /// <summary>
        /// Passes the caller, service provider and client context to SingleChannelProxyBase and
        /// keeps nothing itself; every method below relies on the base class holding them.
        /// </summary>
        public IMigrationEtatService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Méthode MigrerTypeEtat.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationEtat> MigrerTypeEtat(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat typeEtatAMigrer, bool forceMiseAJour, bool estPerimetreBellatro, bool estMigrerPersonnalisation, bool estPerimetreUti, bool estMigrerFormesEtat, bool forcerMiseAJourForme) {
            // BeforeCall and AfterCall take the same operation name string and each runs once per
            // invocation, however many attempts are made.
            this.BeforeCall("MigrerTypeEtat");
            // Counts failed attempts for OnExceptionCall; it is set to 0 only when the method is
            // entered, never between attempts.
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationEtat> retour;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        // The wrappers are created inside the inner try, so each retry builds new
                        // ones around the same argument values, and an exception while building
                        // them is handled like a call failure.
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeEtatAMigrer, typeof(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
                        // The variable suffixes follow creation order, not meaning: parametre0 is
                        // forceMiseAJour, parametre1 estPerimetreBellatro, and so on up to parametre5,
                        // which is forcerMiseAJourForme.
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(forceMiseAJour, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPerimetreBellatro, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estMigrerPersonnalisation, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre3;
                        parametre3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPerimetreUti, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre4;
                        parametre4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estMigrerFormesEtat, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre5;
                        parametre5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(forcerMiseAJourForme, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The array follows the signature order of MigrerTypeEtat. Because all six
                        // flags share the type bool, swapping two entries would still compile and
                        // would silently exchange their meanings.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationEtat>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatService), "MigrerTypeEtat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre,
                                parametre0,
                                parametre1,
                                parametre2,
                                parametre3,
                                parametre4,
                                parametre5}))
                        );
                        // This break is the only normal way out of the loop; every other path
                        // leaves through throw.
                        break;
                    }
                    catch (System.Exception e) {
                        // If the first attempt throws and OnExceptionCall(e, 0) returns true, i
                        // becomes 1 and the loop runs again. If that attempt also throws and
                        // OnExceptionCall(e, 1) returns false, the exception leaves the method
                        // after AfterCall has run once. Calling through base binds to the
                        // inherited implementation, so an override declared in a class derived
                        // from this proxy is not used here.
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // instead of wrapping it.
                        throw;
                    }
                }
            }
            finally {
                // Runs whether the call succeeded or the last exception is escaping, so every
                // BeforeCall is matched by exactly one AfterCall.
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
                // Declared inside the outer try here, which changes only its scope; it still
                // starts at 0 once per invocation.
                int i = 0;
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapport, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Whatever CallMethod returns is discarded because the operation is void;
                        // a failure shows up only as an exception, which takes the same retry
                        // path.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatService), "AjouterRapportTraitementEtat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre});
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
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        // The list is wrapped with its declared List<CEtat> type, and the proxy
                        // does not check it for null or emptiness before sending.
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdentifiantsEtats, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.CEtat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(forceMiseAJour, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estMigrerPersonnalisation, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estMigrerFormesEtat, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre3;
                        parametre3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(forcerMiseAJourForme, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Five wrappers go in signature order. Here parametre1 carries
                        // estMigrerPersonnalisation, whereas in MigrerTypeEtat parametre1 carries
                        // estPerimetreBellatro, so the suffixes cannot be copied between the two
                        // methods.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationEtat>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationEtatService), "MigrerEtatParFichier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre,
                                parametre0,
                                parametre1,
                                parametre2,
                                parametre3}))
                        );
                        break;
                    }
                    catch (System.Exception e) {
                        // Successive failures are offered to OnExceptionCall with counts 0, 1, 2
                        // and so on, until it returns false or an attempt succeeds.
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
