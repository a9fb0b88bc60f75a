/*
 * Sends the three IMigrationFormeService operations over a single channel, with the same wrapping
 * and bracketing as IMigrationEtatService_Proxy. Arguments become In parameters tagged with their
 * declared types, and CallMethod receives the interface type and the operation name. BeforeCall
 * and AfterCall run once per invocation around an attempt loop. After each failure,
 * OnExceptionCall decides whether to try again from the exception and the count of earlier
 * failures; a refusal rethrows the original exception. MigrerFormesParType and
 * MigrerFormesParListe return the cast BusinessResult of RetourMigrationForme, while
 * AjouterRapportTraitementForme drops CallMethod's return value.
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
    /// Proxy à canal unique du service <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeService"/>.
    /// </summary>
    public class IMigrationFormeService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeService {
        
        /// <summary>
        /// Hands the three dependencies to SingleChannelProxyBase; the proxy declares no fields of
        /// its own.
        /// </summary>
        public IMigrationFormeService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Méthode MigrerFormesParType.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourMigrationForme> MigrerFormesParType(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme typeDeFormeAMigrer, bool forceMiseAjour, bool estPerimetreBellatro, bool estPerimetreUti) {
            // Runs before any attempt and is not repeated by retries.
            this.BeforeCall("MigrerFormesParType");
            int i = 0;
            Lanlavik.Data.BusinessResult<RetourMigrationForme> retour;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        // Wrapped with typeof(TypeForme), the declared parameter type. Each
                        // wrapper carries only a value, a type and a direction, not the parameter
                        // name.
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDeFormeAMigrer, typeof(Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
                        // The parameter is spelled forceMiseAjour here and forceMiseAJour in
                        // IMigrationEtatService_Proxy; since no names travel in the wrappers, only
                        // position ties the value to the operation.
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(forceMiseAjour, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre1;
                        parametre1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPerimetreBellatro, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre2;
                        parametre2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPerimetreUti, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The array must follow the declared order of MigrerFormesParType:
                        // typeDeFormeAMigrer, forceMiseAjour, estPerimetreBellatro, estPerimetreUti.
                        // The name string must match the interface method.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationForme>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeService), "MigrerFormesParType", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre,
                                parametre0,
                                parametre1,
                                parametre2}))
                        );
                        // Leaves the loop on the first successful attempt; retour is assigned
                        // before this point, which is why it is definitely assigned at the return.
                        break;
                    }
                    catch (System.Exception e) {
                        // If OnExceptionCall returns true for i = 0 and false for i = 1, the call
                        // is attempted twice and the second exception propagates. Calling through
                        // base means an override declared in a class derived from this proxy is
                        // not consulted.
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Executes on success and on an escaping exception alike, once per invocation.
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
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        // The list is wrapped without any check; a null or empty list reaches
                        // CallMethod as it is.
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCEtatForme, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Editions.CEtatForme>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre0;
                        parametre0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(forceMiseAjour, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Two wrappers, the list first and forceMiseAjour second, matching the
                        // signature; this operation takes neither perimeter flag.
                        retour = ((Lanlavik.Data.BusinessResult<RetourMigrationForme>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeService), "MigrerFormesParListe", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre,
                                parametre0}))
                        );
                        break;
                    }
                    catch (System.Exception e) {
                        // The loop has no bound of its own, so the number of attempts depends
                        // entirely on OnExceptionCall.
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
                // Scoped inside the outer try, unlike in the methods that return a result; it
                // still starts at 0 once per call.
                int i = 0;
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parametre;
                        parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapport, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The value returned by CallMethod is ignored because the operation is
                        // void; an error shows only as an exception.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IMigrationFormeService), "AjouterRapportTraitementForme", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                parametre});
                        break;
                    }
                    catch (System.Exception e) {
                        if (base.OnExceptionCall(e, i)) {
                            i = (i + 1);
                            continue;
                        }
                        // Rethrows the original exception unchanged, after which the finally block
                        // runs AfterCall.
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
