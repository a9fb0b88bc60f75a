/*
 * Wraps every operation of IReleveCaisseService in one adapter that passes each call to the base
 * class's InnerInterface with the same arguments and returns the inner result unchanged. Every
 * method follows the same sequence. BeforeCall runs with the operation name, then a loop calls the
 * inner method, and on any exception OnExceptionCall decides whether to try again. AfterCall runs
 * last with the same name. The only per-call state is a local retry counter, so calls running at
 * the same time never share a count in this code. No argument is checked, altered or defaulted
 * here; validation and the meaning of each BusinessResult belong to the inner implementation and
 * the base class hooks.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Derives from StandardServiceStubBase parameterised with IReleveCaisseService, which supplies
    /// InnerInterface and the BeforeCall, OnExceptionCall and AfterCall hooks used by every method.
    /// It also implements IReleveCaisseServiceDynamic_ForWCF. Every method is virtual, so a
    /// subclass can change how one operation is wrapped without touching the others.
    /// </summary>
    public class ReleveCaisseService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IReleveCaisseService> , IReleveCaisseServiceDynamic_ForWCF
    {
        /// <summary>
        /// Forwards three credit lists (additions, modifications, deletions) and the current relevé
        /// date in a single inner call. An empty list is passed on as empty and a null one as null,
        /// because the adapter never looks inside them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(System.Collections.Generic.IList<CreditClientCaisse> listeAjout, System.Collections.Generic.IList<CreditClientCaisse> listeModif, System.Collections.Generic.IList<CreditClientCaisse> listeSuppr, System.DateTime dateReleveCourant)
        {
            // Runs once per public call, before the first attempt and outside the try block. If
            // BeforeCall throws, no attempt is made and the finally block with AfterCall never
            // runs.
            BeforeCall("EnregistrerListeCreditClientAvecReleveCaisse");
            try
            {
                // Counts the failures that OnExceptionCall agreed to retry. It starts at 0, so the
                // first failure is reported to OnExceptionCall as retry 0, the second as 1, and so
                // on.
                int retryCount = 0;
                // The loop has no limit of its own. It ends only when an attempt returns or when
                // OnExceptionCall returns false, so any cap on retries is whatever OnExceptionCall
                // enforces.
                for (; ; )
                {
                    try
                    {
                        // Each pass sends the same four arguments again. Nothing from a failed
                        // attempt is carried into the next one except the incremented retryCount.
                        Lanlavik.Data.BusinessResult ret_605 = base.InnerInterface.EnregistrerListeCreditClientAvecReleveCaisse(listeAjout, listeModif, listeSuppr, dateReleveCourant);
                        return ret_605;
                    }
                    catch (System.Exception ex)
                    {
                        // Worked case: the first attempt throws, OnExceptionCall(ex, 0) returns
                        // true and retryCount becomes 1. The second attempt throws,
                        // OnExceptionCall(ex, 1) returns false and the exception is rethrown.
                        // AfterCall then runs once, not twice.
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace. The caller sees the inner service's exception, not a wrapper.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, whether the call returned, was abandoned
                // after retries, or let an exception escape. It runs after the last attempt, never
                // after each attempt.
                AfterCall("EnregistrerListeCreditClientAvecReleveCaisse");
            }
        }
        
        /// <summary>
        /// Sends the deposit list, the stock list, a comment and the identifiers, date and state of
        /// one relevé together in one inner call. A retry therefore resends the whole set, never
        /// only the part that failed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReleveAvecDepotEtStock(System.Collections.Generic.IList<DepotFondCaisse> listeDepotFondCaisse, System.Collections.Generic.IList<StockCaisse> listeStockCaisse, ReleveCommentaire commentaire, System.Guid releveCaisseId, System.Guid caisseId, System.Guid dossierId, int domaineId, System.DateTime dateReleve, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.EtatReleveCaisse etatReleveCaisse)
        {
            BeforeCall("EnregistrerReleveAvecDepotEtStock");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The order here is lists, then comment, then releveCaisseId, caisseId,
                        // dossierId, domaineId, then date and state. Other methods order their
                        // Guid parameters differently, and a swapped Guid still compiles, so call
                        // sites must follow each signature exactly.
                        Lanlavik.Data.BusinessResult ret_606 = base.InnerInterface.EnregistrerReleveAvecDepotEtStock(listeDepotFondCaisse, listeStockCaisse, commentaire, releveCaisseId, caisseId, dossierId, domaineId, dateReleve, etatReleveCaisse);
                        return ret_606;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                // Uses the same operation name string as BeforeCall above. If only one of the two
                // strings is edited, the hooks receive different names for the same call.
                AfterCall("EnregistrerReleveAvecDepotEtStock");
            }
        }
        
        /// <summary>
        /// Passes the four identifiers in the order dossierId, caisseId, releveCaisseId, domaineId.
        /// A retry after a failure sends the identical deletion request again, so the inner service
        /// alone decides what a repeated request does.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerReleve(System.Guid dossierId, System.Guid caisseId, System.Guid releveCaisseId, int domaineId)
        {
            BeforeCall("SupprimerReleve");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The plain BusinessResult is returned as received; this method never
                        // reads its success state.
                        Lanlavik.Data.BusinessResult ret_607 = base.InnerInterface.SupprimerReleve(dossierId, caisseId, releveCaisseId, domaineId);
                        return ret_607;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("SupprimerReleve");
            }
        }
        
        /// <summary>
        /// caisseId and modeApplicationRegleReleve are nullable and are forwarded as given, null
        /// included. niveauContenu and estCreditDetaille pass through unchanged, so any default for
        /// a missing caisse or mode is chosen by the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(System.Guid releveId, System.Guid dossierId, System.Nullable<System.Guid> caisseId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuReleveCaisse niveauContenu, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.ModeApplicationRegleReleve> modeApplicationRegleReleve, bool estCreditDetaille)
        {
            BeforeCall("ChargerReleveParIdAvecNiveauContenu");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The generic BusinessResult of ReleveCaisse is handed back untouched. An
                        // empty or failed result reaches the caller the same way a full one does,
                        // because only exceptions enter the retry path.
                        Lanlavik.Data.BusinessResult<ReleveCaisse> ret_608 = base.InnerInterface.ChargerReleveParIdAvecNiveauContenu(releveId, dossierId, caisseId, domaineId, niveauContenu, modeApplicationRegleReleve, estCreditDetaille);
                        return ret_608;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerReleveParIdAvecNiveauContenu");
            }
        }
        
        /// <summary>
        /// Loads a relevé from three values only, with no caisse, content level or rule mode. It is
        /// a separate inner call with its own hook name, not a shortcut through
        /// ChargerReleveParIdAvecNiveauContenu.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ReleveCaisse> ChargerReleveParId(System.Guid releveId, System.Guid dossierId, int domaineId)
        {
            BeforeCall("ChargerReleveParId");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<ReleveCaisse> ret_609 = base.InnerInterface.ChargerReleveParId(releveId, dossierId, domaineId);
                        return ret_609;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerReleveParId");
            }
        }
        
        /// <summary>
        /// nombreReleveMaximum is nullable and passed as-is, so a null reaches the inner service
        /// rather than being turned into a limit here. The filter object is forwarded without any
        /// null check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuReleveCaisse niveauContenu, System.Nullable<int> nombreReleveMaximum, bool avecGestionRegleCalendrier)
        {
            BeforeCall("ChargerListeReleve");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // Each retry runs the whole search again with the same filter, content
                        // level, maximum and calendar-rule flag.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveCaisse>> ret_610 = base.InnerInterface.ChargerListeReleve(filtreRechercheReleveCaisse, domaineId, niveauContenu, nombreReleveMaximum, avecGestionRegleCalendrier);
                        return ret_610;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeReleve");
            }
        }
        
        /// <summary>
        /// Takes one complete ReleveCaisse and passes the same object reference to the inner call
        /// on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant)
        {
            BeforeCall("AjouterReleve");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // A failed attempt that OnExceptionCall allows to retry sends the same
                        // relevé again. Any duplicate check on a repeated add would have to happen
                        // in the inner service or the hooks.
                        Lanlavik.Data.BusinessResult ret_611 = base.InnerInterface.AjouterReleve(releveCaisseCourant);
                        return ret_611;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("AjouterReleve");
            }
        }
        
        /// <summary>
        /// Sends the relevé list, the domain id and codeCollaString, and returns a BusinessResult
        /// carrying RetourComptabilisationReleveCaisse. The string is passed on without trimming or
        /// a null check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(System.Collections.Generic.IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString)
        {
            BeforeCall("ComptabiliserListeReleveCaisse");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // A result with errors inside it is still a normal return, so it does not
                        // trigger OnExceptionCall or a retry.
                        Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> ret_612 = base.InnerInterface.ComptabiliserListeReleveCaisse(listeReleveCaisseParam, domaineId, codeCollaString);
                        return ret_612;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ComptabiliserListeReleveCaisse");
            }
        }
        
        /// <summary>
        /// Takes the same list and domain id as ComptabiliserListeReleveCaisse, without
        /// codeCollaString, and returns the same result type. The same caller code can therefore
        /// read the outcome of either operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(System.Collections.Generic.IList<ReleveCaisse> listeReleveCaisseParam, int domaineId)
        {
            BeforeCall("DecomptabiliserListeReleveCaisse");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<RetourComptabilisationReleveCaisse> ret_613 = base.InnerInterface.DecomptabiliserListeReleveCaisse(listeReleveCaisseParam, domaineId);
                        return ret_613;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("DecomptabiliserListeReleveCaisse");
            }
        }
        
        /// <summary>
        /// Argument order is releveCaisseId, domaineId, dossierId, caisseId, then the boolean flag.
        /// This differs from SupprimerReleve and the load methods, so mixing up the three Guids
        /// would compile but send the wrong identifiers.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRepriseRelevePrecedant(System.Guid releveCaisseId, int domaineId, System.Guid dossierId, System.Guid caisseId, bool repriseRelevePrec)
        {
            BeforeCall("EnregistrerRepriseRelevePrecedant");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // repriseRelevePrec is a plain bool here, unlike the nullable flag taken
                        // by the stock-saving methods, so a caller always has to supply a definite
                        // value.
                        Lanlavik.Data.BusinessResult ret_614 = base.InnerInterface.EnregistrerRepriseRelevePrecedant(releveCaisseId, domaineId, dossierId, caisseId, repriseRelevePrec);
                        return ret_614;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerRepriseRelevePrecedant");
            }
        }
        
        /// <summary>
        /// niveauEnregistrement uses the NiveauContenuReleveCaisse enum, the same one the load
        /// methods take as niveauContenu. How much of releveCaisseCourant is stored is decided by
        /// the inner service from that value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuReleveCaisse niveauEnregistrement)
        {
            BeforeCall("EnregistrerReleve");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_615 = base.InnerInterface.EnregistrerReleve(releveCaisseCourant, niveauEnregistrement);
                        return ret_615;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerReleve");
            }
        }
        
        /// <summary>
        /// Takes only dossier, caisse and domain identifiers and returns a plain BusinessResult. It
        /// carries no data back, so the caller has to load the relevé again to see what changed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult InitialiseModeReglementCaisseSurReleve(System.Guid dossierId, System.Guid caisseId, int domaineId)
        {
            BeforeCall("InitialiseModeReglementCaisseSurReleve");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_616 = base.InnerInterface.InitialiseModeReglementCaisseSurReleve(dossierId, caisseId, domaineId);
                        return ret_616;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("InitialiseModeReglementCaisseSurReleve");
            }
        }
        
        /// <summary>
        /// ecart is a nullable decimal and justificatifEcart a string; both pass through untouched,
        /// null included. The two booleans, estControleComplet and estCreditSimplifie, are
        /// forwarded as given, and any check that uses them happens in the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeReleveReglement(System.Collections.Generic.IList<ReleveReglementCaisse> listeReglement, System.Guid dossierId, System.Guid caisseId, System.Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, System.Nullable<decimal> ecart, string justificatifEcart)
        {
            BeforeCall("EnregistrerListeReleveReglement");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // All nine arguments are resent on each retry. The list reference is the
                        // same one the caller passed.
                        Lanlavik.Data.BusinessResult ret_617 = base.InnerInterface.EnregistrerListeReleveReglement(listeReglement, dossierId, caisseId, releveCaisseId, domaineId, estControleComplet, estCreditSimplifie, ecart, justificatifEcart);
                        return ret_617;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerListeReleveReglement");
            }
        }
        
        /// <summary>
        /// Takes the same four identifiers, in the same order, as SupprimerReleve, and returns the
        /// list of ReleveReglementCaisse wrapped in a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveReglementCaisse>> ChargerListeReleveReglement(System.Guid dossierId, System.Guid caisseId, System.Guid releveCaisseId, int domaineId)
        {
            BeforeCall("ChargerListeReleveReglement");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveReglementCaisse>> ret_618 = base.InnerInterface.ChargerListeReleveReglement(dossierId, caisseId, releveCaisseId, domaineId);
                        return ret_618;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeReleveReglement");
            }
        }
        
        /// <summary>
        /// repriseRelevePrec is a nullable bool here, so null is a third value the inner service
        /// receives unchanged. It is not mapped to false.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeStockCaisse(System.Collections.Generic.IList<StockCaisse> listeStockCaisse, System.Guid releveCaisseId, int domaineId, System.Guid dossierId, System.Guid caisseId, System.DateTime dateReleve, System.Nullable<bool> repriseRelevePrec)
        {
            BeforeCall("EnregistrerListeStockCaisse");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_619 = base.InnerInterface.EnregistrerListeStockCaisse(listeStockCaisse, releveCaisseId, domaineId, dossierId, caisseId, dateReleve, repriseRelevePrec);
                        return ret_619;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerListeStockCaisse");
            }
        }
        
        /// <summary>
        /// Combines the stock-list arguments of EnregistrerListeStockCaisse with a transaction and
        /// a destination relevé id, plus two flags, estEnregistrementStock and
        /// estEnregistrementTransaction. The adapter always sends all eleven arguments, and which
        /// parts are saved is left to the inner service reading those flags.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeStockCaisseEtTransaction(System.Collections.Generic.IList<StockCaisse> listeStockCaisse, System.Guid releveCaisseId, int domaineId, System.Guid dossierId, System.Guid caisseId, System.DateTime dateReleve, System.Nullable<bool> repriseRelevePrec, TransactionCaisse transaction, System.Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction)
        {
            BeforeCall("EnregistrerListeStockCaisseEtTransaction");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // A single inner call covers both stock and transaction, so a retry
                        // repeats both together rather than only one of them.
                        Lanlavik.Data.BusinessResult ret_620 = base.InnerInterface.EnregistrerListeStockCaisseEtTransaction(listeStockCaisse, releveCaisseId, domaineId, dossierId, caisseId, dateReleve, repriseRelevePrec, transaction, releveCaisseDestinationId, estEnregistrementStock, estEnregistrementTransaction);
                        return ret_620;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerListeStockCaisseEtTransaction");
            }
        }
        
        /// <summary>
        /// typeStock selects a TypeStock value and dateReleve is nullable. Both are forwarded as
        /// given, so a missing date arrives as null at the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<StockCaisse>> ChargerListeStockCaisse(System.Guid dossierId, System.Guid releveCaisseId, System.Guid caisseId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeStock typeStock, System.Nullable<System.DateTime> dateReleve)
        {
            BeforeCall("ChargerListeStockCaisse");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<StockCaisse>> ret_621 = base.InnerInterface.ChargerListeStockCaisse(dossierId, releveCaisseId, caisseId, domaineId, typeStock, dateReleve);
                        return ret_621;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeStockCaisse");
            }
        }
        
        /// <summary>
        /// releveCaisseId and categorieVenteId are nullable here, unlike ChargerListeReleveVente
        /// where the relevé id is required. A call with both null is still forwarded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(System.Guid dossierId, System.Nullable<System.Guid> releveCaisseId, System.Nullable<System.Guid> categorieVenteId, int domaineId)
        {
            BeforeCall("ChargerListeReleveVenteAvecCategorieVente");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveVenteCaisse>> ret_622 = base.InnerInterface.ChargerListeReleveVenteAvecCategorieVente(dossierId, releveCaisseId, categorieVenteId, domaineId);
                        return ret_622;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeReleveVenteAvecCategorieVente");
            }
        }
        
        /// <summary>
        /// Loads the sales lines of one relevé from three required values. It is the narrower
        /// counterpart of the category-filtered load above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveVenteCaisse>> ChargerListeReleveVente(System.Guid dossierId, System.Guid releveCaisseId, int domaineId)
        {
            BeforeCall("ChargerListeReleveVente");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveVenteCaisse>> ret_623 = base.InnerInterface.ChargerListeReleveVente(dossierId, releveCaisseId, domaineId);
                        return ret_623;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeReleveVente");
            }
        }
        
        /// <summary>
        /// Takes a list of additions and a list of modifications, with no deletion list, unlike the
        /// credit and expense save methods. nbClient is a nullable int passed through as-is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeReleveVente(System.Collections.Generic.IList<ReleveVenteCaisse> listeAjoutReleveVente, System.Collections.Generic.IList<ReleveVenteCaisse> listeModificationReleveVente, System.Guid releveCaisseId, System.Guid dossierId, int domaineId, System.Guid caisseId, System.Nullable<int> nbClient)
        {
            BeforeCall("EnregistrerListeReleveVente");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_624 = base.InnerInterface.EnregistrerListeReleveVente(listeAjoutReleveVente, listeModificationReleveVente, releveCaisseId, dossierId, domaineId, caisseId, nbClient);
                        return ret_624;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerListeReleveVente");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult of decimal. The amount is not read or rounded here, so
        /// precision is exactly what the inner service produced.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> ChargerMontantVente(System.Guid dossierId, System.Guid releveId, int domaineId)
        {
            BeforeCall("ChargerMontantVente");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<decimal> ret_625 = base.InnerInterface.ChargerMontantVente(dossierId, releveId, domaineId);
                        return ret_625;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerMontantVente");
            }
        }
        
        /// <summary>
        /// Has the same four parameters as EnregistrerListeCreditClientAvecReleveCaisse at the top
        /// of the class. It reaches a different inner method and reports a different operation name
        /// to the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCreditClient(System.Collections.Generic.IList<CreditClientCaisse> listeAjout, System.Collections.Generic.IList<CreditClientCaisse> listeModif, System.Collections.Generic.IList<CreditClientCaisse> listeSuppr, System.DateTime dateReleveCourant)
        {
            BeforeCall("EnregistrerListeCreditClient");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_626 = base.InnerInterface.EnregistrerListeCreditClient(listeAjout, listeModif, listeSuppr, dateReleveCourant);
                        return ret_626;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerListeCreditClient");
            }
        }
        
        /// <summary>
        /// dateReleveCourant is nullable while releveCaisseId is required. niveauContenuCredit
        /// chooses a NiveauContenuCredit level, and all of these are forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<CreditClientCaisse>> ChargerListeCreditClient(System.Guid dossierId, System.Nullable<System.DateTime> dateReleveCourant, System.Guid releveCaisseId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuCredit niveauContenuCredit)
        {
            BeforeCall("ChargerListeCreditClient");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<CreditClientCaisse>> ret_627 = base.InnerInterface.ChargerListeCreditClient(dossierId, dateReleveCourant, releveCaisseId, domaineId, niveauContenuCredit);
                        return ret_627;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeCreditClient");
            }
        }
        
        /// <summary>
        /// Returns a single MouvementCreditCaisse inside the result rather than a list. It takes
        /// the same three values as ChargerMontantVente.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(System.Guid dossierId, System.Guid releveId, int domaineId)
        {
            BeforeCall("ChargerSommeMouvementParReleve");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<MouvementCreditCaisse> ret_628 = base.InnerInterface.ChargerSommeMouvementParReleve(dossierId, releveId, domaineId);
                        return ret_628;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerSommeMouvementParReleve");
            }
        }
        
        /// <summary>
        /// Accepts any IEnumerable of Guid and passes the same sequence object on every attempt. If
        /// the inner call enumerates a deferred sequence, that enumeration happens again on each
        /// retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<CreditClientCaisse>> ChargerListeCreditClientParId(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeCreditId, int domaineId)
        {
            BeforeCall("ChargerListeCreditClientParId");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<CreditClientCaisse>> ret_629 = base.InnerInterface.ChargerListeCreditClientParId(dossierId, listeCreditId, domaineId);
                        return ret_629;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeCreditClientParId");
            }
        }
        
        /// <summary>
        /// Sends one TransactionCaisse and the destination relevé id. This is the standalone form
        /// of the transaction part of EnregistrerListeStockCaisseEtTransaction.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerTransaction(TransactionCaisse transaction, System.Guid releveCaisseDestinationId)
        {
            BeforeCall("EnregistrerTransaction");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_630 = base.InnerInterface.EnregistrerTransaction(transaction, releveCaisseDestinationId);
                        return ret_630;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerTransaction");
            }
        }
        
        /// <summary>
        /// Takes five Guid parameters in a row (caisse, relevé, payment mode, destination caisse,
        /// destination relevé), so a swapped pair compiles silently. avecMontantAvantTransaction is
        /// nullable and forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TransactionCaisse> ChargerTransaction(System.Guid dossierId, int domaineId, System.Guid caisseId, System.Guid releveCaisseId, System.Guid modeReglementId, System.Guid caisseDestinationId, System.Guid releveCaisseDestinationId, System.Nullable<bool> avecMontantAvantTransaction)
        {
            BeforeCall("ChargerTransaction");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The TransactionCaisse result is returned as received, with no check that
                        // it matches the requested identifiers.
                        Lanlavik.Data.BusinessResult<TransactionCaisse> ret_631 = base.InnerInterface.ChargerTransaction(dossierId, domaineId, caisseId, releveCaisseId, modeReglementId, caisseDestinationId, releveCaisseDestinationId, avecMontantAvantTransaction);
                        return ret_631;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerTransaction");
            }
        }
        
        /// <summary>
        /// Unlike the other list loaders, this returns a concrete List rather than IList.
        /// typeTransaction is nullable and is forwarded as null when absent.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TransactionCaisse>> ChargerListeTransaction(System.Guid dossierId, int domaineId, System.Guid caisseId, System.Guid releveCaisseId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeTransaction> typeTransaction)
        {
            BeforeCall("ChargerListeTransaction");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TransactionCaisse>> ret_632 = base.InnerInterface.ChargerListeTransaction(dossierId, domaineId, caisseId, releveCaisseId, typeTransaction);
                        return ret_632;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeTransaction");
            }
        }
        
        /// <summary>
        /// Forwards three lists for additions, modifications and deletions of
        /// ReleveDepenseApportSortie, together with the dossier, relevé and domain ids, in one
        /// inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReleveDepenseApportSortie(System.Collections.Generic.IList<ReleveDepenseApportSortie> listeAjout, System.Collections.Generic.IList<ReleveDepenseApportSortie> listeModif, System.Collections.Generic.IList<ReleveDepenseApportSortie> listeSuppr, System.Guid dossierId, System.Guid releveCaisseId, int domaineId)
        {
            BeforeCall("EnregistrerReleveDepenseApportSortie");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult ret_633 = base.InnerInterface.EnregistrerReleveDepenseApportSortie(listeAjout, listeModif, listeSuppr, dossierId, releveCaisseId, domaineId);
                        return ret_633;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerReleveDepenseApportSortie");
            }
        }
        
        /// <summary>
        /// Identifiers are ordered dossierId, releveCaisseId, caisseId, domaineId, which differs
        /// from ChargerListeReleveReglement's order even though the four values are the same.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(System.Guid dossierId, System.Guid releveCaisseId, System.Guid caisseId, int domaineId)
        {
            BeforeCall("ChargerListeReleveDepenseApportSortie");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<ReleveDepenseApportSortie>> ret_634 = base.InnerInterface.ChargerListeReleveDepenseApportSortie(dossierId, releveCaisseId, caisseId, domaineId);
                        return ret_634;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeReleveDepenseApportSortie");
            }
        }
        
        /// <summary>
        /// Here releveCaisseId comes first, before dossierId and caisseId. Callers must follow this
        /// order rather than the one used by most other loaders.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(System.Guid releveCaisseId, System.Guid dossierId, System.Guid caisseId, int domaineId)
        {
            BeforeCall("ChargerListeDepotFondCaisse");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<DepotFondCaisse>> ret_635 = base.InnerInterface.ChargerListeDepotFondCaisse(releveCaisseId, dossierId, caisseId, domaineId);
                        return ret_635;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("ChargerListeDepotFondCaisse");
            }
        }
        
        /// <summary>
        /// Saves deposits on their own with a relevé date and no caisse id. Deposits can also be
        /// saved through EnregistrerReleveAvecDepotEtStock, which goes through a separate inner
        /// call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeDepotFondCaisse(System.Collections.Generic.IList<DepotFondCaisse> listeDepotFondCaisse, System.Guid dossierId, System.Guid releveCaisseId, int domaineId, System.DateTime dateReleve)
        {
            BeforeCall("EnregistrerListeDepotFondCaisse");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The deposit list reference and the date are resent unchanged on every
                        // retry.
                        Lanlavik.Data.BusinessResult ret_636 = base.InnerInterface.EnregistrerListeDepotFondCaisse(listeDepotFondCaisse, dossierId, releveCaisseId, domaineId, dateReleve);
                        return ret_636;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                AfterCall("EnregistrerListeDepotFondCaisse");
            }
        }
    }
}
