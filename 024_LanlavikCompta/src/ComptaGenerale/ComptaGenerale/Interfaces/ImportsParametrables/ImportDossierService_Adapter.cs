/*
 * Wraps every operation of an inner import-folder service in one call pattern: BeforeCall is
 * tagged with the operation name, a loop invokes the matching member of InnerInterface, and
 * AfterCall runs in a finally block. When the inner call throws, OnExceptionCall receives the
 * exception and a zero-based count of failed attempts. Its answer decides whether the loop calls
 * again with the same arguments or the exception is rethrown to the caller. Returned values,
 * including any failure carried inside a result object, reach the caller unchanged. The hooks,
 * InnerInterface and the retry decision come from the base class, so every method here shares
 * their state and policy.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Every public operation is virtual, so a subclass may override it. An override that does not
    /// call the base version skips both hooks and the retry loop.
    /// </summary>
    public class ImportDossierService_Adapter : StandardServiceStubBase<IImportDossierService>, IImportDossierServiceDynamic_ForWCF
    {
        #region ImportDossierService

        /// <summary>
        /// Forwards importDossier to the inner AjouterImportDossier and returns its result. The
        /// argument is neither checked nor changed here, so a null reference reaches the inner call
        /// as it is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
        {
            // BeforeCall sits outside the try block. If it throws, neither the inner call nor the
            // AfterCall in the finally block runs for this call.
            BeforeCall("AjouterImportDossier");
            try
            {
                // retryNo counts failed attempts so far: 0 on the first attempt, 1 on the second,
                // and so on. The loop has no condition of its own and ends only by a return or a
                // throw.
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // A successful return leaves the loop and the method at once. The finally
                        // block still runs AfterCall before the caller receives the value.
                        return InnerInterface.AjouterImportDossier(importDossier);
                    }
                    catch (Exception e)
                    {
                        // OnExceptionCall sees the exception and the current count, and true means
                        // try again. Example: if it returns true for counts 0 and 1 and false for
                        // 2, the inner method runs three times and the third exception reaches the
                        // caller.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            // continue repeats the inner call with the same importDossier
                            // reference. Anything a failed attempt already did on the inner side
                            // is not undone by this wrapper.
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, rather than a trace starting here.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the call succeeds, finally fails, or
                // OnExceptionCall itself throws. It does not run once per attempt.
                AfterCall("AjouterImportDossier");
            }
        }
        
        /// <summary>
        /// Same wrapper pattern as AjouterImportDossier. Here an ImportDossier goes to the inner
        /// SupprimerCleRupture, and its result is returned unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerCleRupture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
        {
            // The name string given to BeforeCall matches the one given to AfterCall below, so the
            // two hooks can be paired for this operation.
            BeforeCall("SupprimerCleRupture");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        return InnerInterface.SupprimerCleRupture(importDossier);
                    }
                    catch (Exception e)
                    {
                        // Every exception derived from Exception lands here. Deciding which ones
                        // merit a retry is left entirely to OnExceptionCall.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        // Reached when OnExceptionCall returns false. The exception leaves the
                        // loop, and the finally block runs before it propagates.
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerCleRupture");
            }
        }
        
        /// <summary>
        /// Passes paramCollaboratif and niveauContenu to the inner member of the same name. The
        /// enum value is forwarded as given, even if it is not one of the named members.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> ChargerImportDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
        {
            BeforeCall("ChargerImportDossierParParamId");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Each attempt passes the same paramCollaboratif reference and the same
                        // niveauContenu value.
                        return InnerInterface.ChargerImportDossierParParamId(paramCollaboratif, niveauContenu);
                    }
                    catch (Exception e)
                    {
                        if (OnExceptionCall(e, retryNo))
                        {
                            // The count rises before the next attempt, so OnExceptionCall never
                            // sees the same count twice within one public call.
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // The hook name is a literal, so renaming the method without changing this string
                // and the one in BeforeCall leaves the hooks reporting the old name.
                AfterCall("ChargerImportDossierParParamId");
            }
        }
        
        /// <summary>
        /// Forwards three Guid identifiers, domaineId and niveauContenu. Guid and int are value
        /// types, so Guid.Empty or zero passes through without any check here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> ChargerImportDossierParId(System.Guid dossierId, System.Guid interfaceDossierId, System.Guid importDossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
        {
            BeforeCall("ChargerImportDossierParId");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The order dossierId, interfaceDossierId, importDossierId, domaineId,
                        // niveauContenu must line up with the inner signature. Swapping two Guid
                        // arguments would still compile.
                        return InnerInterface.ChargerImportDossierParId(dossierId, interfaceDossierId, importDossierId, domaineId, niveauContenu);
                    }
                    catch (Exception e)
                    {
                        // Same retry rule as the other operations: true from OnExceptionCall
                        // repeats the five-argument call unchanged.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Always paired with the BeforeCall above under the same name, even when the last
                // attempt threw.
                AfterCall("ChargerImportDossierParId");
            }
        }
        
        /// <summary>
        /// Returns the list result from the inner service untouched. Whether the list is empty or
        /// null, or the result reports a failure, is decided by the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> ChargerListeImportDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
        {
            BeforeCall("ChargerListeImportDossierParParamId");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // A successful attempt returns directly from inside the loop. No result is
                        // cached, so a later public call always asks the inner service again.
                        return InnerInterface.ChargerListeImportDossierParParamId(paramCollaboratif, niveauContenu);
                    }
                    catch (Exception e)
                    {
                        // The exception object passed here is the one from the latest attempt
                        // only; earlier attempts' exceptions are not kept.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall fires even if the caller's thread is leaving through an exception that
                // OnExceptionCall did not absorb.
                AfterCall("ChargerListeImportDossierParParamId");
            }
        }
        
        /// <summary>
        /// Like ChargerImportDossierParId but without importDossierId. The inner call receives four
        /// arguments: dossierId, interfaceDossierId, domaineId and niveauContenu.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> ChargerListeImportDossier(System.Guid dossierId, System.Guid interfaceDossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
        {
            BeforeCall("ChargerListeImportDossier");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The two Guid arguments have the same type, so their order here is the
                        // only thing that keeps them apart.
                        return InnerInterface.ChargerListeImportDossier(dossierId, interfaceDossierId, domaineId, niveauContenu);
                    }
                    catch (Exception e)
                    {
                        // A false answer on the first failure (count 0) means the inner call runs
                        // exactly once and its exception surfaces immediately.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair opened by BeforeCall("ChargerListeImportDossier").
                AfterCall("ChargerListeImportDossier");
            }
        }
        
        /// <summary>
        /// The whole listeImportDossier list goes to the inner call in one request. This wrapper
        /// has no per-item loop, so a retry resends the entire list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeImportDossier(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> listeImportDossier)
        {
            BeforeCall("ModifierListeImportDossier");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The same List instance is passed on every attempt. If the inner call
                        // changes that list before failing, the next attempt sees those changes.
                        return InnerInterface.ModifierListeImportDossier(listeImportDossier);
                    }
                    catch (Exception e)
                    {
                        // Whether a partly applied batch update may be retried is decided only by
                        // OnExceptionCall, which sees the exception but not the list.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs after the last attempt, so any timing recorded around the hooks covers all
                // retries together.
                AfterCall("ModifierListeImportDossier");
            }
        }
        
        /// <summary>
        /// typeInterface is nullable and is forwarded as is, so a null stays null for the inner
        /// service to interpret.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface? typeInterface)
        {
            BeforeCall("ModifierImportDossier");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Both the importDossier reference and the nullable typeInterface are
                        // reused unchanged on each retry.
                        return InnerInterface.ModifierImportDossier(importDossier, typeInterface);
                    }
                    catch (Exception e)
                    {
                        // A retry here repeats the whole modification request, not just the part
                        // that failed.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Paired with BeforeCall("ModifierImportDossier"); both hooks run once however
                // many attempts occur.
                AfterCall("ModifierImportDossier");
            }
        }
        
        /// <summary>
        /// The hook name passed to BeforeCall and AfterCall is spelled exactly like this method and
        /// its inner counterpart. Code keyed on that string must use the same spelling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SuprimerImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            BeforeCall("SuprimerImportDossier");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Forwards only paramCollaboratif; which records the inner call deletes
                        // depends on that object alone.
                        return InnerInterface.SuprimerImportDossier(paramCollaboratif);
                    }
                    catch (Exception e)
                    {
                        // If the first attempt deleted data and then threw, a permitted retry
                        // sends the same delete request again.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Uses the same spelling as BeforeCall above, keeping the two hooks matched.
                AfterCall("SuprimerImportDossier");
            }
        }
        
        /// <summary>
        /// Forwards paramCollaboratif to the inner ArreterTraitementImport. If that call fails and
        /// OnExceptionCall allows a retry, the request is sent again from the start.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ArreterTraitementImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            BeforeCall("ArreterTraitementImport");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Returns whatever result the inner call produced, with no change to its
                        // success or failure state.
                        return InnerInterface.ArreterTraitementImport(paramCollaboratif);
                    }
                    catch (Exception e)
                    {
                        // The count passed here starts at 0 for each public call; counts are never
                        // carried over from one call to the next.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Marks the end of the call for the hooks, whatever the outcome of the inner call.
                AfterCall("ArreterTraitementImport");
            }
        }
        
        /// <summary>
        /// Same arguments as ChargerListeImportDossierParParamId, but calls the inner
        /// ChargerListeImportDossierDetail. Only the member called and the hook name differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier>> ChargerListeImportDossierDetail(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuImportDossier niveauContenu)
        {
            BeforeCall("ChargerListeImportDossierDetail");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Both arguments are forwarded untouched; how much detail is loaded
                        // depends on the inner service's reading of niveauContenu.
                        return InnerInterface.ChargerListeImportDossierDetail(paramCollaboratif, niveauContenu);
                    }
                    catch (Exception e)
                    {
                        // Retrying a read repeats the same query with the same inputs.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeImportDossierDetail.
                AfterCall("ChargerListeImportDossierDetail");
            }
        }
        
        /// <summary>
        /// The result carries a list of string pairs built by the inner call. This wrapper neither
        /// reads nor reorders the pairs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Tuple<string, string>>> ChargerListeCompteEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("ChargerListeCompteEntreeImportLigne");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // paramImportsDossiers is the only input, and the same reference is reused
                        // on each attempt.
                        return InnerInterface.ChargerListeCompteEntreeImportLigne(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // OnExceptionCall decides retries from the exception and the count alone;
                        // it is not given the arguments.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Ends the hook pair for ChargerListeCompteEntreeImportLigne.
                AfterCall("ChargerListeCompteEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// One of four methods with the same signature and a string-list result, along with
        /// Activites, TVA and ModeReglement. Only the inner member and the hook name differ, so a
        /// copy of one must change both.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<string>> ChargerListeJournauxEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("ChargerListeJournauxEntreeImportLigne");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The list of strings comes straight from the inner call; duplicates or an
                        // empty list are left as they are.
                        return InnerInterface.ChargerListeJournauxEntreeImportLigne(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // Same retry rule as the sibling list loaders: true repeats the call,
                        // false rethrows.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeJournauxEntreeImportLigne.
                AfterCall("ChargerListeJournauxEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Same shape as ChargerListeJournauxEntreeImportLigne, but reaches the inner
        /// ChargerListeActivitesEntreeImportLigne.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<string>> ChargerListeActivitesEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("ChargerListeActivitesEntreeImportLigne");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The result is returned without copying, so the caller holds the same
                        // list object the inner call returned.
                        return InnerInterface.ChargerListeActivitesEntreeImportLigne(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // Each failed attempt is reported with a count one higher than the one
                        // before it.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once when this call ends, successful or not.
                AfterCall("ChargerListeActivitesEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Same shape as the other EntreeImportLigne loaders, with the inner
        /// ChargerListeTVAEntreeImportLigne as target.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<string>> ChargerListeTVAEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("ChargerListeTVAEntreeImportLigne");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Forwards paramImportsDossiers as given; a null reaches the inner call
                        // unchecked.
                        return InnerInterface.ChargerListeTVAEntreeImportLigne(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // A permitted retry repeats this read with the same input.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeTVAEntreeImportLigne.
                AfterCall("ChargerListeTVAEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Last of the four string-list loaders; its target is the inner
        /// ChargerListeModeReglementEntreeImportLigne.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<string>> ChargerListeModeReglementEntreeImportLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("ChargerListeModeReglementEntreeImportLigne");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The inner result passes straight back without any change.
                        return InnerInterface.ChargerListeModeReglementEntreeImportLigne(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // When OnExceptionCall returns false, the rethrow below sends the original
                        // exception on to the caller.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeModeReglementEntreeImportLigne.
                AfterCall("ChargerListeModeReglementEntreeImportLigne");
            }
        }
        
        /// <summary>
        /// Forwards importDossier to the inner EnregistrerImportDossierSansModifierEtat. Whatever
        /// that call leaves unchanged is decided there, not by this wrapper.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerImportDossierSansModifierEtat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
        {
            BeforeCall("EnregistrerImportDossierSansModifierEtat");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The same importDossier reference is sent on every attempt.
                        return InnerInterface.EnregistrerImportDossierSansModifierEtat(importDossier);
                    }
                    catch (Exception e)
                    {
                        // A retried save sends the same object again; the wrapper does not check
                        // whether the earlier attempt already stored it.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for EnregistrerImportDossierSansModifierEtat.
                AfterCall("EnregistrerImportDossierSansModifierEtat");
            }
        }
        
        /// <summary>
        /// nbLignes is forwarded with no range check, so zero or a negative value reaches the inner
        /// call unchanged. ImportDossierFlux is used unqualified and must resolve from this
        /// namespace or its usings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ImportDossierFlux> SelectionnerNPremiereLigne(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, int nbLignes)
        {
            BeforeCall("SelectionnerNPremiereLigne");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Arguments keep their order, paramCollaboratif then nbLignes, on every
                        // attempt.
                        return InnerInterface.SelectionnerNPremiereLigne(paramCollaboratif, nbLignes);
                    }
                    catch (Exception e)
                    {
                        // Retrying repeats the whole selection with the same nbLignes.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for SelectionnerNPremiereLigne.
                AfterCall("SelectionnerNPremiereLigne");
            }
        }
        
        /// <summary>
        /// Returns the inner ImportDossierSynthese result for paramCollaboratif without touching
        /// it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierSynthese> ChargerImportDossierSynthese(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            BeforeCall("ChargerImportDossierSynthese");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // A single-argument call; the same reference is reused on retries.
                        return InnerInterface.ChargerImportDossierSynthese(paramCollaboratif);
                    }
                    catch (Exception e)
                    {
                        // Same retry contract as every other operation in this class.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerImportDossierSynthese.
                AfterCall("ChargerImportDossierSynthese");
            }
        }
        
        /// <summary>
        /// Both filter objects are forwarded as given. A null filter is passed on, and its meaning
        /// is left to the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> ChargerListeAnomalie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreResultatTraitement filtreResultatTraitement)
        {
            BeforeCall("ChargerListeAnomalie");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Argument order is paramCollaboratif, then the severity filter, then the
                        // result filter, matching the inner signature.
                        return InnerInterface.ChargerListeAnomalie(paramCollaboratif, filtreAnomalieGravite, filtreResultatTraitement);
                    }
                    catch (Exception e)
                    {
                        // If a retry is allowed, both filters are sent again unchanged.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeAnomalie.
                AfterCall("ChargerListeAnomalie");
            }
        }
        
        /// <summary>
        /// range and page are forwarded unchecked, so whether page counts from zero or one, and
        /// what a zero range means, are fixed by the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> ChargerListeAnomalieAvecPagination(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, int range, int page, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreResultatTraitement filtreResultatTraitement)
        {
            BeforeCall("ChargerListeAnomalieAvecPagination");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The two int arguments sit between paramCollaboratif and the filters.
                        // Swapping range and page would compile but ask for a different slice.
                        return InnerInterface.ChargerListeAnomalieAvecPagination(paramCollaboratif, range, page, filtreAnomalieGravite, filtreResultatTraitement);
                    }
                    catch (Exception e)
                    {
                        // A retry asks for the same page again with the same range.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeAnomalieAvecPagination.
                AfterCall("ChargerListeAnomalieAvecPagination");
            }
        }
        
        /// <summary>
        /// Unlike ModifierImportDossier, typeInterface here is not nullable, so the inner call
        /// always receives an enum value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> ChargerListeLigneAvecPagination(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers, int range, int page, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreResultatTraitement filtreResultatTraitement)
        {
            BeforeCall("ChargerListeLigneAvecPagination");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The order paramImportsDossiers, range, page, typeInterface,
                        // filtreResultatTraitement must match the inner signature.
                        return InnerInterface.ChargerListeLigneAvecPagination(paramImportsDossiers, range, page, typeInterface, filtreResultatTraitement);
                    }
                    catch (Exception e)
                    {
                        // Same rule as the other paged loader: a retry requests the identical
                        // page.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeLigneAvecPagination.
                AfterCall("ChargerListeLigneAvecPagination");
            }
        }
        
        /// <summary>
        /// ligneId is a Guid and cannot be null, while ecritureId is a string. A null or empty
        /// ecritureId passes through unchecked.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> ChargerLigneAssocieeAnomalie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface, System.Guid ligneId, string ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite)
        {
            BeforeCall("ChargerLigneAssocieeAnomalie");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // All five arguments are forwarded in declaration order and reused
                        // unchanged on retries.
                        return InnerInterface.ChargerLigneAssocieeAnomalie(paramCollaboratif, typeInterface, ligneId, ecritureId, filtreAnomalieGravite);
                    }
                    catch (Exception e)
                    {
                        // The count passed here grows by one per failed attempt within this call.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerLigneAssocieeAnomalie.
                AfterCall("ChargerLigneAssocieeAnomalie");
            }
        }
        
        /// <summary>
        /// Forwards paramCollaboratif to the inner SupprimerLignesEtAnomaliesImport and returns its
        /// result as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerLignesEtAnomaliesImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            BeforeCall("SupprimerLignesEtAnomaliesImport");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // A single request covers both kinds of deletion named by the operation;
                        // this wrapper does not split them.
                        return InnerInterface.SupprimerLignesEtAnomaliesImport(paramCollaboratif);
                    }
                    catch (Exception e)
                    {
                        // If a failed attempt had already removed part of the data, a permitted
                        // retry sends the full request again.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for SupprimerLignesEtAnomaliesImport.
                AfterCall("SupprimerLignesEtAnomaliesImport");
            }
        }
        
        /// <summary>
        /// Same inputs as ChargerLigneAssocieeAnomalie minus typeInterface, but returns anomalies
        /// rather than result lines.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossierLigneAnomalie>> ChargerListeAnomalieParLigneId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, System.Guid ligneId, string ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.FiltreAnomalieGravite filtreAnomalieGravite)
        {
            BeforeCall("ChargerListeAnomalieParLigneId");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // ligneId and ecritureId are forwarded side by side; neither is checked
                        // against the other here.
                        return InnerInterface.ChargerListeAnomalieParLigneId(paramCollaboratif, ligneId, ecritureId, filtreAnomalieGravite);
                    }
                    catch (Exception e)
                    {
                        // Retries repeat the lookup with the same identifiers and filter.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeAnomalieParLigneId.
                AfterCall("ChargerListeAnomalieParLigneId");
            }
        }
        
        /// <summary>
        /// Argument order here is domaineId, dossierId, importDossierId, with the int first.
        /// ChargerImportDossierParId puts the Guids first, so callers must not copy one order to
        /// the other.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CompteCreationParam>> ChargerListeCompte(int domaineId, System.Guid dossierId, System.Guid importDossierId)
        {
            BeforeCall("ChargerListeCompte");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The two Guids share a type, so only their position distinguishes
                        // dossierId from importDossierId.
                        return InnerInterface.ChargerListeCompte(domaineId, dossierId, importDossierId);
                    }
                    catch (Exception e)
                    {
                        // Same retry rule as the rest of the class.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeCompte.
                AfterCall("ChargerListeCompte");
            }
        }
        
        /// <summary>
        /// listeEtatLigne is forwarded as given. An empty list, a null list or repeated states
        /// reach the inner call unfiltered.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerImportDossierLigneSelonEtat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatLigne> listeEtatLigne)
        {
            BeforeCall("SupprimerImportDossierLigneSelonEtat");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The same list instance is reused on every attempt.
                        return InnerInterface.SupprimerImportDossierLigneSelonEtat(paramCollaboratif, listeEtatLigne);
                    }
                    catch (Exception e)
                    {
                        // A retried delete sends the same state list again.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for SupprimerImportDossierLigneSelonEtat.
                AfterCall("SupprimerImportDossierLigneSelonEtat");
            }
        }
        
        /// <summary>
        /// Same shape as SupprimerImportDossierLigneSelonEtat, but the list holds
        /// DescriptionAnomalie values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeImportDossierLigneAnomalieSelonDescription(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.DescriptionAnomalie> listeDescriptionAnomalie)
        {
            BeforeCall("SupprimerListeImportDossierLigneAnomalieSelonDescription");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The list is passed by reference, not copied, on each attempt.
                        return InnerInterface.SupprimerListeImportDossierLigneAnomalieSelonDescription(paramCollaboratif, listeDescriptionAnomalie);
                    }
                    catch (Exception e)
                    {
                        // Whether the delete is repeated depends only on OnExceptionCall's answer.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for
                // SupprimerListeImportDossierLigneAnomalieSelonDescription.
                AfterCall("SupprimerListeImportDossierLigneAnomalieSelonDescription");
            }
        }
        
        /// <summary>
        /// Sends paramCollaboratif and the whole list of structured line info in one inner call; no
        /// per-item handling happens here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterModifierListeInfoLigneStructureAvecAnomalie(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneInfoStructurees> listImportLigneInfoStructurees)
        {
            BeforeCall("AjouterModifierListeInfoLigneStructureAvecAnomalie");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Both arguments are reused unchanged if a retry is allowed.
                        return InnerInterface.AjouterModifierListeInfoLigneStructureAvecAnomalie(paramCollaboratif, listImportLigneInfoStructurees);
                    }
                    catch (Exception e)
                    {
                        // A retry resends the entire list even if part of it was already applied.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for AjouterModifierListeInfoLigneStructureAvecAnomalie.
                AfterCall("AjouterModifierListeInfoLigneStructureAvecAnomalie");
            }
        }
        
        /// <summary>
        /// Takes only the list, without the paramCollaboratif that
        /// AjouterModifierListeInfoLigneStructureAvecAnomalie also receives.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeInfoLigneStructureAvecAnomalie(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneInfoStructurees> listImportLigneInfoStructurees)
        {
            BeforeCall("AjouterListeInfoLigneStructureAvecAnomalie");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The list reference goes to the inner call as is; null or empty lists are
                        // not intercepted.
                        return InnerInterface.AjouterListeInfoLigneStructureAvecAnomalie(listImportLigneInfoStructurees);
                    }
                    catch (Exception e)
                    {
                        // Same retry rule: true repeats with the same list, false rethrows.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for AjouterListeInfoLigneStructureAvecAnomalie.
                AfterCall("AjouterListeInfoLigneStructureAvecAnomalie");
            }
        }
        
        /// <summary>
        /// The result is a nested list of strings, returned as the inner call built it. Rows may
        /// differ in length; nothing here checks them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<List<string>>> ChargerListeDonneePretraite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("ChargerListeDonneePretraite");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // One argument, reused on every attempt.
                        return InnerInterface.ChargerListeDonneePretraite(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // Retries repeat the load with the same input.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerListeDonneePretraite.
                AfterCall("ChargerListeDonneePretraite");
            }
        }
        
        /// <summary>
        /// Unlike the other operations, this one takes and returns types from the External
        /// namespace rather than a BusinessResult, so any failure not in that return object arrives
        /// as an exception.
        /// </summary>
        public virtual Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.RetourImportFichierECRV1 ImporterFichierTortaliaStandard(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierECRParamV1 importFichierECRParam)
        {
            BeforeCall("ImporterFichierTortaliaStandard");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The returned object passes back unchanged, and the same parameter object
                        // is resent on retries.
                        return InnerInterface.ImporterFichierTortaliaStandard(importFichierECRParam);
                    }
                    catch (Exception e)
                    {
                        // A retry here repeats the entire file import request.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ImporterFichierTortaliaStandard.
                AfterCall("ImporterFichierTortaliaStandard");
            }
        }
        
        /// <summary>
        /// Forwards paramImportsDossiers and the boolean flag. The flag's effect on the check
        /// belongs to the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierSuppressionEstPossibleDansImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers, bool estDemandeUtilisateurExterne)
        {
            BeforeCall("VerifierSuppressionEstPossibleDansImport");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Both values are sent again unchanged on any retry.
                        return InnerInterface.VerifierSuppressionEstPossibleDansImport(paramImportsDossiers, estDemandeUtilisateurExterne);
                    }
                    catch (Exception e)
                    {
                        // Same retry contract as the other operations.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for VerifierSuppressionEstPossibleDansImport.
                AfterCall("VerifierSuppressionEstPossibleDansImport");
            }
        }
        
        /// <summary>
        /// etatImportDossier is nullable and is forwarded as given; a null state reaches the inner
        /// call for it to interpret.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier> ChangerEtatImportDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier? etatImportDossier)
        {
            BeforeCall("ChangerEtatImportDossier");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Returns the inner result holding an ImportDossier without reading it.
                        return InnerInterface.ChangerEtatImportDossier(paramCollaboratif, etatImportDossier);
                    }
                    catch (Exception e)
                    {
                        // A permitted retry requests the same state change again.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChangerEtatImportDossier.
                AfterCall("ChangerEtatImportDossier");
            }
        }
        
        /// <summary>
        /// Takes a single Guid; Guid.Empty is forwarded like any other value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ChargerDernierRapportTraitement(System.Guid fonctionnelId)
        {
            BeforeCall("ChargerDernierRapportTraitement");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The report result passes straight back to the caller.
                        return InnerInterface.ChargerDernierRapportTraitement(fonctionnelId);
                    }
                    catch (Exception e)
                    {
                        // Retries repeat the same lookup.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ChargerDernierRapportTraitement.
                AfterCall("ChargerDernierRapportTraitement");
            }
        }
        
        /// <summary>
        /// The hook string keeps the method's exact casing, Etatimportdossier, in both BeforeCall
        /// and AfterCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier> Etatimportdossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            BeforeCall("Etatimportdossier");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Returns the inner state result without change.
                        return InnerInterface.Etatimportdossier(paramImportsDossiers);
                    }
                    catch (Exception e)
                    {
                        // Same retry contract as the rest of the class.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for Etatimportdossier.
                AfterCall("Etatimportdossier");
            }
        }
        
        /// <summary>
        /// This wrapper calls the inner member synchronously, so AfterCall runs as soon as the
        /// inner call returns, whatever the inner service does afterwards.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DemarrerTraitementImportParamAsynchrone(int domaineId, System.Guid dossierId, System.Guid importDossierId)
        {
            BeforeCall("DemarrerTraitementImportParamAsynchrone");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Argument order is domaineId, dossierId, importDossierId, the same as
                        // ChargerListeCompte.
                        return InnerInterface.DemarrerTraitementImportParamAsynchrone(domaineId, dossierId, importDossierId);
                    }
                    catch (Exception e)
                    {
                        // A permitted retry sends the start request again with the same
                        // identifiers.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for DemarrerTraitementImportParamAsynchrone.
                AfterCall("DemarrerTraitementImportParamAsynchrone");
            }
        }
        
        /// <summary>
        /// ancienEtatImport is a non-nullable enum, so the inner call always gets a value here,
        /// unlike ChangerEtatImportDossier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TraitementChangementEtatImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importCourant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.EtatImportDossier ancienEtatImport)
        {
            BeforeCall("TraitementChangementEtatImport");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // Both the current import object and the previous state are resent
                        // unchanged on retries.
                        return InnerInterface.TraitementChangementEtatImport(importCourant, ancienEtatImport);
                    }
                    catch (Exception e)
                    {
                        // Same retry rule as every other operation.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for TraitementChangementEtatImport.
                AfterCall("TraitementChangementEtatImport");
            }
        }
        
        /// <summary>
        /// Returns the inner boolean result wrapped as the inner call built it; this wrapper adds
        /// no meaning to true or false.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> MiseAJourEtatImport(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier importDossier)
        {
            BeforeCall("MiseAJourEtatImport");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // The same importDossier reference is used on every attempt.
                        return InnerInterface.MiseAJourEtatImport(importDossier);
                    }
                    catch (Exception e)
                    {
                        // A retry repeats the update with the same object.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for MiseAJourEtatImport.
                AfterCall("MiseAJourEtatImport");
            }
        }
        
        /// <summary>
        /// brListeLigne is itself a result object taken as input. It is forwarded whether or not it
        /// reports a failure, and its list is not read here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneResultat>> ConstruireListeImportDossierResultat(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportLigneInfoStructurees>> brListeLigne, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface)
        {
            BeforeCall("ConstruireListeImportDossierResultat");
            try
            {
                for (int retryNo = 0;;)
                {
                    try
                    {
                        // All three arguments go through in order, and the same instances are
                        // reused on retries.
                        return InnerInterface.ConstruireListeImportDossierResultat(paramCollaboratif, brListeLigne, typeInterface);
                    }
                    catch (Exception e)
                    {
                        // Same retry contract as the other operations.
                        if (OnExceptionCall(e, retryNo))
                        {
                            retryNo++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Closes the hook pair for ConstruireListeImportDossierResultat.
                AfterCall("ConstruireListeImportDossierResultat");
            }
        }

        /// <summary>
        /// Parameterless and empty: only the base class constructor runs, and nothing here sets
        /// InnerInterface.
        /// </summary>
        public ImportDossierService_Adapter()
        {
        }

        #endregion
    }
}
