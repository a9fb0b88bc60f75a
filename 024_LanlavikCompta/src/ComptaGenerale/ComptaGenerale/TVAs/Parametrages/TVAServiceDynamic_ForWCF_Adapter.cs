/*
 * Client-side adapter that implements ITVAService by passing each call, with the same arguments,
 * to InnerInterface, which comes from the ServiceProxyBase base class, and handing back its
 * BusinessResult unchanged. Every public method follows the same sequence. It calls BeforeCall
 * with the operation name, then loops on the remote call, asking OnExceptionCall with a failure
 * count whether to try again when the call throws. AfterCall runs in a finally block. No method
 * keeps state between calls, because the retry counter is a local that starts at zero each time.
 * Overloads pass the same operation name to BeforeCall and AfterCall, so those hooks cannot tell
 * overloads apart by name.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Adaptateur vers le service : TVAServiceDynamic_ForWCF
    /// </summary>
    /// <remarks>
    /// Processus auquel appartient ce service : TVA
    /// </remarks>
    public class TVAServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITVAServiceDynamic_ForWCF>, ITVAService
    {
        /// <summary>
        /// Le constructeur de l'adapteur
        /// </summary>
        /// <param name="endpointConfigurationName">Le nom de la configuration (dans le fichier de configuration client)</param>
        /// <param name="wcfFileConfig">Fichier de paramétrage des proxies</param>
        /// <param name="context">Le context d'appel du service</param>
        /// <param name="serviceProvider">Fournisseur qui possède le runtime pour la création du proxy.</param>
        public TVAServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
		
        }

        /// <summary>
        /// ChargerListeTVA
        /// </summary>
        /// <param name="domaineId">Le domaineId</param>
        /// <param name="dossierId">Le dossierId</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVA(int? domaineId, System.Guid dossierId)
        {
            // BeforeCall sits outside the try block, so if it throws, the finally below is never
            // entered and AfterCall is not called for this operation.
            BeforeCall("ChargerListeTVA");
            // Declared without a value. The final return still compiles because the loop can only
            // be left through the break that follows a successful assignment, or by an exception.
            Data.BusinessResult<System.Collections.Generic.List<TVA>> result;
            // Counts failures already handled, not calls made: it is 0 when the first failure
            // reaches OnExceptionCall, 1 for the second, and so on.
            var nbTentatives = 0;

            try {
                // The loop has no bound of its own. It ends only when the remote call returns or
                // when OnExceptionCall declines another attempt, so any retry limit must come from
                // OnExceptionCall.
                while (true)
                {
                    try {
                        // Arguments go through unchanged and unchecked, including a null
                        // domaineId, which is forwarded as null.
                        result = InnerInterface.ChargerListeTVA(domaineId, dossierId);
                        // Reached only when the call returned normally. A BusinessResult that
                        // carries a business error is still a normal return and is not retried.
                        break;
                    } catch (Exception ex) {
                        // Example: the call throws twice, then succeeds. OnExceptionCall(ex, 0)
                        // returns true and the counter becomes 1, then OnExceptionCall(ex, 1)
                        // returns true and it becomes 2. The third call succeeds and breaks out,
                        // so InnerInterface ran three times but BeforeCall and AfterCall ran once
                        // each.
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, without wrapping it, so the caller sees the failure itself.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, after success or after the final rethrow, never once
                // per attempt.
                AfterCall("ChargerListeTVA");
            }

            // Returned exactly as the remote operation produced it; this adapter adds no wrapping
            // or checks.
            return result;
        }

        /// <summary>
        /// ChargerListeTVAParId
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="listeTvaId">La listeTvaId</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVAParId(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeTvaId)
        {
            // Each method passes its own name as a string literal to both BeforeCall and
            // AfterCall, so renaming a method means editing both strings to keep them matched.
            BeforeCall("ChargerListeTVAParId");
            Data.BusinessResult<System.Collections.Generic.List<TVA>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // listeTvaId is an IEnumerable and is not materialised here, so each retry
                        // hands the same sequence object to the remote call again.
                        result = InnerInterface.ChargerListeTVAParId(dossierId, listeTvaId);
                        break;
                    } catch (Exception ex) {
                        // The count is passed before it is incremented, so OnExceptionCall sees
                        // how many failures came before this one.
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerListeTVAParId");
            }

            return result;
        }

        /// <summary>
        /// ChargerListeTVAParIdSelonExo
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <param name="listeTvaId">La listeTvaId</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVAParIdSelonExo(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeTvaId)
        {
            // Same wrapper shape as ChargerListeTVAParId, with exerciceId as the only added input.
            BeforeCall("ChargerListeTVAParIdSelonExo");
            Data.BusinessResult<System.Collections.Generic.List<TVA>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // The three identifiers keep the parameter order: dossierId, exerciceId,
                        // then the list of TVA ids.
                        result = InnerInterface.ChargerListeTVAParIdSelonExo(dossierId, exerciceId, listeTvaId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            // Ends this call with the caught exception once the retry policy
                            // declines. The finally block still runs AfterCall before the
                            // exception reaches the caller.
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerListeTVAParIdSelonExo");
            }

            return result;
        }

        /// <summary>
        /// ChargerListeTVASelonEtatExo
        /// </summary>
        /// <param name="domaineId">Le domaineId</param>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <param name="listeEtatExercice">La listeEtatExercice</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVASelonEtatExo(int? domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> listeEtatExercice)
        {
            // The operation name reported here is the same string as the method, like every other
            // wrapper in the class.
            BeforeCall("ChargerListeTVASelonEtatExo");
            Data.BusinessResult<System.Collections.Generic.List<TVA>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // listeEtatExercice is a List of the EtatExercice enumeration, passed by
                        // reference. An empty or null list goes through as given, because this
                        // adapter checks nothing.
                        result = InnerInterface.ChargerListeTVASelonEtatExo(domaineId, dossierId, exerciceId, listeEtatExercice);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            // When the retry policy rejects an exception, it leaves the loop here;
                            // result stays unassigned and is never returned.
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerListeTVASelonEtatExo");
            }

            return result;
        }

        /// <summary>
        /// EnregistrerListeTVA
        /// </summary>
        /// <param name="tvaAjoutees">La tvaAjoutees</param>
        /// <param name="tvaModifiees">La tvaModifiees</param>
        /// <param name="tvaSupprimees">La tvaSupprimees</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeTVA(System.Collections.Generic.List<TVA> tvaAjoutees, System.Collections.Generic.List<TVA> tvaModifiees, System.Collections.Generic.List<TVA> tvaSupprimees)
        {
            BeforeCall("EnregistrerListeTVA");
            // The non-generic BusinessResult carries only the outcome of the save, with no data
            // payload.
            Data.BusinessResult result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Added, modified and deleted TVA lists travel together in one call. On a
                        // retry, the same three list references are sent again, untouched by this
                        // adapter.
                        result = InnerInterface.EnregistrerListeTVA(tvaAjoutees, tvaModifiees, tvaSupprimees);
                        break;
                    } catch (Exception ex) {
                        // Whether a failed save is attempted again is decided only by
                        // OnExceptionCall; this method treats a write exactly like the read
                        // operations.
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("EnregistrerListeTVA");
            }

            return result;
        }

        /// <summary>
        /// ChargerTvaParId
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="tvaId">Le tvaId</param>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTvaParId(System.Guid dossierId, System.Guid tvaId)
        {
            // Single-item loader: the same loop as the list loaders, but with a BusinessResult of
            // one TVA.
            BeforeCall("ChargerTvaParId");
            Data.BusinessResult<TVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Both arguments are Guids, dossier first and then TVA. Swapping them
                        // would still compile, so the argument order has to be kept by hand.
                        result = InnerInterface.ChargerTvaParId(dossierId, tvaId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair opened by BeforeCall with the same name.
                AfterCall("ChargerTvaParId");
            }

            return result;
        }

        /// <summary>
        /// ChargerTVADepuisEtalonParId
        /// </summary>
        /// <param name="dossierEtalonId">Le dossierEtalonId</param>
        /// <param name="domaineEtalonId">Le domaineEtalonId</param>
        /// <param name="tvaEtalonId">Le tvaEtalonId</param>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTVADepuisEtalonParId(System.Guid dossierEtalonId, int domaineEtalonId, System.Guid tvaEtalonId)
        {
            // The reported name matches this method, so it can be told apart from ChargerTvaParId
            // in the hooks.
            BeforeCall("ChargerTVADepuisEtalonParId");
            Data.BusinessResult<TVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // The domain here is a non-nullable int, unlike the int? domaineId of
                        // ChargerListeTVA, so a caller cannot omit the domain for this operation.
                        result = InnerInterface.ChargerTVADepuisEtalonParId(dossierEtalonId, domaineEtalonId, tvaEtalonId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerTVADepuisEtalonParId");
            }

            return result;
        }

        /// <summary>
        /// ChargerTvaParCode
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="codeTVA">Le codeTVA</param>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTvaParCode(System.Guid dossierId, string codeTVA)
        {
            // First of two ChargerTvaParCode overloads; this one identifies the TVA by dossier and
            // code only.
            BeforeCall("ChargerTvaParCode");
            Data.BusinessResult<TVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // codeTVA is a string forwarded verbatim: there is no trimming, case
                        // change or null check before the remote call.
                        result = InnerInterface.ChargerTvaParCode(dossierId, codeTVA);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // This overload and the one that takes a domaineId both report ChargerTvaParCode,
                // so BeforeCall and AfterCall receive identical names for the two.
                AfterCall("ChargerTvaParCode");
            }

            return result;
        }

        /// <summary>
        /// ChargerTvaParCode
        /// </summary>
        /// <param name="domaineId">Le domaineId</param>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="codeTVA">Le codeTVA</param>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTvaParCode(int domaineId, System.Guid dossierId, string codeTVA)
        {
            // Same operation name as the two-argument overload; only the arguments given to
            // InnerInterface differ.
            BeforeCall("ChargerTvaParCode");
            Data.BusinessResult<TVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // The compiler picks the InnerInterface overload from the leading int
                        // domaineId, so both call shapes reach the remote side under one method
                        // name.
                        result = InnerInterface.ChargerTvaParCode(domaineId, dossierId, codeTVA);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerTvaParCode");
            }

            return result;
        }

        /// <summary>
        /// EstSupprimableCodeTVA
        /// </summary>
        /// <param name="tva">La tva</param>
        public virtual Lanlavik.Data.BusinessResult<bool> EstSupprimableCodeTVA(TVA tva)
        {
            BeforeCall("EstSupprimableCodeTVA");
            // The bool inside BusinessResult is the answer. A thrown exception is not treated as a
            // negative answer: it either triggers another attempt or propagates.
            Data.BusinessResult<bool> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // The whole TVA object is sent, not just an identifier, so whatever state
                        // the caller has set on it goes with the request.
                        result = InnerInterface.EstSupprimableCodeTVA(tva);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("EstSupprimableCodeTVA");
            }

            return result;
        }

        /// <summary>
        /// EstModifiableCodeTVA
        /// </summary>
        /// <param name="tva">La tva</param>
        /// <param name="exoDefautId">L'exoDefautId</param>
        public virtual Lanlavik.Data.BusinessResult<bool> EstModifiableCodeTVA(TVA tva, System.Guid exoDefautId)
        {
            // Companion check to EstSupprimableCodeTVA, with an extra exercise identifier.
            BeforeCall("EstModifiableCodeTVA");
            Data.BusinessResult<bool> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // tva goes first, then exoDefautId, matching the parameter order of this
                        // method.
                        result = InnerInterface.EstModifiableCodeTVA(tva, exoDefautId);
                        break;
                    } catch (Exception ex) {
                        // This counter covers only the failures of this single call and starts
                        // again at zero on the next call.
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("EstModifiableCodeTVA");
            }

            return result;
        }

        /// <summary>
        /// EstCodeTVAParDefautDeCompte
        /// </summary>
        /// <param name="tva">La tva</param>
        public virtual Lanlavik.Data.BusinessResult<bool> EstCodeTVAParDefautDeCompte(TVA tva)
        {
            // A third yes/no query on a TVA, built like the other two: the bool travels inside the
            // BusinessResult.
            BeforeCall("EstCodeTVAParDefautDeCompte");
            Data.BusinessResult<bool> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Only the TVA object is forwarded; no dossier or exercise identifier
                        // accompanies it.
                        result = InnerInterface.EstCodeTVAParDefautDeCompte(tva);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Reached whether the query returned or threw, so the hook pair stays balanced.
                AfterCall("EstCodeTVAParDefautDeCompte");
            }

            return result;
        }

        /// <summary>
        /// ChargerListeTvaEtalon
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVAEtalon>> ChargerListeTvaEtalon(System.Guid dossierId)
        {
            BeforeCall("ChargerListeTvaEtalon");
            // Returns TVAEtalon items, a different type from the TVA lists that the other list
            // loaders return.
            Data.BusinessResult<System.Collections.Generic.List<TVAEtalon>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // A single dossierId is the only input, so this is the narrowest of the
                        // list loaders.
                        result = InnerInterface.ChargerListeTvaEtalon(dossierId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerListeTvaEtalon");
            }

            return result;
        }

        /// <summary>
        /// CreerTvaDepuisEtalon
        /// </summary>
        /// <param name="dossierCibleId">Le dossierCibleId</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <param name="tvaEtalonId">Le tvaEtalonId</param>
        /// <param name="dossierEtalonId">Le dossierEtalonId</param>
        /// <param name="domaineEtalonId">Le domaineEtalonId</param>
        /// <param name="tailleNumeroCompteDossier">Le tailleNumeroCompteDossier</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerTvaDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceId, System.Guid tvaEtalonId, System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
        {
            BeforeCall("CreerTvaDepuisEtalon");
            // ResultatCreation comes from the Creations namespace imported at the top; this
            // adapter only passes it back.
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Six arguments, four of them consecutive Guids: dossierCibleId,
                        // exerciceId, tvaEtalonId and dossierEtalonId. A swap among them would
                        // compile, so this order must follow the remote signature exactly.
                        result = InnerInterface.CreerTvaDepuisEtalon(dossierCibleId, exerciceId, tvaEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier);
                        break;
                    } catch (Exception ex) {
                        // As in every method, the catch accepts any Exception type, so errors
                        // raised locally by the proxy and failures from the remote side both go
                        // through OnExceptionCall.
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("CreerTvaDepuisEtalon");
            }

            return result;
        }

        /// <summary>
        /// CreerTvaDepuisEtalonParCode
        /// </summary>
        /// <param name="dossierCibleId">Le dossierCibleId</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <param name="codeTva">Le codeTva</param>
        /// <param name="dossierEtalonParDefautId">Le dossierEtalonParDefautId</param>
        /// <param name="domaineEtalonParDefautId">Le domaineEtalonParDefautId</param>
        /// <param name="tailleNumeroCompteDossier">Le tailleNumeroCompteDossier</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerTvaDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceId, string codeTva, System.Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier)
        {
            // Variant of CreerTvaDepuisEtalon that identifies the template TVA by code instead of
            // by id.
            BeforeCall("CreerTvaDepuisEtalonParCode");
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // dossierEtalonParDefautId and domaineEtalonParDefautId are nullable and
                        // are forwarded as null when the caller has none;
                        // tailleNumeroCompteDossier stays a plain int.
                        result = InnerInterface.CreerTvaDepuisEtalonParCode(dossierCibleId, exerciceId, codeTva, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("CreerTvaDepuisEtalonParCode");
            }

            return result;
        }

        /// <summary>
        /// ObtenirCptAssocieTvaEtalon
        /// </summary>
        /// <param name="dossierEtalonId">Le dossierEtalonId</param>
        /// <param name="compteTvaId">Le compteTvaId</param>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirCptAssocieTvaEtalon(System.Guid dossierEtalonId, System.Guid compteTvaId)
        {
            BeforeCall("ObtenirCptAssocieTvaEtalon");
            // The payload is a string; a null or empty value inside the result is passed back as
            // it is.
            Data.BusinessResult<string> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // dossierEtalonId comes before compteTvaId. Both are Guids, so only this
                        // order tells them apart.
                        result = InnerInterface.ObtenirCptAssocieTvaEtalon(dossierEtalonId, compteTvaId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ObtenirCptAssocieTvaEtalon");
            }

            return result;
        }

        /// <summary>
        /// MettreAJourTVAAutoLiquidation
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="tvaId">Le tvaId</param>
        /// <param name="tvaAutoLiquidationId">Le tvaAutoLiquidationId</param>
        public virtual Lanlavik.Data.BusinessResult MettreAJourTVAAutoLiquidation(System.Guid dossierId, System.Guid tvaId, System.Guid tvaAutoLiquidationId)
        {
            // A write operation that returns the non-generic BusinessResult, with no payload.
            BeforeCall("MettreAJourTVAAutoLiquidation");
            Data.BusinessResult result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Three Guids of the same type: the dossier, the TVA to update, then
                        // tvaAutoLiquidationId. Keeping this order matters because any swap would
                        // compile.
                        result = InnerInterface.MettreAJourTVAAutoLiquidation(dossierId, tvaId, tvaAutoLiquidationId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall still runs when the update fails for good, before the exception leaves
                // the method.
                AfterCall("MettreAJourTVAAutoLiquidation");
            }

            return result;
        }

        /// <summary>
        /// CreerTVAExoPourAffectationDepuisEtalon
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="exerciceId">L'exerciceId</param>
        /// <param name="codeTVA">Le codeTVA</param>
        /// <param name="tailleNoCompte">Le tailleNoCompte</param>
        public virtual Lanlavik.Data.BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(System.Guid dossierId, System.Guid exerciceId, string codeTVA, int tailleNoCompte)
        {
            BeforeCall("CreerTVAExoPourAffectationDepuisEtalon");
            // Unlike CreerTvaDepuisEtalon, which returns a ResultatCreation, this creation returns
            // a TVA directly.
            Data.BusinessResult<TVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // codeTVA and tailleNoCompte are forwarded unchanged. No range check on
                        // tailleNoCompte happens here, so zero or negative values reach the
                        // service as given.
                        result = InnerInterface.CreerTVAExoPourAffectationDepuisEtalon(dossierId, exerciceId, codeTVA, tailleNoCompte);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("CreerTVAExoPourAffectationDepuisEtalon");
            }

            return result;
        }

        /// <summary>
        /// NettoyerTVA
        /// </summary>
        /// <param name="dossierId">Le dossierId</param>
        /// <param name="codeTVA">Le codeTVA</param>
        /// <param name="exerciceId">L'exerciceId</param>
        public virtual Lanlavik.Data.BusinessResult NettoyerTVA(System.Guid dossierId, string codeTVA, System.Guid exerciceId)
        {
            // Returns the non-generic BusinessResult, so callers get only success or failure.
            BeforeCall("NettoyerTVA");
            Data.BusinessResult result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Parameter order here is dossierId, codeTVA, exerciceId, with the code
                        // between the two Guids. CreerTVAExoPourAffectationDepuisEtalon instead
                        // passes exerciceId straight after dossierId.
                        result = InnerInterface.NettoyerTVA(dossierId, codeTVA, exerciceId);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NettoyerTVA");
            }

            return result;
        }

        /// <summary>
        /// ChargerAggregatPreferenceValeur
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="idConcept">L'idConcept</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            BeforeCall("ChargerAggregatPreferenceValeur");
            // The result type is the generic AggregatPreferenceValeur closed over CO_PrefTVA, the
            // preference type from the imported TVAs.Preferences namespace.
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // contexte and idConcept are forwarded as given; this overload sends no
                        // idMasque.
                        result = InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerAggregatPreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// ChargerAggregatPreferenceValeur
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="idConcept">L'idConcept</param>
        /// <param name="idMasque">L'idMasque</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, int? idMasque)
        {
            // Second ChargerAggregatPreferenceValeur overload; it differs from the first only by
            // idMasque.
            BeforeCall("ChargerAggregatPreferenceValeur");
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // idMasque is int? and is forwarded even when null. The two-argument
                        // overload does not send this value at all, which is not the same call as
                        // sending null.
                        result = InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Reports the same name as the two-argument overload, so the hooks see both as one
                // operation.
                AfterCall("ChargerAggregatPreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// ChargerSynthesePreferenceValeur
        /// </summary>
        /// <param name="idConcept">L'idConcept</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            // Returns a single CO_PrefTVA rather than the aggregate wrapper that
            // ChargerAggregatPreferenceValeur returns.
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Four overloads share this operation name; this one sends only idConcept,
                        // with neither a contexte nor an idMasque.
                        result = InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// ChargerSynthesePreferenceValeur
        /// </summary>
        /// <param name="idConcept">L'idConcept</param>
        /// <param name="idMasque">L'idMasque</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(System.Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Adds idMasque to the idConcept-only overload and still sends no
                        // contexte.
                        result = InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Same hook name as the other three ChargerSynthesePreferenceValeur overloads.
                AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// ChargerSynthesePreferenceValeur
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="idConcept">L'idConcept</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // Adds the contexte in front of idConcept and sends no idMasque.
                        result = InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// ChargerSynthesePreferenceValeur
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="idConcept">L'idConcept</param>
        /// <param name="idMasque">L'idMasque</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, int? idMasque)
        {
            BeforeCall("ChargerSynthesePreferenceValeur");
            Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // The fullest overload: contexte, idConcept and idMasque are all
                        // forwarded, in that order.
                        result = InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall closes the pair with the name shared by all four overloads.
                AfterCall("ChargerSynthesePreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// EnregistrerPreferenceValeur
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="idConcept">L'idConcept</param>
        /// <param name="entite">L'entite</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA entite)
        {
            BeforeCall("EnregistrerPreferenceValeur");
            // A save with no payload in its result, like EnregistrerListeTVA.
            Data.BusinessResult result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // entite is sent by reference as given; nothing here checks it against
                        // contexte or idConcept.
                        result = InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("EnregistrerPreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// EnregistrerPreferenceValeur
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        /// <param name="idConcept">L'idConcept</param>
        /// <param name="idMasque">L'idMasque</param>
        /// <param name="entite">L'entite</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, int? idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA entite)
        {
            BeforeCall("EnregistrerPreferenceValeur");
            Data.BusinessResult result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // idMasque sits between idConcept and entite, matching this overload's
                        // parameter order rather than trailing it.
                        result = InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Same hook name as the three-argument save overload.
                AfterCall("EnregistrerPreferenceValeur");
            }

            return result;
        }

        /// <summary>
        /// ChargerListePreferenceCompta
        /// </summary>
        /// <param name="idCategorie">L'idCategorie</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            BeforeCall("ChargerListePreferenceCompta");
            // Each PreferenceCompta in the list is typed by the TypeParametrageTVA enumeration
            // from the imported TVAs.Enumerations namespace.
            Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>> result;
            var nbTentatives = 0;

            try {
                while (true)
                {
                    try {
                        // idCategorie is the only input; unlike the other preference methods, no
                        // contexte is involved.
                        result = InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        break;
                    } catch (Exception ex) {
                        if (OnExceptionCall(ex, nbTentatives)) {
                            nbTentatives++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("ChargerListePreferenceCompta");
            }

            // Last wrapper in the class. A new ITVAService operation would need the same
            // BeforeCall, retry loop and AfterCall shape to share the hooks and retry behaviour of
            // the others.
            return result;
        }
    }
}
