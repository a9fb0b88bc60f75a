/*
 * Forwards every operation of IConsultationEmpruntService to InnerInterface, the
 * IConsultationEmpruntServiceDynamic_ForWCF channel supplied by the ServiceProxyBase base class.
 * Every method follows the same pattern: BeforeCall with the operation name, then an unbounded
 * loop that makes the inner call with the caller's arguments unchanged, then AfterCall in a
 * finally block. When the inner call throws, OnExceptionCall receives the exception and the
 * zero-based attempt number. Its boolean answer is the only thing that decides whether the call is
 * repeated or the exception is rethrown. Results reach the caller either as the return value or
 * through the out parameters that the inner call filled.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    /// <summary>
    /// Implements both IConsultationEmpruntService and IServiceBase, so callers can use it wherever
    /// either interface is expected. Every member is virtual, so a subclass can replace any single
    /// operation without touching the retry wrapper of the others.
    /// </summary>
    public class ConsultationEmpruntServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IConsultationEmpruntServiceDynamic_ForWCF>, IConsultationEmpruntService, Lanlavik.ServiceModel.IServiceBase {

        /// <summary>
        /// Holds no state of its own and passes all four arguments straight to the base
        /// constructor. Whatever InnerInterface resolves to is therefore decided by the endpoint
        /// configuration name, the configuration file, the context and the service provider given
        /// here.
        /// </summary>
        public ConsultationEmpruntServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Loads the consultation data in one round trip: situations, accounts, emprunts,
        /// calculated data, visas, the visa module, radicals and entered remaining-capital data,
        /// plus a BusinessResult. The call returns nothing, so all of this comes back through the
        /// out parameters.
        /// </summary>
        public virtual void ChargerListesConsultationEmprunt(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, int tailleComptes, int codeExerciceDateFinConsultation, System.Guid exerciceAnalytiqueId, bool analytique, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.SituationConsultationEmprunt> listeSituations, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeComptesEmpruntConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisa, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> listeRadicalConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out Lanlavik.Data.BusinessResult br) {
            // Sits outside the try block, so if BeforeCall itself throws, neither the inner call
            // nor AfterCall runs.
            this.BeforeCall("ChargerListesConsultationEmprunt");
            try {
                // Counts failed attempts starting at zero. OnExceptionCall therefore sees 0 on the
                // first failure, 1 on the second, and so on.
                int operationAttempt = 0;
                // The loop has no condition. Its only exits are the return after a successful call
                // and the rethrow, so the number of attempts is decided entirely by
                // OnExceptionCall.
                for (
                ; ; 
                ) {
                    try {
                        // Each attempt passes the same argument values and references again. The
                        // out parameters are written only by the attempt that succeeds, because C#
                        // does not require out parameters to be assigned when a method leaves by
                        // an exception.
                        this.InnerInterface.ChargerListesConsultationEmprunt(idEntreprise, idEtalon, domaineEtalonId, typeDossier, filtres, tailleComptes, codeExerciceDateFinConsultation, exerciceAnalytiqueId, analytique, out listeSituations, out listeComptesEmpruntConsultation, out listeEmpruntsConsultation, out listeDonneesCalculeesConsultation, out listeVisa, out visaModule, out listeRadicalConsultation, out listeDonneesCapitalRestantDuSaisi, out br);
                        // Leaving through return still runs the finally block below, so AfterCall
                        // happens after a success too.
                        return;
                    }
                    catch (System.Exception ex) {
                        // A true answer means retry. For example, if OnExceptionCall returns true
                        // for attempts 0 and 1 and false for attempt 2, the inner call runs three
                        // times and the third exception reaches the caller.
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            // The counter is raised only after OnExceptionCall has answered, so
                            // the value it saw matches the attempt that just failed.
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, not a new exception raised here.
                        throw;
                    }
                }
            }
            finally {
                // Runs exactly once per adapter call, however many attempts were made and whether
                // the method returned or threw. BeforeCall and AfterCall therefore always come in
                // pairs once BeforeCall has completed.
                this.AfterCall("ChargerListesConsultationEmprunt");
            }
        }
        
        /// <summary>
        /// Loads a single emprunt identified by idEmprunt, together with its visa entity,
        /// calculated data, radical and entered remaining-capital list. The emprunt comes back as
        /// the return value and everything else through the out parameters.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntPourConsultation(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, System.Guid idEmprunt, int codeExerciceDateFinConsultation, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtreConsultation, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, out Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt donneesCalculeesConsultation, out Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt radical, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt> listeDonneesCapitalRestantDuSaisi, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerEmpruntPourConsultation");
            // Declared before the try block so that each attempt inside the loop assigns the same
            // variable. It is returned straight after a successful assignment, so a failed attempt
            // never leaves a value that gets returned.
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        // On a retry, filtreConsultation is the same reference as on the first
                        // attempt. Any change the inner call made to it before failing is visible
                        // to the next attempt.
                        result = this.InnerInterface.ChargerEmpruntPourConsultation(idEntreprise, idEtalon, domaineEtalonId, typeDossier, tailleComptes, idEmprunt, codeExerciceDateFinConsultation, filtreConsultation, out visaEntite, out donneesCalculeesConsultation, out radical, out listeDonneesCapitalRestantDuSaisi, out br);
                        return result;
                    }
                    catch (System.Exception ex) {
                        // Same retry decision as the other operations. The attempt number restarts
                        // at zero for each separate call to this method.
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerEmpruntPourConsultation");
            }
        }
        
        /// <summary>
        /// Sends the emprunt, the exercise id, the scope, the object, the realisation date and the
        /// remaining-capital data to the inner service. The updated emprunt comes back in
        /// empruntOut, separate from the emprunt argument, along with a BusinessResult.
        /// </summary>
        public virtual void ModifierEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt etendue, Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet, System.DateTime dateRealisation, Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCapitalRestantDuSaisiEmprunt kRestantDu, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntOut, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ModifierEmprunt");
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        // If an attempt fails after the inner side has already applied the change,
                        // a true answer from OnExceptionCall sends the same modification again
                        // with identical arguments.
                        this.InnerInterface.ModifierEmprunt(emprunt, idExercice, etendue, objet, dateRealisation, kRestantDu, out empruntOut, out br);
                        return;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ModifierEmprunt");
            }
        }
        
        /// <summary>
        /// Converts a list of RadicalEmprunt into a dictionary from string keys to Guid values by
        /// delegating to the inner service. There is no BusinessResult out parameter, so failures
        /// reach the caller only as exceptions.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmprunt> listeRad) {
            this.BeforeCall("TransformeListeRadicauxEnDictionnaireDossier");
            System.Collections.Generic.Dictionary<string, System.Guid> result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        result = this.InnerInterface.TransformeListeRadicauxEnDictionnaireDossier(listeRad);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("TransformeListeRadicauxEnDictionnaireDossier");
            }
        }
        
        /// <summary>
        /// Same conversion as the dossier variant, but for RadicalEmpruntEtalon items. It uses its
        /// own operation name in BeforeCall and AfterCall.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireEtalon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> listeRad) {
            this.BeforeCall("TransformeListeRadicauxEnDictionnaireEtalon");
            System.Collections.Generic.Dictionary<string, System.Guid> result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        result = this.InnerInterface.TransformeListeRadicauxEnDictionnaireEtalon(listeRad);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("TransformeListeRadicauxEnDictionnaireEtalon");
            }
        }

        /// <summary>
        /// Third variant of the radical-to-dictionary conversion, for RadicalEmpruntStandard items.
        /// Apart from the list type and the operation name, the wrapper is identical to the other
        /// two.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Guid> TransformeListeRadicauxEnDictionnaireStandard(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard> listeRad)
        {
            this.BeforeCall("TransformeListeRadicauxEnDictionnaireStandard");
            System.Collections.Generic.Dictionary<string, System.Guid> result;
            try
            {
                int operationAttempt = 0;
                for (; ; )
                {
                    try
                    {
                        result = this.InnerInterface.TransformeListeRadicauxEnDictionnaireStandard(listeRad);
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, operationAttempt))
                        {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("TransformeListeRadicauxEnDictionnaireStandard");
            }
        }
        
        /// <summary>
        /// Returns the list of CompteEmprunt used for closing, selected by company, etalon,
        /// optional etalon domain, dossier type and account size. The BusinessResult comes back
        /// through br.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> ChargerListesComptesClotureEmprunt(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, int tailleComptes, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListesComptesClotureEmprunt");
            System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        result = this.InnerInterface.ChargerListesComptesClotureEmprunt(idEntreprise, idEtalon, domaineEtalonId, typeDossier, tailleComptes, out br);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListesComptesClotureEmprunt");
            }
        }
        
        /// <summary>
        /// Returns the inner service's boolean for whether numeroEmprunt counts as already used,
        /// given the domain, dossier and emprunt ids. The BusinessResult comes back through br.
        /// </summary>
        public virtual bool NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid empruntId, string numeroEmprunt, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("NumeroEstDejaUtiliser");
            bool result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        // The bool result and br both come from the same successful attempt. A
                        // failed attempt assigns neither before the retry decision.
                        result = this.InnerInterface.NumeroEstDejaUtiliser(domaineId, dossierId, empruntId, numeroEmprunt, out br);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("NumeroEstDejaUtiliser");
            }
        }
        
        /// <summary>
        /// Passes the planned and corrected instalment totals for the period, both modification
        /// dates and the number of decimals to the inner service. The method returns nothing, so
        /// the outcome is reported only through br or an exception.
        /// </summary>
        public virtual void ValiderAjustementVersement(System.Guid idEmprunt, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt prevue, Lanlavik.Compta.ComptaGenerale.Emprunt.TotalEcheancesConsultationEmprunt corrigee, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate periode, System.DateTime dateModifEcheancier, System.DateTime dateModifCriteresEcheancier, int nombreDecimales, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ValiderAjustementVersement");
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        // As with the other write operations, a retry re-sends the same prevue and
                        // corrigee objects.
                        this.InnerInterface.ValiderAjustementVersement(idEmprunt, dossierId, prevue, corrigee, periode, dateModifEcheancier, dateModifCriteresEcheancier, nombreDecimales, out br);
                        return;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ValiderAjustementVersement");
            }
        }

        /// <summary>
        /// Unlike most operations here, this one has no out parameters. Its outcome, including the
        /// ConteneurCaracteristiqueCompteEmprunt container, comes back wrapped in the generic
        /// BusinessResult return value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt> CompleteCaracteristiquesCompteRadicalPlusProche(System.Guid idEntreprise, System.Guid idEtalon, System.Nullable<int> domaineEtalonId, string typeDossier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeComptesEmpruntConsultation, System.Collections.Generic.List<System.Guid> listeInfoEtalon, int tailleComptes)
        {
            this.BeforeCall("CompleteCaracteristiquesCompteRadicalPlusProche");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.ConteneurCaracteristiqueCompteEmprunt> result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        // listeComptesEmpruntConsultation and listeInfoEtalon are passed as the
                        // caller's own list references on every attempt.
                        result = this.InnerInterface.CompleteCaracteristiquesCompteRadicalPlusProche(idEntreprise, idEtalon, domaineEtalonId, typeDossier, listeComptesEmpruntConsultation, listeInfoEtalon, tailleComptes);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("CompleteCaracteristiquesCompteRadicalPlusProche");
            }
        }
        
        /// <summary>
        /// Loads the emprunts for closing within dateConsultation, with their calculated data, visa
        /// entities, visa module and a BusinessResult, all through out parameters. The analytique
        /// flag is passed on unchanged.
        /// </summary>
        public virtual void ChargerListesClotureEmprunt(System.Guid dossierId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtres, Lanlavik.Compta.ComptaGenerale.Common.IntervalDate dateConsultation, int codeExerciceDateFinConsultation, bool analytique, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmpruntsCloture, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesConsultation, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> listeVisasEntites, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListesClotureEmprunt");
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        this.InnerInterface.ChargerListesClotureEmprunt(dossierId, idExercice, filtres, dateConsultation, codeExerciceDateFinConsultation, analytique, out listeEmpruntsCloture, out listeDonneesCalculeesConsultation, out listeVisasEntites, out visaModule, out br);
                        return;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListesClotureEmprunt");
            }
        }
        
        /// <summary>
        /// Returns the consultation radicals for a company and a dossier type code. Both etalonId
        /// and domaineEtalonId are nullable and are forwarded as they are, including null.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> ChargerListeRadicauxConsultation(System.Guid idEntreprise, string typeDossierCode, System.Nullable<System.Guid> etalonId, System.Nullable<int> domaineEtalonId, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("ChargerListeRadicauxConsultation");
            System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        result = this.InnerInterface.ChargerListeRadicauxConsultation(idEntreprise, typeDossierCode, etalonId, domaineEtalonId, out br);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeRadicauxConsultation");
            }
        }
        
        /// <summary>
        /// Forwards the consultation period bounds and the dossier id, then returns the inner
        /// service's boolean together with br. Both come from the single attempt that succeeded.
        /// </summary>
        public virtual bool RembourserEcheancesModuleEmpruntPourPeriodeConsultation(System.DateTime dateDebutConsultation, System.DateTime dateFinConsultation, System.Guid dossierId, out Lanlavik.Data.BusinessResult br) {
            this.BeforeCall("RembourserEcheancesModuleEmpruntPourPeriodeConsultation");
            bool result;
            try {
                int operationAttempt = 0;
                for (
                ; ; 
                ) {
                    try {
                        result = this.InnerInterface.RembourserEcheancesModuleEmpruntPourPeriodeConsultation(dateDebutConsultation, dateFinConsultation, dossierId, out br);
                        return result;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, operationAttempt)) {
                            operationAttempt = (operationAttempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                // Uses the same name as the BeforeCall at the start of this method, so the pair
                // recorded for one operation carries a single label.
                this.AfterCall("RembourserEcheancesModuleEmpruntPourPeriodeConsultation");
            }
        }
    }
}
