/*
 * Forwards calls on the contract charge-calculation service interface through the inherited
 * single-channel call machinery and adds no business logic. Each public method calls BeforeCall
 * with its own name. It then wraps every argument in a SingleChannelCallParameter tagged with a
 * declared type and an In or Out modifier, and passes the array, the interface type and the method
 * name to CallMethod. It casts the result and copies Out values back. On a throw, OnExceptionCall
 * decides between retrying and rethrowing, and AfterCall runs once in a finally block. The class
 * has no fields; shared state lives in the base class.
 */
#pragma warning disable 1591
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Implements the service interface by delegating to the base class, so a caller holding
    /// IContratCalculChargesService cannot tell this proxy from another implementation. Changing a
    /// member signature on the interface means updating the matching method here, including the
    /// method-name string and the parameter array, which the compiler does not check against each
    /// other.
    /// </summary>
    public class IContratCalculChargesService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IContratCalculChargesService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Only hands the caller, service provider and client context to the base class, which
        /// holds every piece of state the methods below rely on (BeforeCall, CallMethod,
        /// OnExceptionCall, AfterCall all come from it).
        /// </summary>
        public IContratCalculChargesService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
                    : 
                base(caller, serviceProvider, clientContext)
        {
        }


        /// <summary>
        /// Sends all eleven arguments as inputs and returns the BusinessResult produced by
        /// CallMethod. There are no out parameters, so nothing is copied back after the call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(System.Guid dossierId, System.Guid idExercice, Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, System.DateTime dateDebut, System.DateTime dateFin)
        {
            // Runs once per public call, before any attempt; retries inside the loop do not repeat
            // it, so BeforeCall and AfterCall stay paired one to one.
            this.BeforeCall("CalculerChargesNEtReportNPlus1PourCloture");
            try
            {
                // Counts failed attempts, starting at zero, and is handed to OnExceptionCall so
                // the base class can limit retries. Example: if OnExceptionCall returns true for
                // counts 0 and 1 and false for 2, CallMethod runs three times and the third
                // exception propagates.
                int attemptCount = 0;
                // Leaves only by a return after a successful CallMethod or by rethrowing when
                // OnExceptionCall declines; nothing here bounds the number of retries, so that
                // limit must come from OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Declared inside the try so each attempt builds fresh parameter objects;
                        // values written into a failed attempt's parameters are never reused by
                        // the next one.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter idExerciceParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdEtalonParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter etalonEmpruntContratIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeDossierParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierGereTVAParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter nbDecimalesArrondiMontantParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleCompteParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter preferenceContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateDebutParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateFinParameter;
                        // The declared type is passed explicitly rather than taken from the value,
                        // which matters for null references and for boxed nullable values, whose
                        // runtime type would otherwise differ from the signature.
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        idExerciceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // A boxed Nullable<int> that holds a value has runtime type int and a null
                        // one has no runtime type, so typeof(Nullable<int>) is the only record
                        // here that the parameter is nullable.
                        domaineIdEtalonParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        etalonEmpruntContratIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etalonEmpruntContratId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // typeDossier may be null; the explicit typeof(string) still describes the
                        // slot even when there is no value to inspect.
                        typeDossierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dossierGereTVAParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierGereTVA, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        nbDecimalesArrondiMontantParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbDecimalesArrondiMontant, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        tailleCompteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        preferenceContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(preferenceContrat, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dateDebutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dateFinParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The array order mirrors the C# signature and the method name is a plain
                        // string equal to the method's own name. Reordering the array or renaming
                        // the method without updating the string would make CallMethod receive
                        // mismatched arguments. The cast sits inside the try, so an unexpected
                        // result type also goes through OnExceptionCall.
                        Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IContratCalculChargesService), "CalculerChargesNEtReportNPlus1PourCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter, idExerciceParameter, domaineIdEtalonParameter, etalonEmpruntContratIdParameter, typeDossierParameter, dossierGereTVAParameter, nbDecimalesArrondiMontantParameter, tailleCompteParameter, preferenceContratParameter, dateDebutParameter, dateFinParameter});
                        // Leaving through return still runs the finally block, so AfterCall fires
                        // on success exactly as it does on failure.
                        return returnValue;
                    }
                    catch (Exception caughtException)
                    {
                        // Receives the zero-based count of attempts that failed before this one; a
                        // true result means try again, false means give up.
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            // Incremented only on a retry decision, so the next failure reports
                            // one more than this one.
                            attemptCount++;
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace
                            // instead of starting a new trace at this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call whether the method returned, rethrew, or failed in
                // BeforeCall's wake inside the try, after every retry has finished.
                this.AfterCall("CalculerChargesNEtReportNPlus1PourCloture");
            }
        }
        
        /// <summary>
        /// Returns the closing lines from the call and also fills two out parameters, the business
        /// contract list and a BusinessResult, read back from their parameter objects once
        /// CallMethod returns.
        /// </summary>
        public virtual System.Collections.Generic.List<LigneClotureContrat> ObtenirDonneeCloturePourEdition(System.Guid dossierId, System.Guid idExercice, Nullable<int> domaineIdEtalon, System.Guid idEtalonEmpruntContrat, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out System.Collections.Generic.List<Contrat> listeMetier, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDonneeCloturePourEdition");
            try
            {
                int attemptCount = 0;
                while (true)
                {
                    try
                    {
                        // C# requires an out parameter to be assigned before it is read, and the
                        // next lines read listeMetier and br to build their parameter objects;
                        // resetting them on each attempt also keeps a retry from starting with
                        // another attempt's values.
                        listeMetier = null;
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter idExerciceParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdEtalonParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter idEtalonEmpruntContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeDossierParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierGereTVAParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter nbDecimalesArrondiMontantParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleCompteParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter preferenceContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeMetierParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter brParameter;
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        idExerciceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        domaineIdEtalonParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        idEtalonEmpruntContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalonEmpruntContrat, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        typeDossierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dossierGereTVAParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierGereTVA, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        nbDecimalesArrondiMontantParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbDecimalesArrondiMontant, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        tailleCompteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        preferenceContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(preferenceContrat, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        filtreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltresConsultationContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Tagged Out, so the null value only fills the slot; the meaningful value
                        // is expected in the parameter object's Value after CallMethod returns.
                        listeMetierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMetier, typeof(System.Collections.Generic.List<Contrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        brParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The cast to the list type happens here, inside the try, even though the
                        // variable is typed object; a result of the wrong type throws an
                        // InvalidCastException that OnExceptionCall then handles like any call
                        // failure.
                        object returnValue = (System.Collections.Generic.List<LigneClotureContrat>)this.CallMethod(typeof(IContratCalculChargesService), "ObtenirDonneeCloturePourEdition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter, idExerciceParameter, domaineIdEtalonParameter, idEtalonEmpruntContratParameter, typeDossierParameter, dossierGereTVAParameter, nbDecimalesArrondiMontantParameter, tailleCompteParameter, preferenceContratParameter, filtreParameter, listeMetierParameter, brParameter});
                        // Out values are copied only after CallMethod returns normally; if it
                        // throws, listeMetier and br stay null for that attempt.
                        listeMetier = (System.Collections.Generic.List<Contrat>)listeMetierParameter.Value;
                        br = (Lanlavik.Data.BusinessResult)brParameter.Value;
                        // Casts the stored result again to the declared return type; a null result
                        // passes both casts and is returned as null.
                        return (System.Collections.Generic.List<LigneClotureContrat>)returnValue;
                    }
                    catch (Exception caughtException)
                    {
                        // The same retry decision applies whether the failure came from CallMethod
                        // or from one of the casts that follow it.
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            attemptCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall at the top of this method, using the same name
                // string.
                this.AfterCall("ObtenirDonneeCloturePourEdition");
            }
        }

        /// <summary>
        /// Takes two date lists as inputs alongside the shared dossier and rounding arguments, and
        /// returns the simulation edition rows together with a BusinessResult out parameter.
        /// </summary>
        public virtual System.Collections.Generic.List<EditionContratSimulation> CalculerChargesEditionSimulation(System.Guid dossierId, System.Guid idExercice, Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, System.Collections.Generic.List<System.DateTime> listeDatesDebutExercices, System.Collections.Generic.List<System.DateTime> listesDatesDebutAnterieures, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("CalculerChargesEditionSimulation");
            try
            {
                int attemptCount = 0;
                while (true)
                {
                    try
                    {
                        // Assigned before use because the Out parameter object below is
                        // constructed from br's current value.
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter idExerciceParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdEtalonParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter etalonEmpruntContratIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeDossierParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierGereTVAParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter nbDecimalesArrondiMontantParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleCompteParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter preferenceContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeDatesDebutExercicesParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listesDatesDebutAnterieuresParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter brParameter;
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        idExerciceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        domaineIdEtalonParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        etalonEmpruntContratIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etalonEmpruntContratId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        typeDossierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dossierGereTVAParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierGereTVA, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        nbDecimalesArrondiMontantParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbDecimalesArrondiMontant, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        tailleCompteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        preferenceContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(preferenceContrat, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The list is handed over as a single In value; the proxy neither copies
                        // nor checks it, so null or empty lists reach CallMethod unchanged.
                        listeDatesDebutExercicesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDatesDebutExercices, typeof(System.Collections.Generic.List<System.DateTime>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        listesDatesDebutAnterieuresParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listesDatesDebutAnterieures, typeof(System.Collections.Generic.List<System.DateTime>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Only br is marked Out here; both date lists are In, so any change the
                        // call makes to them is not copied back by this method.
                        brParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The argument order puts the Out parameter last, matching its position in
                        // the method signature.
                        object returnValue = (System.Collections.Generic.List<EditionContratSimulation>)this.CallMethod(typeof(IContratCalculChargesService), "CalculerChargesEditionSimulation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter, idExerciceParameter, domaineIdEtalonParameter, etalonEmpruntContratIdParameter, typeDossierParameter, dossierGereTVAParameter, nbDecimalesArrondiMontantParameter, tailleCompteParameter, preferenceContratParameter, listeDatesDebutExercicesParameter, listesDatesDebutAnterieuresParameter, brParameter});
                        // br is read back before the result is returned, so a caller sees both
                        // only when the whole attempt succeeded.
                        br = (Lanlavik.Data.BusinessResult)brParameter.Value;
                        return (System.Collections.Generic.List<EditionContratSimulation>)returnValue;
                    }
                    catch (Exception caughtException)
                    {
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            attemptCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerChargesEditionSimulation");
            }
        }

        /// <summary>
        /// Returns nothing directly; its results come back entirely through four out parameters,
        /// three lists and a BusinessResult.
        /// </summary>
        public virtual void CalculerChargesEdition(System.Guid dossierId, System.Guid idExercice, Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, FiltresConsultationContrat filtre, out System.Collections.Generic.List<Contrat> listeMetier, out System.Collections.Generic.List<CalculContrat> listeCumuls, out System.Collections.Generic.List<InfoClotureContrat> listeInfoCloture, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("CalculerChargesEdition");
            try
            {
                int attemptCount = 0;
                while (true)
                {
                    try
                    {
                        // All four out parameters are reset at the start of each attempt, both to
                        // satisfy definite assignment and so a retried attempt begins from null.
                        listeMetier = null;
                        listeCumuls = null;
                        listeInfoCloture = null;
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter idExerciceParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter domaineIdEtalonParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter etalonEmpruntContratIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter typeDossierParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierGereTVAParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter nbDecimalesArrondiMontantParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleCompteParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter preferenceContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter filtreParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeMetierParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCumulsParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeInfoClotureParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter brParameter;
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        idExerciceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        domaineIdEtalonParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        etalonEmpruntContratIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etalonEmpruntContratId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        typeDossierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dossierGereTVAParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierGereTVA, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        nbDecimalesArrondiMontantParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbDecimalesArrondiMontant, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        tailleCompteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        preferenceContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(preferenceContrat, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        filtreParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltresConsultationContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The three list out parameters and br are each tagged Out with their own
                        // declared type, which is how CallMethod can tell them apart from the ten
                        // inputs before them.
                        listeMetierParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMetier, typeof(System.Collections.Generic.List<Contrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        listeCumulsParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCumuls, typeof(System.Collections.Generic.List<CalculContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        listeInfoClotureParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeInfoCloture, typeof(System.Collections.Generic.List<InfoClotureContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        brParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The return value of CallMethod is ignored because this method is void;
                        // the useful results are in the Out parameter objects.
                        this.CallMethod(typeof(IContratCalculChargesService), "CalculerChargesEdition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter, idExerciceParameter, domaineIdEtalonParameter, etalonEmpruntContratIdParameter, typeDossierParameter, dossierGereTVAParameter, nbDecimalesArrondiMontantParameter, tailleCompteParameter, preferenceContratParameter, filtreParameter, listeMetierParameter, listeCumulsParameter, listeInfoClotureParameter, brParameter});
                        // The four values are copied back in order after the call; if any cast
                        // fails, the out parameters already assigned keep their new values but the
                        // exception still goes to OnExceptionCall.
                        listeMetier = (System.Collections.Generic.List<Contrat>)listeMetierParameter.Value;
                        listeCumuls = (System.Collections.Generic.List<CalculContrat>)listeCumulsParameter.Value;
                        listeInfoCloture = (System.Collections.Generic.List<InfoClotureContrat>)listeInfoClotureParameter.Value;
                        br = (Lanlavik.Data.BusinessResult)brParameter.Value;
                        return;
                    }
                    catch (Exception caughtException)
                    {
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            attemptCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerChargesEdition");
            }
        }

        /// <summary>
        /// Unlike the other methods, takes the contract, calculation and account lists as inputs
        /// and returns a typed BusinessResult wrapping the closing lines, plus one out list of
        /// closing information.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneClotureContrat>> CalculerChargesContrat(System.Guid dossierId, bool dossierGereTVA, int nbDecimalesArrondiMontant, int tailleCompte, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat preferenceContrat, System.DateTime dateDebutExo, System.DateTime dateFinExo, System.Collections.Generic.List<Contrat> listeContrat, System.Collections.Generic.List<CalculContrat> listeCalculContrat, System.Collections.Generic.List<CompteContrat> listeCompteContrat, System.Collections.Generic.List<InfoClotureContrat> infoClotureContratIn, out System.Collections.Generic.List<InfoClotureContrat> infoClotureContratOut, bool estDossierReelSimplifie)
        {
            this.BeforeCall("CalculerChargesContrat");
            try
            {
                int attemptCount = 0;
                while (true)
                {
                    try
                    {
                        // The only out parameter is reset so it can be read when its parameter
                        // object is built below.
                        infoClotureContratOut = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierGereTVAParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter nbDecimalesArrondiMontantParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter tailleCompteParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter preferenceContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateDebutExoParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateFinExoParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCalculContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteContratParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter infoClotureContratInParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter infoClotureContratOutParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter estDossierReelSimplifieParameter;
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dossierGereTVAParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierGereTVA, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        nbDecimalesArrondiMontantParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbDecimalesArrondiMontant, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        tailleCompteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        preferenceContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(preferenceContrat, typeof(Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dateDebutExoParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebutExo, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dateFinExoParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinExo, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        listeContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeContrat, typeof(System.Collections.Generic.List<Contrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        listeCalculContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCalculContrat, typeof(System.Collections.Generic.List<CalculContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        listeCompteContratParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteContrat, typeof(System.Collections.Generic.List<CompteContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The input closing-information list and the output list are separate
                        // parameters of the same type, told apart only by their In and Out
                        // modifiers.
                        infoClotureContratInParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(infoClotureContratIn, typeof(System.Collections.Generic.List<InfoClotureContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Placed before the final bool, mirroring the signature where the out
                        // parameter is not last; the array order must keep this position.
                        infoClotureContratOutParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(infoClotureContratOut, typeof(System.Collections.Generic.List<InfoClotureContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Built after the Out parameter because the array below follows the
                        // signature order, not the In/Out grouping.
                        estDossierReelSimplifieParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDossierReelSimplifie, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast targets the generic BusinessResult of a list of closing lines,
                        // so a plain BusinessResult returned by CallMethod would fail here and be
                        // passed to OnExceptionCall.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneClotureContrat>> returnValue = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneClotureContrat>>)this.CallMethod(typeof(IContratCalculChargesService), "CalculerChargesContrat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter, dossierGereTVAParameter, nbDecimalesArrondiMontantParameter, tailleCompteParameter, preferenceContratParameter, dateDebutExoParameter, dateFinExoParameter, listeContratParameter, listeCalculContratParameter, listeCompteContratParameter, infoClotureContratInParameter, infoClotureContratOutParameter, estDossierReelSimplifieParameter});
                        // Only this out value is copied back; the In lists are not re-read after
                        // the call.
                        infoClotureContratOut = (System.Collections.Generic.List<InfoClotureContrat>)infoClotureContratOutParameter.Value;
                        return returnValue;
                    }
                    catch (Exception caughtException)
                    {
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            attemptCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CalculerChargesContrat");
            }
        }

        /// <summary>
        /// Passes a dossier id and a reference date and returns a bool, with a BusinessResult out
        /// parameter for the details.
        /// </summary>
        public virtual bool VerifierPresenceVisaModule(System.Guid dossierId, System.DateTime dateReference, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("VerifierPresenceVisaModule");
            try
            {
                int attemptCount = 0;
                while (true)
                {
                    try
                    {
                        // Reset on each attempt so the Out parameter object can be constructed
                        // from it.
                        br = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter dateReferenceParameter;
                        Lanlavik.ServiceModel.SingleChannelCallParameter brParameter;
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        dateReferenceParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateReference, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        brParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Unboxes the result to bool; a null result would throw a
                        // NullReferenceException here, inside the try, and be handled by
                        // OnExceptionCall.
                        bool returnValue = (bool)this.CallMethod(typeof(IContratCalculChargesService), "VerifierPresenceVisaModule", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter, dateReferenceParameter, brParameter});
                        // br is set only after a successful call, so on the rethrow path the
                        // caller never sees a value from this attempt.
                        br = (Lanlavik.Data.BusinessResult)brParameter.Value;
                        return returnValue;
                    }
                    catch (Exception caughtException)
                    {
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            attemptCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierPresenceVisaModule");
            }
        }

        /// <summary>
        /// The smallest method here: one input, no out parameters, and a typed BusinessResult of
        /// bool returned as-is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstCalculCcaCapPreLoyerSeulement(System.Guid dossierId)
        {
            this.BeforeCall("EstCalculCcaCapPreLoyerSeulement");
            try
            {
                int attemptCount = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter;
                        // Even a single argument is wrapped in a parameter array, keeping the call
                        // shape identical to the other methods.
                        dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The result is cast to the generic BusinessResult of bool and returned
                        // without inspection; interpreting it is left to the caller.
                        Lanlavik.Data.BusinessResult<bool> returnValue = (Lanlavik.Data.BusinessResult<bool>)this.CallMethod(typeof(IContratCalculChargesService), "EstCalculCcaCapPreLoyerSeulement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {dossierIdParameter});
                        return returnValue;
                    }
                    catch (Exception caughtException)
                    {
                        // Same retry rule as the other methods: the zero-based attempt count goes
                        // to OnExceptionCall, which alone decides whether the loop runs again.
                        if (this.OnExceptionCall(caughtException, attemptCount))
                        {
                            attemptCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the BeforeCall/AfterCall pair for this method once, after the last attempt,
                // whether it succeeded or threw.
                this.AfterCall("EstCalculCcaCapPreLoyerSeulement");
            }
        }
    }
}
#pragma warning restore 1591
