/*
 * Presents a remote service contract to callers as IReleveCaisseService, sending each operation
 * through the proxy's inner channel with shared call bracketing and retry. Every public method
 * follows one shape: it calls BeforeCall with its own name, then loops over a call to the
 * same-named member of base.InnerInterface with the arguments unchanged. After each failure,
 * OnExceptionCall decides whether to loop again, and AfterCall runs in a finally block. The only
 * per-call state is the local retryCount; channel, context and provider state live in
 * ServiceProxyBase and are shared by all calls on one instance. No method changes arguments or
 * results, so the remote contract decides what null lists, empty GUIDs or null nullables mean.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    /// <summary>
    /// Implements IReleveCaisseService by delegating to IReleveCaisseServiceDynamic_ForWCF through
    /// InnerInterface. Each method calls its counterpart with the same arguments in the same order,
    /// so the two interfaces must keep matching member names, parameter orders and return types. To
    /// add an operation, copy the bracket-and-retry shape and put the new name string in both
    /// BeforeCall and AfterCall.
    /// </summary>
    public class ReleveCaisseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReleveCaisseServiceDynamic_ForWCF>, IReleveCaisseService, Lanlavik.ServiceModel.IServiceBase {
        
        /// <summary>
        /// Hands the endpoint configuration name, the configuration file path, the client context
        /// and the service provider straight to ServiceProxyBase. This class declares no fields of
        /// its own, so all instance state comes from that base.
        /// </summary>
        public ReleveCaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Forwards the three CreditClientCaisse lists and dateReleveCourant to the remote
        /// operation of the same name and returns its BusinessResult untouched. It differs from
        /// EnregistrerListeCreditClient further down only in the remote member it targets.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(System.Collections.Generic.IList<CreditClientCaisse> listeAjout, System.Collections.Generic.IList<CreditClientCaisse> listeModif, System.Collections.Generic.IList<CreditClientCaisse> listeSuppr, System.DateTime dateReleveCourant) {
            // Counts the failed attempts so far and is passed to OnExceptionCall, so the first
            // failure reports 0, the second reports 1, and so on.
            int retryCount = 0;
            // BeforeCall runs outside the try, so if it throws, no remote call is made and
            // AfterCall is skipped. The same literal is given to AfterCall below, so keep the two
            // identical when renaming.
            base.BeforeCall("EnregistrerListeCreditClientAvecReleveCaisse");
            // The finally attached to this try wraps the whole retry loop rather than each
            // attempt, so AfterCall runs exactly once per public call, whether the loop returns or
            // rethrows and however many attempts were made.
            try {
                retryCount = 0;
                // The condition is constant, so the loop exits only through the return inside it
                // or the rethrow in the catch. Attempts stop only when a call returns or
                // OnExceptionCall returns false.
                for (; (true == true); ) {
                    // Each attempt passes the same argument references again; nothing in this
                    // method rebuilds them between attempts.
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeCreditClientAvecReleveCaisse(listeAjout, listeModif, listeSuppr, dateReleveCourant);
                    }
                    catch (System.Exception ex) {
                        // Catches System.Exception, so any exception raised by InnerInterface or
                        // the remote call is offered to OnExceptionCall, and its bool result alone
                        // chooses between retry and rethrow. Example: two failures followed by
                        // success call OnExceptionCall with 0 and then 1, and the third attempt
                        // returns.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            // Only a true result increments the counter and loops back for another
                            // attempt with identical arguments.
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, and the finally still runs AfterCall before the exception
                            // leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after a return value has been obtained and also on rethrow, and the value
                // is handed back only once this call finishes. If AfterCall itself throws, its
                // exception replaces the pending return value or rethrown exception.
                base.AfterCall("EnregistrerListeCreditClientAvecReleveCaisse");
            }
        }
        
        /// <summary>
        /// Sends the DepotFondCaisse and StockCaisse lists, the ReleveCommentaire, the three GUIDs,
        /// domaineId, dateReleve and the EtatReleveCaisse value in one remote call. A retry
        /// therefore resends all nine arguments together rather than only part of them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReleveAvecDepotEtStock(System.Collections.Generic.IList<DepotFondCaisse> listeDepotFondCaisse, System.Collections.Generic.IList<StockCaisse> listeStockCaisse, ReleveCommentaire commentaire, System.Guid releveCaisseId, System.Guid caisseId, System.Guid dossierId, int domaineId, System.DateTime dateReleve, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.EtatReleveCaisse etatReleveCaisse) {
            // Each invocation starts its own counter, so two calls running at once on this
            // instance never share a failure count; anything they do share lives in the base.
            int retryCount = 0;
            base.BeforeCall("EnregistrerReleveAvecDepotEtStock");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerReleveAvecDepotEtStock(listeDepotFondCaisse, listeStockCaisse, commentaire, releveCaisseId, caisseId, dossierId, domaineId, dateReleve, etatReleveCaisse);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerReleveAvecDepotEtStock");
            }
        }
        
        /// <summary>
        /// Passes dossierId, caisseId, releveCaisseId and domaineId in that order. Because three of
        /// these are Guid, swapping two of them would still compile.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerReleve(System.Guid dossierId, System.Guid caisseId, System.Guid releveCaisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("SupprimerReleve");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.SupprimerReleve(dossierId, caisseId, releveCaisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        // On retry the same four identifiers are sent again. Whether repeating the
                        // request is harmless depends on the remote operation, not on this
                        // adapter.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("SupprimerReleve");
            }
        }
        
        /// <summary>
        /// Forwards releveId, dossierId, the nullable caisseId, domaineId, niveauContenu, the
        /// nullable modeApplicationRegleReleve and estCreditDetaille. The nullables pass through as
        /// they are, so a null caisseId or mode reaches the remote side unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(System.Guid releveId, System.Guid dossierId, System.Nullable<System.Guid> caisseId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuReleveCaisse niveauContenu, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.ModeApplicationRegleReleve> modeApplicationRegleReleve, bool estCreditDetaille) {
            int retryCount = 0;
            base.BeforeCall("ChargerReleveParIdAvecNiveauContenu");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerReleveParIdAvecNiveauContenu(releveId, dossierId, caisseId, domaineId, niveauContenu, modeApplicationRegleReleve, estCreditDetaille);
                    }
                    catch (System.Exception ex) {
                        // The value returned in the try is a BusinessResult<ReleveCaisse>, and the
                        // caller receives it only after the finally below has run AfterCall.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerReleveParIdAvecNiveauContenu");
            }
        }
        
        /// <summary>
        /// Shorter counterpart of ChargerReleveParIdAvecNiveauContenu that takes only releveId,
        /// dossierId and domaineId. Neither method routes through the other; each targets its own
        /// remote member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ReleveCaisse> ChargerReleveParId(System.Guid releveId, System.Guid dossierId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerReleveParId");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerReleveParId(releveId, dossierId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Receives the literal "ChargerReleveParId", matching BeforeCall above. Because
                // the name is a string, the compiler does not catch a method rename that leaves it
                // stale.
                base.AfterCall("ChargerReleveParId");
            }
        }
        
        /// <summary>
        /// Passes the FiltreRechercheReleveCaisse object, domaineId, niveauContenu, the nullable
        /// nombreReleveMaximum and avecGestionRegleCalendrier. A null nombreReleveMaximum goes out
        /// as null, so the remote operation decides what null means.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuReleveCaisse niveauContenu, System.Nullable<int> nombreReleveMaximum, bool avecGestionRegleCalendrier) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeReleve");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeReleve(filtreRechercheReleveCaisse, domaineId, niveauContenu, nombreReleveMaximum, avecGestionRegleCalendrier);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeReleve");
            }
        }
        
        /// <summary>
        /// Takes a single ReleveCaisse and returns the non-generic BusinessResult from the remote
        /// AjouterReleve. A null releveCaisseCourant is not checked here and is forwarded as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant) {
            int retryCount = 0;
            base.BeforeCall("AjouterReleve");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.AjouterReleve(releveCaisseCourant);
                    }
                    catch (System.Exception ex) {
                        // A retry resends the same ReleveCaisse reference, so if the first attempt
                        // reached the server before failing, the remote operation receives the
                        // same object a second time.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("AjouterReleve");
            }
        }
        
        /// <summary>
        /// Forwards listeReleveCaisseParam, domaineId and codeCollaString and returns the remote
        /// BusinessResult&lt;RetourComptabilisationReleveCaisse&gt;. The list is handed over
        /// without any check for null or empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(System.Collections.Generic.IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString) {
            int retryCount = 0;
            // Each method passes its own name literal to BeforeCall. If this block is copied for a
            // new operation without changing both literals, calls are reported under the wrong
            // name.
            base.BeforeCall("ComptabiliserListeReleveCaisse");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ComptabiliserListeReleveCaisse(listeReleveCaisseParam, domaineId, codeCollaString);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ComptabiliserListeReleveCaisse");
            }
        }
        
        /// <summary>
        /// Mirror of ComptabiliserListeReleveCaisse: it takes the same list and domaineId but no
        /// string argument, and returns the same result type. The two differ only in the remote
        /// member called.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(System.Collections.Generic.IList<ReleveCaisse> listeReleveCaisseParam, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("DecomptabiliserListeReleveCaisse");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.DecomptabiliserListeReleveCaisse(listeReleveCaisseParam, domaineId);
                    }
                    catch (System.Exception ex) {
                        // A false result ends the loop through the rethrow below, so
                        // OnExceptionCall alone sets the retry limit; this class imposes none of
                        // its own.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("DecomptabiliserListeReleveCaisse");
            }
        }
        
        /// <summary>
        /// Forwards releveCaisseId, domaineId, dossierId, caisseId and the bool repriseRelevePrec.
        /// The argument order differs from SupprimerReleve, so callers must follow this signature
        /// rather than the neighbouring ones.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepriseRelevePrecedant(System.Guid releveCaisseId, int domaineId, System.Guid dossierId, System.Guid caisseId, bool repriseRelevePrec) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerRepriseRelevePrecedant");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerRepriseRelevePrecedant(releveCaisseId, domaineId, dossierId, caisseId, repriseRelevePrec);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerRepriseRelevePrecedant");
            }
        }
        
        /// <summary>
        /// Sends the ReleveCaisse with a NiveauContenuReleveCaisse value named
        /// niveauEnregistrement; the loading methods above use the same enum type as niveauContenu.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuReleveCaisse niveauEnregistrement) {
            int retryCount = 0;
            // BeforeCall comes before any access to InnerInterface, so the base receives the call
            // name before the channel is used.
            base.BeforeCall("EnregistrerReleve");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerReleve(releveCaisseCourant, niveauEnregistrement);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerReleve");
            }
        }
        
        /// <summary>
        /// Sends only dossierId, caisseId and domaineId. Like every method here, it returns the
        /// remote BusinessResult without inspecting it, so a failure reported inside the result
        /// rather than thrown never triggers a retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult InitialiseModeReglementCaisseSurReleve(System.Guid dossierId, System.Guid caisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("InitialiseModeReglementCaisseSurReleve");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.InitialiseModeReglementCaisseSurReleve(dossierId, caisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("InitialiseModeReglementCaisseSurReleve");
            }
        }
        
        /// <summary>
        /// Forwards nine values: the ReleveReglementCaisse list, three GUIDs, domaineId,
        /// estControleComplet, estCreditSimplifie, the nullable decimal ecart and
        /// justificatifEcart. A null ecart is sent as null rather than 0.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeReleveReglement(System.Collections.Generic.IList<ReleveReglementCaisse> listeReglement, System.Guid dossierId, System.Guid caisseId, System.Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, System.Nullable<decimal> ecart, string justificatifEcart) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerListeReleveReglement");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeReleveReglement(listeReglement, dossierId, caisseId, releveCaisseId, domaineId, estControleComplet, estCreditSimplifie, ecart, justificatifEcart);
                    }
                    catch (System.Exception ex) {
                        // Every failed attempt passes through here. When a call succeeds after
                        // earlier failures, the caller sees only the final result, with no trace
                        // of the retried attempts.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerListeReleveReglement");
            }
        }
        
        /// <summary>
        /// Loading counterpart of EnregistrerListeReleveReglement, keyed by dossierId, caisseId,
        /// releveCaisseId and domaineId and returning
        /// BusinessResult&lt;IList&lt;ReleveReglementCaisse&gt;&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveReglementCaisse>> ChargerListeReleveReglement(System.Guid dossierId, System.Guid caisseId, System.Guid releveCaisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeReleveReglement");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeReleveReglement(dossierId, caisseId, releveCaisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeReleveReglement");
            }
        }
        
        /// <summary>
        /// Forwards the StockCaisse list with releveCaisseId, domaineId, dossierId, caisseId,
        /// dateReleve and repriseRelevePrec. Unlike the plain bool in
        /// EnregistrerRepriseRelevePrecedant, this flag is bool? and may be null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeStockCaisse(System.Collections.Generic.IList<StockCaisse> listeStockCaisse, System.Guid releveCaisseId, int domaineId, System.Guid dossierId, System.Guid caisseId, System.DateTime dateReleve, System.Nullable<bool> repriseRelevePrec) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerListeStockCaisse");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeStockCaisse(listeStockCaisse, releveCaisseId, domaineId, dossierId, caisseId, dateReleve, repriseRelevePrec);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerListeStockCaisse");
            }
        }
        
        /// <summary>
        /// Adds four arguments to EnregistrerListeStockCaisse's seven: a TransactionCaisse,
        /// releveCaisseDestinationId and the flags estEnregistrementStock and
        /// estEnregistrementTransaction. All eleven go in one request, and the remote operation
        /// decides how the flags combine.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeStockCaisseEtTransaction(System.Collections.Generic.IList<StockCaisse> listeStockCaisse, System.Guid releveCaisseId, int domaineId, System.Guid dossierId, System.Guid caisseId, System.DateTime dateReleve, System.Nullable<bool> repriseRelevePrec, TransactionCaisse transaction, System.Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerListeStockCaisseEtTransaction");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeStockCaisseEtTransaction(listeStockCaisse, releveCaisseId, domaineId, dossierId, caisseId, dateReleve, repriseRelevePrec, transaction, releveCaisseDestinationId, estEnregistrementStock, estEnregistrementTransaction);
                    }
                    catch (System.Exception ex) {
                        // Whatever the two flags select, a retry repeats the whole request,
                        // sending the stock list and the transaction together again.
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerListeStockCaisseEtTransaction");
            }
        }
        
        /// <summary>
        /// Passes dossierId, releveCaisseId, caisseId, domaineId, a TypeStock value and a nullable
        /// dateReleve. Here releveCaisseId comes before caisseId, the reverse of SupprimerReleve.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<StockCaisse>> ChargerListeStockCaisse(System.Guid dossierId, System.Guid releveCaisseId, System.Guid caisseId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeStock typeStock, System.Nullable<System.DateTime> dateReleve) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeStockCaisse");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeStockCaisse(dossierId, releveCaisseId, caisseId, domaineId, typeStock, dateReleve);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeStockCaisse");
            }
        }
        
        /// <summary>
        /// Both releveCaisseId and categorieVenteId are nullable here and go out unchanged, so the
        /// remote operation interprets null values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(System.Guid dossierId, System.Nullable<System.Guid> releveCaisseId, System.Nullable<System.Guid> categorieVenteId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeReleveVenteAvecCategorieVente");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeReleveVenteAvecCategorieVente(dossierId, releveCaisseId, categorieVenteId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeReleveVenteAvecCategorieVente");
            }
        }
        
        /// <summary>
        /// Variant with a required releveCaisseId and no categorieVenteId. It calls its own remote
        /// member rather than calling ChargerListeReleveVenteAvecCategorieVente with nulls.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveVenteCaisse>> ChargerListeReleveVente(System.Guid dossierId, System.Guid releveCaisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeReleveVente");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeReleveVente(dossierId, releveCaisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeReleveVente");
            }
        }
        
        /// <summary>
        /// Forwards listeAjoutReleveVente, listeModificationReleveVente, the identifiers and the
        /// nullable nbClient. It takes two lists, whereas the CreditClientCaisse and
        /// ReleveDepenseApportSortie save methods take three.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeReleveVente(System.Collections.Generic.IList<ReleveVenteCaisse> listeAjoutReleveVente, System.Collections.Generic.IList<ReleveVenteCaisse> listeModificationReleveVente, System.Guid releveCaisseId, System.Guid dossierId, int domaineId, System.Guid caisseId, System.Nullable<int> nbClient) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerListeReleveVente");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeReleveVente(listeAjoutReleveVente, listeModificationReleveVente, releveCaisseId, dossierId, domaineId, caisseId, nbClient);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerListeReleveVente");
            }
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;decimal&gt; from the remote call; this method neither reads
        /// the decimal nor supplies a default for it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ChargerMontantVente(System.Guid dossierId, System.Guid releveId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerMontantVente");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerMontantVente(dossierId, releveId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerMontantVente");
            }
        }
        
        /// <summary>
        /// Has the same four parameters and result type as
        /// EnregistrerListeCreditClientAvecReleveCaisse at the top but calls the remote
        /// EnregistrerListeCreditClient. The caller chooses between the two.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCreditClient(System.Collections.Generic.IList<CreditClientCaisse> listeAjout, System.Collections.Generic.IList<CreditClientCaisse> listeModif, System.Collections.Generic.IList<CreditClientCaisse> listeSuppr, System.DateTime dateReleveCourant) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerListeCreditClient");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeCreditClient(listeAjout, listeModif, listeSuppr, dateReleveCourant);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            // The counter grows only when a retry is chosen, so on each later call
                            // to OnExceptionCall it equals the number of earlier failures.
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerListeCreditClient");
            }
        }
        
        /// <summary>
        /// Passes dossierId, the nullable dateReleveCourant, releveCaisseId, domaineId and a
        /// NiveauContenuCredit value. The date is nullable here, while the credit save methods take
        /// a non-nullable DateTime.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<CreditClientCaisse>> ChargerListeCreditClient(System.Guid dossierId, System.Nullable<System.DateTime> dateReleveCourant, System.Guid releveCaisseId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuCredit niveauContenuCredit) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeCreditClient");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeCreditClient(dossierId, dateReleveCourant, releveCaisseId, domaineId, niveauContenuCredit);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeCreditClient");
            }
        }
        
        /// <summary>
        /// Returns a single MouvementCreditCaisse wrapped in BusinessResult, keyed by dossierId,
        /// releveId and domaineId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(System.Guid dossierId, System.Guid releveId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerSommeMouvementParReleve");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerSommeMouvementParReleve(dossierId, releveId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSommeMouvementParReleve");
            }
        }
        
        /// <summary>
        /// Takes listeCreditId as IEnumerable&lt;Guid&gt;. This adapter never enumerates it and
        /// passes the same object again on each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<CreditClientCaisse>> ChargerListeCreditClientParId(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeCreditId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeCreditClientParId");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeCreditClientParId(dossierId, listeCreditId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeCreditClientParId");
            }
        }
        
        /// <summary>
        /// Forwards the TransactionCaisse and releveCaisseDestinationId.
        /// EnregistrerListeStockCaisseEtTransaction sends the same two values alongside stock data
        /// in its own single request.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerTransaction(TransactionCaisse transaction, System.Guid releveCaisseDestinationId) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerTransaction");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerTransaction(transaction, releveCaisseDestinationId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerTransaction");
            }
        }
        
        /// <summary>
        /// Passes eight values: dossierId, domaineId, six Guid identifiers including
        /// caisseDestinationId and releveCaisseDestinationId, and the nullable
        /// avecMontantAvantTransaction. Because six of them share the Guid type, the compiler does
        /// not check their order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TransactionCaisse> ChargerTransaction(System.Guid dossierId, int domaineId, System.Guid caisseId, System.Guid releveCaisseId, System.Guid modeReglementId, System.Guid caisseDestinationId, System.Guid releveCaisseDestinationId, System.Nullable<bool> avecMontantAvantTransaction) {
            int retryCount = 0;
            base.BeforeCall("ChargerTransaction");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerTransaction(dossierId, domaineId, caisseId, releveCaisseId, modeReglementId, caisseDestinationId, releveCaisseDestinationId, avecMontantAvantTransaction);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerTransaction");
            }
        }
        
        /// <summary>
        /// Returns a concrete List&lt;TransactionCaisse&gt; inside BusinessResult, unlike the other
        /// list loaders here, which use IList. The nullable typeTransaction goes out unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TransactionCaisse>> ChargerListeTransaction(System.Guid dossierId, int domaineId, System.Guid caisseId, System.Guid releveCaisseId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeTransaction> typeTransaction) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeTransaction");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeTransaction(dossierId, domaineId, caisseId, releveCaisseId, typeTransaction);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeTransaction");
            }
        }
        
        /// <summary>
        /// Forwards three ReleveDepenseApportSortie lists plus dossierId, releveCaisseId and
        /// domaineId in one request, so all three lists travel together on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReleveDepenseApportSortie(System.Collections.Generic.IList<ReleveDepenseApportSortie> listeAjout, System.Collections.Generic.IList<ReleveDepenseApportSortie> listeModif, System.Collections.Generic.IList<ReleveDepenseApportSortie> listeSuppr, System.Guid dossierId, System.Guid releveCaisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerReleveDepenseApportSortie");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerReleveDepenseApportSortie(listeAjout, listeModif, listeSuppr, dossierId, releveCaisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerReleveDepenseApportSortie");
            }
        }
        
        /// <summary>
        /// Loads ReleveDepenseApportSortie items by dossierId, releveCaisseId, caisseId and
        /// domaineId; the save method above takes no caisseId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(System.Guid dossierId, System.Guid releveCaisseId, System.Guid caisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeReleveDepenseApportSortie");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeReleveDepenseApportSortie(dossierId, releveCaisseId, caisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeReleveDepenseApportSortie");
            }
        }
        
        /// <summary>
        /// Starts with releveCaisseId before dossierId, unlike most methods here, which start with
        /// dossierId. The compiler accepts either order because both are Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(System.Guid releveCaisseId, System.Guid dossierId, System.Guid caisseId, int domaineId) {
            int retryCount = 0;
            base.BeforeCall("ChargerListeDepotFondCaisse");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.ChargerListeDepotFondCaisse(releveCaisseId, dossierId, caisseId, domaineId);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerListeDepotFondCaisse");
            }
        }
        
        /// <summary>
        /// Forwards the DepotFondCaisse list, dossierId, releveCaisseId, domaineId and dateReleve.
        /// EnregistrerReleveAvecDepotEtStock sends the same list type together with stock data.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeDepotFondCaisse(System.Collections.Generic.IList<DepotFondCaisse> listeDepotFondCaisse, System.Guid dossierId, System.Guid releveCaisseId, int domaineId, System.DateTime dateReleve) {
            int retryCount = 0;
            base.BeforeCall("EnregistrerListeDepotFondCaisse");
            try {
                retryCount = 0;
                for (; (true == true); ) {
                    try {
                        /* Invoke service */
                        return base.InnerInterface.EnregistrerListeDepotFondCaisse(listeDepotFondCaisse, dossierId, releveCaisseId, domaineId, dateReleve);
                    }
                    catch (System.Exception ex) {
                        if (base.OnExceptionCall(ex, retryCount)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // As in every method here, the finally makes AfterCall the last step before the
                // result or exception leaves the adapter.
                base.AfterCall("EnregistrerListeDepotFondCaisse");
            }
        }
    }
}
