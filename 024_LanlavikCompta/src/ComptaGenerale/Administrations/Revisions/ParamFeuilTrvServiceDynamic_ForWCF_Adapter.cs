/*
 * Wraps each operation of the work-sheet (feuille de travail) parameter service so that every call
 * goes to the same-named operation on the base proxy's InnerInterface, with a retry loop around
 * it. Each public method follows the same sequence. It calls BeforeCall with its own name and then
 * calls the inner operation with its arguments unchanged. If that call throws, it asks
 * OnExceptionCall whether to try again, and it calls AfterCall with the same name on the way out.
 * The only per-call state is a local attempt counter, and the class keeps no data between calls.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Implements IParamFeuilTrvService by delegating to the IParamFeuilTrvServiceDynamic_ForWCF
    /// contract held by ServiceProxyBase. Any new interface member should copy the
    /// Before/loop/After shape used below and pass the exact method name as a string to both hooks,
    /// because those strings are the only thing that tells the hooks which operation is running.
    /// </summary>
    public class ParamFeuilTrvServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParamFeuilTrvServiceDynamic_ForWCF>, IParamFeuilTrvService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Passes all four arguments to ServiceProxyBase unchanged and adds nothing of its own.
        /// Endpoint selection, the configuration file, the client context and the service provider
        /// are therefore all handled by the base before any method here is called.
        /// </summary>
        public ParamFeuilTrvServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Returns whatever BusinessResult the inner call produces, without inspecting or changing
        /// it. The adapter neither interprets the result nor turns a failed business result into an
        /// exception; only thrown exceptions enter the retry path.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.FeuilTrvEdiInfoCle>> ChargerParamFeuilTrvEdiCritereAbsent()
        {
            // BeforeCall sits outside the try, so if it throws, no inner call is made and
            // AfterCall is not run for this call.
            this.BeforeCall("ChargerParamFeuilTrvEdiCritereAbsent");
            // Counts attempts from zero, so the first failure is reported to OnExceptionCall as
            // attempt 0.
            int num;
            try
            {
                // The condition is always true, so the loop ends only when the inner call returns
                // or an exception is rethrown. For example, if the call fails twice and then
                // succeeds, OnExceptionCall sees num 0 and then 1, and the third attempt's result
                // is returned.
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        // A successful return leaves both the loop and the outer try, which still
                        // runs the finally block before the value reaches the caller.
                        return base.InnerInterface.ChargerParamFeuilTrvEdiCritereAbsent();
                    }
                    catch (Exception exp)
                    {
                        // Every exception type is caught here. The decision to retry rests only on
                        // OnExceptionCall's answer for this exception and attempt number, and this
                        // class sets no upper bound of its own.
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the inner call's failure rather than one
                            // raised here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the call returns or throws, and not once per
                // attempt. Two retries therefore still produce one BeforeCall and one AfterCall.
                this.AfterCall("ChargerParamFeuilTrvEdiCritereAbsent");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> ChargerParamFTAvecCodeEnDoublon()
        {
            // The name string must match the method name so that BeforeCall and AfterCall pair up
            // for this operation.
            this.BeforeCall("ChargerParamFTAvecCodeEnDoublon");
            int num;
            try
            {
                // Uses the same unbounded attempt loop as the other methods, and num resets to 0
                // on every new public call.
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.ChargerParamFTAvecCodeEnDoublon();
                    }
                    catch (Exception exp)
                    {
                        // A false answer ends the retries and lets the exception escape through
                        // the finally block.
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Always paired with the BeforeCall above once that call has returned normally.
                this.AfterCall("ChargerParamFTAvecCodeEnDoublon");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> ChargerParamFTAvecIdFoncEnDoublon()
        {
            this.BeforeCall("ChargerParamFTAvecIdFoncEnDoublon");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        // Takes no arguments, so each retry repeats an identical request.
                        return base.InnerInterface.ChargerParamFTAvecIdFoncEnDoublon();
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerParamFTAvecIdFoncEnDoublon");
            }
        }

        /// <summary>
        /// The three identifiers go to the inner call unchanged on every attempt, and the adapter
        /// checks none of them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FeuilleTravail> ChargerFeuilleTravailComplete(System.Guid feuilleTravailId, int domaineId, int domaineActivationId)
        {
            this.BeforeCall("ChargerFeuilleTravailComplete");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.ChargerFeuilleTravailComplete(feuilleTravailId, domaineId, domaineActivationId);
                    }
                    catch (Exception exp)
                    {
                        // On retry, the same feuilleTravailId, domaineId and domaineActivationId
                        // are sent again.
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerFeuilleTravailComplete");
            }
        }

        /// <summary>
        /// The adapter does not interpret paging. firstKey, including a null value, is handed
        /// straight to the inner call, and the paginated result comes back as received. Each page
        /// request is a separate public call with its own BeforeCall/AfterCall pair and its own
        /// attempt counter.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreRattachementParPage(System.Nullable<System.Guid> firstKey, System.Guid perimetreUtilisateurCourant, bool gererContenuClasseur)
        {
            this.BeforeCall("ChargerListeFeuilleTravailParPerimetreRattachementParPage");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        // gererContenuClasseur is passed through as given, so any effect it has on
                        // the returned list is decided by the inner service.
                        return base.InnerInterface.ChargerListeFeuilleTravailParPerimetreRattachementParPage(firstKey, perimetreUtilisateurCourant, gererContenuClasseur);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFeuilleTravailParPerimetreRattachementParPage");
            }
        }

        /// <summary>
        /// Returns the BusinessResult holding the byte array exactly as the inner call produced it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<byte[]> ChargerClasseur(int feuilleDomaineId, System.Guid feuilleId, System.Guid versionId)
        {
            this.BeforeCall("ChargerClasseur");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        // A retry asks again for the same domain, sheet and version identifiers.
                        return base.InnerInterface.ChargerClasseur(feuilleDomaineId, feuilleId, versionId);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerClasseur");
            }
        }

        /// <summary>
        /// Differs from the other paginated loader only in the arguments forwarded. The retry and
        /// hook sequence is identical.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> ChargerListeFeuilTrvVersionProductionParPage(System.Nullable<System.Guid> firstKey, System.Guid perimetreUtilisateurCourant)
        {
            this.BeforeCall("ChargerListeFeuilTrvVersionProductionParPage");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeFeuilTrvVersionProductionParPage(firstKey, perimetreUtilisateurCourant);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFeuilTrvVersionProductionParPage");
            }
        }

        /// <summary>
        /// The list of functional identifiers is forwarded as the same reference on every attempt,
        /// and this method neither reads nor changes it.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<FeuilleTravail>> ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(System.Nullable<System.Guid> firstKey, System.Guid perimetreUtilisateurCourant, System.Collections.Generic.List<System.Guid> listeIdFonctionnelFeuilTrv)
        {
            this.BeforeCall("ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage(firstKey, perimetreUtilisateurCourant, listeIdFonctionnelFeuilTrv);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFeuilleTravailParPerimetreEtListIdFonctionnelParPage");
            }
        }

        /// <summary>
        /// Write operations go through the same retry loop as the read operations. Whether a failed
        /// AjouterFeuilleTravail is attempted again depends only on OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFeuilleTravail(FeuilleTravail feuille)
        {
            this.BeforeCall("AjouterFeuilleTravail");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The same feuille instance is passed on each attempt.
                        return base.InnerInterface.AjouterFeuilleTravail(feuille);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterFeuilleTravail");
            }
        }

        /// <summary>
        /// Duplication sends the source identifiers and the destination sheet together, and the
        /// resulting sheet comes back inside the BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FeuilleTravail> DupliquerFeuilleTravail(System.Guid feuilleSourceId, int domaineFeuilTrvSourceId, FeuilleTravail feuilleDestination)
        {
            this.BeforeCall("DupliquerFeuilleTravail");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.DupliquerFeuilleTravail(feuilleSourceId, domaineFeuilTrvSourceId, feuilleDestination);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DupliquerFeuilleTravail");
            }
        }

        /// <summary>
        /// The activation state object is forwarded unchanged, and the outcome comes back as a
        /// BusinessResult with no payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerEtatActivationFeuille(int feuilleDomaineId, System.Guid feuilleId, ActivationFeuilTrv etatActivation)
        {
            this.BeforeCall("EnregistrerEtatActivationFeuille");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerEtatActivationFeuille(feuilleDomaineId, feuilleId, etatActivation);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerEtatActivationFeuille");
            }
        }

        /// <summary>
        /// The uniqueness check happens entirely in the inner call; this method only relays
        /// domaineId, perimetreId and code.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TesterUniciteCodeFeuille(int domaineId, System.Guid perimetreId, string code)
        {
            this.BeforeCall("TesterUniciteCodeFeuille");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.TesterUniciteCodeFeuille(domaineId, perimetreId, code);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("TesterUniciteCodeFeuille");
            }
        }

        /// <summary>
        /// Forwards feuilTrv, and any more recent sheet the inner service reports comes back as the
        /// typed result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<FeuilleTravail> VerifierPasAutreFeuilPlusRecent(FeuilleTravail feuilTrv)
        {
            this.BeforeCall("VerifierPasAutreFeuilPlusRecent");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.VerifierPasAutreFeuilPlusRecent(feuilTrv);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierPasAutreFeuilPlusRecent");
            }
        }

        /// <summary>
        /// Takes no arguments and returns the inner list result directly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> RecupererListeIdFonctionnel()
        {
            this.BeforeCall("RecupererListeIdFonctionnel");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.RecupererListeIdFonctionnel();
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("RecupererListeIdFonctionnel");
            }
        }

        /// <summary>
        /// The deletion result carries a list of InfoSuppressionFeuilTrv items, which this method
        /// passes back unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>> SuppressionFeuilleTravail(System.Guid feuilTrvId, int domaineId)
        {
            this.BeforeCall("SuppressionFeuilleTravail");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.SuppressionFeuilleTravail(feuilTrvId, domaineId);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SuppressionFeuilleTravail");
            }
        }

        /// <summary>
        /// Has the same signature and result type as SuppressionFeuilleTravail but calls a
        /// different inner operation. Its own name string keeps the hook calls distinct.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoSuppressionFeuilTrv>> ChargerListeProgTrvLieesFeuille(System.Guid feuilTrvId, int domaineId)
        {
            this.BeforeCall("ChargerListeProgTrvLieesFeuille");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeProgTrvLieesFeuille(feuilTrvId, domaineId);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeProgTrvLieesFeuille");
            }
        }

        /// <summary>
        /// Forwards the identifier list as one request; the adapter does not split it or retry per
        /// element, so a retry resends the whole list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeFeuilleTravail(System.Collections.Generic.List<System.Guid> listeFeuilTrvId)
        {
            this.BeforeCall("SupprimerListeFeuilleTravail");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeFeuilleTravail(listeFeuilTrvId);
                    }
                    catch (Exception exp)
                    {
                        // Bulk deletion follows the same rule: OnExceptionCall's answer alone
                        // decides between another attempt and rethrowing.
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeFeuilleTravail");
            }
        }

        /// <summary>
        /// Relays the sheet and domain identifiers and returns the inner list of VersionFeuilTrv
        /// items.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionFeuilTrv>> ChargementListeVersion(System.Guid feuilTrvId, int domaineId)
        {
            this.BeforeCall("ChargementListeVersion");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.ChargementListeVersion(feuilTrvId, domaineId);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargementListeVersion");
            }
        }

        /// <summary>
        /// The sheet to check is forwarded as given, and the inner call decides which sheets count
        /// as duplicates.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilleTravail>> DonnerFeuilTrvDoublonsParIdFonctionnel(FeuilleTravail feuilleAVerifier)
        {
            this.BeforeCall("DonnerFeuilTrvDoublonsParIdFonctionnel");
            int num;
            try
            {
                for (num = 0; (true == true); num = (num + 1))
                {
                    try
                    {
                        return base.InnerInterface.DonnerFeuilTrvDoublonsParIdFonctionnel(feuilleAVerifier);
                    }
                    catch (Exception exp)
                    {
                        if ((this.OnExceptionCall(exp, num) == false))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // As in every other method, this is the single exit hook for the call, reached
                // after success or after the final rethrow.
                this.AfterCall("DonnerFeuilTrvDoublonsParIdFonctionnel");
            }
        }
    }
}
