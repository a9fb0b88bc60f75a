/*
 * Every method of the adapter hands its arguments unchanged to the method of the same name on
 * InnerInterface, supplied by the StandardServiceStubBase base class, and returns that result as
 * is. Each call is framed by BeforeCall and AfterCall, both given the method's own name, and any
 * exception from the inner call goes to OnExceptionCall with the zero-based attempt number, which
 * chooses between reissuing the call and rethrowing. The class declares no fields, so any state
 * shared across calls lives in the base class. All methods are virtual, so a subclass can replace
 * one operation and leave the others untouched.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Implémentation d'IHarmonisationDossierService servant de couche d'abstraction entre IHarmonisationDossierService et HarmonisationDossierServiceClient.
    /// </summary>
    public class HarmonisationDossierService_Adapter : StandardServiceStubBase<IHarmonisationDossierService>, IHarmonisationDossierServiceDynamic_ForWCF
    {
        ///<inheritdoc/>
        public virtual BusinessResult<bool> EstScenarioJoueSurDossier(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call; once it returns, the finally block runs AfterCall once, however many attempts
            // follow.
            this.BeforeCall("EstScenarioJoueSurDossier");
            try
            {
                // The loop has no bound of its own: it ends only when the inner call returns, when
                // OnExceptionCall returns false, or when OnExceptionCall itself throws. i is the
                // number of attempts that have already failed, 0 on the first try.
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // Every attempt forwards the same five argument values; returning here
                        // leaves both the loop and the outer try, and AfterCall then runs after
                        // the result is computed.
                        return this.InnerInterface.EstScenarioJoueSurDossier(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode);
                    }
                    catch (Exception e)
                    {
                        // Worked example: attempts 0 and 1 throw and OnExceptionCall(e, 0) and
                        // OnExceptionCall(e, 1) both return true; attempt 2 returns a result.
                        // BeforeCall and AfterCall each ran once, and the caller sees no
                        // exception.
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the same exception object with its stack trace
                            // intact, so the caller sees the inner failure itself, not a wrapper.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This name must match the string given to BeforeCall; renaming one without the
                // other would pair different names for the same call.
                this.AfterCall("EstScenarioJoueSurDossier");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult PreparerHarmonisationDossier(Guid dossierId, Boolean verifierEcrituresValidees, Boolean verifierVisas)
        {
            this.BeforeCall("PreparerHarmonisationDossier");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The two check flags are forwarded exactly as given on every attempt;
                        // nothing here reads or changes them.
                        return this.InnerInterface.PreparerHarmonisationDossier(dossierId, verifierEcrituresValidees, verifierVisas);
                    }
                    catch (Exception e)
                    {
                        // Whether a failure is retried rests only on OnExceptionCall; a true
                        // answer jumps straight to the next attempt with no pause in this method.
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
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
                // Runs after a success, after a rethrow, and after an exception raised by
                // OnExceptionCall alike.
                this.AfterCall("PreparerHarmonisationDossier");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult<List<CodeValeurTauxTVA>> PreparerDemandeAutorisationGC(Guid dossierId, List<CorrespondanceTVA> listeCorrespondanceTva)
        {
            this.BeforeCall("PreparerDemandeAutorisationGC");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The same listeCorrespondanceTva reference is passed on every attempt, so
                        // any change made to that list during a failed attempt is visible to the
                        // next one; a null list is forwarded as is.
                        return this.InnerInterface.PreparerDemandeAutorisationGC(dossierId, listeCorrespondanceTva);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
                        }
                        else
                        {
                            // Once OnExceptionCall declines, the caller gets the exception of the
                            // last failed attempt; exceptions from earlier attempts are not kept.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("PreparerDemandeAutorisationGC");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult PreparerHarmonisationComptesGC(Guid dossierId, List<String> listeComptesGc)
        {
            this.BeforeCall("PreparerHarmonisationComptesGC");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // listeComptesGc is likewise the same reference on each attempt; this
                        // method neither copies nor checks it.
                        return this.InnerInterface.PreparerHarmonisationComptesGC(dossierId, listeComptesGc);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            // continue moves to the next loop pass and increments i, so the next
                            // failure, if any, is reported with the next attempt number.
                            continue;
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
                this.AfterCall("PreparerHarmonisationComptesGC");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceActivites>> HarmoniserActivites(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId)
        {
            this.BeforeCall("HarmoniserActivites");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // A retry reissues the whole operation with the same rapportTraitementId;
                        // nothing here undoes work an earlier attempt may have done before it
                        // failed.
                        return this.InnerInterface.HarmoniserActivites(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            // i is only incremented, never reset, within one call; each new public
                            // call starts again at 0.
                            continue;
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
                this.AfterCall("HarmoniserActivites");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceQuantites>> HarmoniserQuantites(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId)
        {
            this.BeforeCall("HarmoniserQuantites");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // Same forwarding as the other harmonisation methods; the returned
                        // BusinessResult is passed back without inspecting its content, so a
                        // failure reported inside the result, rather than thrown, is never retried
                        // here.
                        return this.InnerInterface.HarmoniserQuantites(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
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
                this.AfterCall("HarmoniserQuantites");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceComptes>> HarmoniserComptes(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId)
        {
            this.BeforeCall("HarmoniserComptes");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // Only thrown exceptions reach the catch below; a result that is returned
                        // normally ends the loop whatever it holds.
                        return this.InnerInterface.HarmoniserComptes(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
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
                this.AfterCall("HarmoniserComptes");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceJournaux>> HarmoniserJournaux(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId)
        {
            this.BeforeCall("HarmoniserJournaux");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The six identifiers and the scenario code are forwarded unchanged on
                        // every attempt.
                        return this.InnerInterface.HarmoniserJournaux(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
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
                this.AfterCall("HarmoniserJournaux");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceTVA>> HarmoniserTVA(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId)
        {
            this.BeforeCall("HarmoniserTVA");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // Forwarded unchanged; any retry calls the same method with the same
                        // values.
                        return this.InnerInterface.HarmoniserTVA(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
                        }
                        else
                        {
                            // Rethrowing from inside the catch still runs the finally block, so
                            // AfterCall is reported for failed calls as well.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("HarmoniserTVA");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult HarmoniserComptesBalanceSituation(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId, List<CorrespondanceComptes> listeCorrespondanceNonTraitee)
        {
            this.BeforeCall("HarmoniserComptesBalanceSituation");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // listeCorrespondanceNonTraitee is the same list reference on every
                        // attempt, so any change made to it during a failed attempt carries over
                        // to the retry.
                        return this.InnerInterface.HarmoniserComptesBalanceSituation(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId, listeCorrespondanceNonTraitee);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
                        }
                        else
                        {
                            // The exception from the inner call reaches the caller unchanged once
                            // OnExceptionCall returns false.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("HarmoniserComptesBalanceSituation");
            }
        }

        ///<inheritdoc/>
        public virtual BusinessResult HarmoniserActivitesBalanceSituation(Guid dossierId, Int32 scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, String scenarioCode, Guid rapportTraitementId, List<CorrespondanceActivites> listeCorrespondanceNonTraitee)
        {
            this.BeforeCall("HarmoniserActivitesBalanceSituation");
            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // Same reference rule as the accounts variant:
                        // listeCorrespondanceNonTraitee is passed as given, null included, on each
                        // attempt.
                        return this.InnerInterface.HarmoniserActivitesBalanceSituation(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId, listeCorrespondanceNonTraitee);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            continue;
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
                // Closes the pairing opened by BeforeCall for this method, whatever the outcome of
                // the attempts.
                this.AfterCall("HarmoniserActivitesBalanceSituation");
            }
        }
    }
}
