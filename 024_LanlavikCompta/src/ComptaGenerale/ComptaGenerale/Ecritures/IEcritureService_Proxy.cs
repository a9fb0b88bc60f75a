/*
 * Client-side proxy for the entries service. Every public method wraps its arguments in
 * SingleChannelCallParameter objects, each tagged with its declared type, and hands them with a
 * remote operation name to the inherited CallMethod. It then casts the returned object to the
 * method's result type. BeforeCall and AfterCall bracket each call with the same label, and
 * AfterCall sits in a finally so it runs once whether the call returns or throws. Failures are
 * caught and passed, with a local attempt count, to OnExceptionCall, which decides whether to loop
 * round, rebuild the parameters and resend, or rethrow unchanged. The class keeps no state of its
 * own, and the preference methods go through the same IEcritureService channel as the entry
 * operations.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service des écritures opérations
    /// </summary>
    public class IEcritureService_Proxy : SingleChannelProxyBase, IEcritureService, Lanlavik.ServiceModel.IServiceBase, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefEcritureDossier>, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<TypeSaisieEcrituresPrefDossier>
    {
        
        /// <summary>
        /// Only forwards the caller, service provider and client context to SingleChannelProxyBase.
        /// The class declares no fields, so CallMethod, OnExceptionCall and the two hooks all come
        /// from the base, and every method below depends on what this constructor passes in.
        /// </summary>
        public IEcritureService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Ajouter une ecriture dans la base
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="appelant"></param>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcriture(Ecriture ecriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Runs once per public call, not once per attempt. It sits outside the try, so if
            // BeforeCall itself throws, the finally below is never entered and AfterCall does not
            // run. The label must stay identical to the one given to AfterCall so the two hooks
            // can be paired.
            this.BeforeCall("AjouterEcriture");
            // Counts the retries already made and starts at 0, so the first failure is reported as
            // attempt 0. Example: the first call fails and the handler gets 0 and answers true, so
            // the counter becomes 1; the second failure is reported as 1; if the handler then
            // answers false, that exception propagates.
            int nbAttempt = 0;
            try
            {
                // The loop has no exit condition of its own. It ends only through the return after
                // a successful CallMethod or through the rethrow, so the number of retries is
                // decided entirely by what OnExceptionCall answers.
                while(true)
                {
                    // The inner try covers both building the parameters and the remote call,
                    // including the cast of the reply. An exception from any of these steps goes
                    // through the same retry decision.
                    try
                    {
                        // The parameters are rebuilt on every pass of the loop from the unchanged
                        // method arguments. Each one pairs a value with its declared type, so a
                        // null ecriture is still sent tagged as Ecriture. None is the modifier
                        // used for every parameter in this class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriture, typeof(Ecriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod receives the service interface type, the remote operation
                        // name and the parameters in signature order, so reordering the array
                        // would send values to the wrong remote parameters. A reply that is not a
                        // BusinessResult<DateTime> makes the cast throw InvalidCastException
                        // inside the try, and that exception goes to OnExceptionCall like any
                        // transport failure.
                        var ret = ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(IEcritureService), "AjouterEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4})));
                        // Returning from inside the inner try still runs the outer finally, so
                        // AfterCall fires on success as well. The business result is returned as
                        // received, without checking whether it reports success.
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives the exception and the number of retries already
                        // made. True sends control back round the loop; false lets the exception
                        // out.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            // This increment is the only thing that changes between passes. The
                            // next pass rebuilds all four parameters and resends the whole entry
                            // with the same levels and caller.
                            nbAttempt++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, unlike throw ex. The finally then still runs AfterCall before
                            // the exception leaves the method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Because the finally encloses the whole loop, AfterCall runs once per public call
                // however many retries took place, whether the call ended in a return or a
                // rethrow.
                this.AfterCall("AjouterEcriture");
            }
        }
        
        /// <summary>
        /// Ajouter une ecriture dans la base
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="appelant">L'appelant : export téléguidé, import, import estime ...</param>
        /// <param name="numeroOrdre"> Le numero d'ordre dans le cas d'import </param>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcriture(Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, NumeroOrdreEcriture numeroOrdre)
        {
            // The hook label is "AjouterEcriture", the same as the four-argument overload, while
            // the remote name below is different. Anything keyed on the BeforeCall and AfterCall
            // label therefore sees both overloads as one operation.
            this.BeforeCall("AjouterEcriture");
            // nbAttempt is a local, so each public call starts counting from 0. No count of
            // earlier failures carries over from one call to the next or between methods.
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // This overload sends three values in the order ecriture, appelant,
                        // numeroOrdre. Unlike the other AjouterEcriture, it carries no
                        // content-depth levels.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriture, typeof(Ecriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroOrdre, typeof(NumeroOrdreEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod receives "AjouterEcritureNonEtendu", not the C# method name,
                        // so this string is what names the operation for this overload and must be
                        // kept in step with the service side. The reply is cast to the same
                        // BusinessResult<DateTime> as the other overload.
                        var ret = ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(IEcritureService), "AjouterEcritureNonEtendu", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule: a true answer resends ecriture, appelant and
                        // numeroOrdre unchanged, and a false answer lets the exception out after
                        // AfterCall.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // Repeats the shared "AjouterEcriture" label, matching the BeforeCall of this
                // overload rather than its remote name.
                this.AfterCall("AjouterEcriture");
            }
        }
        
        /// <summary>
        /// Ajouter une ecriture dans la base
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="infosAnnexe"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="appelant"></param>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcritureAvecInfosAnnexes(Ecriture ecriture, SaisieEcrituresInfosAnnexes infosAnnexe, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Here the label and the remote name are the same string,
            // "AjouterEcritureAvecInfosAnnexes".
            this.BeforeCall("AjouterEcritureAvecInfosAnnexes");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriture, typeof(Ecriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // infosAnnexe goes in second position, which moves the two content levels
                        // to third and fourth place and appelant to fifth. This order differs from
                        // AjouterEcriture and must match the remote operation's parameter order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(infosAnnexe, typeof(SaisieEcrituresInfosAnnexes), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Five parameters are sent. The reply is cast to BusinessResult<DateTime>
                        // and returned without reading its outcome, so checking success is left to
                        // the caller.
                        var ret = ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(IEcritureService), "AjouterEcritureAvecInfosAnnexes", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry rereads the same arguments, so the entry and the same
                        // infosAnnexe object are sent again together.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("AjouterEcritureAvecInfosAnnexes");
            }
        }
        
        /// <summary>
        /// Ajouter une liste d'ecriture dans la base
        /// </summary>
        /// <param name="listeEcriture"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="appelant"></param>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterListeEcriture(System.Collections.Generic.List<Ecriture> listeEcriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, bool estSynchro)
        {
            // Unlike the single-entry methods, this one adds a fifth argument, estSynchro, which
            // is sent last.
            this.BeforeCall("AjouterListeEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The whole list travels as one parameter typed List<Ecriture>, so every
                        // entry goes in a single remote call. The proxy builds no copy, no split
                        // and no check of its own, so an empty or null list is forwarded as given.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEcriture, typeof(System.Collections.Generic.List<Ecriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // estSynchro is a bool, so its value is fixed when the method is called
                        // and resent as is on every retry.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estSynchro, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is a single BusinessResult<DateTime> for the whole batch, the
                        // same type as for one entry, not one value per entry.
                        var ret = ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(IEcritureService), "AjouterListeEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // When a failure is retried, the full list is sent again, not just the
                        // entries after the failure; this proxy keeps no record of partial
                        // progress.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("AjouterListeEcriture");
            }
        }
        
        /// <summary>
        /// Ajouter une liste d'ecriture dans la base, pour la fonctionnalité duplication d'écritures
        /// </summary>
        /// <param name="listeEcriture"></param>
        /// <param name="appelant">L'appelant</param>
        /// <returns>Le nombre d'ecritures ajoutées</returns>
        public virtual Lanlavik.Data.BusinessResult<int> AjouterListeEcriturePourDuplication(System.Collections.Generic.List<Ecriture> listeEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Takes only the list and appelant, with no content-depth levels, and goes to its own
            // remote operation of the same name.
            this.BeforeCall("AjouterListeEcriturePourDuplication");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEcriture, typeof(System.Collections.Generic.List<Ecriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<int>, a count, unlike the DateTime
                        // that AjouterListeEcriture returns.
                        var ret = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IEcritureService), "AjouterListeEcriturePourDuplication", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // The retry decision receives the same attempt count scheme as every other
                        // method; a retry resends the full list.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // The label matches the BeforeCall above, which keeps the two hooks paired.
                this.AfterCall("AjouterListeEcriturePourDuplication");
            }
        }
        
        /// <summary>
        /// Modifier une ecriture dans la base (il s'agit d'une modification globale, les points sur les mouvements qui sont des processus séparés ne sont pas pris en compte
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="listeMouvementAjoutes">Liste des mouvements à ajouter à l'écriture</param>
        /// <param name="listeMouvementModifies">Liste des mouvements à modifier</param>
        /// <param name="listeMouvementIdSupprimes">Liste des ids des mouvements à supprimer</param>
        /// <param name="niveauContenuEcriture">Profondeur de contenu de l'écriture</param>
        /// <param name="niveauContenuMouvement">Profondeur de contenu des mouvements</param>
        /// <param name="appelant">Objet appelant la methode</param>
        public virtual Lanlavik.Data.BusinessResult<RetourModifierEcriture> ModifierEcriture(Ecriture ecriture, System.Collections.Generic.List<Mouvement> listeMouvementAjoutes, System.Collections.Generic.List<Mouvement> listeMouvementModifies, System.Collections.Generic.List<System.Guid> listeMouvementIdSupprimes, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // This is the widest mutation call in the class: seven parameters describing one entry
            // and the changes to its lines.
            this.BeforeCall("ModifierEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriture, typeof(Ecriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Added, modified and removed lines travel as three separate parameters:
                        // two List<Mouvement> and one List<Guid>. The two Mouvement lists share a
                        // declared type, so swapping them would still compile; only their position
                        // tells the two apart on the wire.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMouvementAjoutes, typeof(System.Collections.Generic.List<Mouvement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMouvementModifies, typeof(System.Collections.Generic.List<Mouvement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMouvementIdSupprimes, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The content-depth levels come after the three lists, and appelant is
                        // last. This order differs from AjouterEcriture, where the levels directly
                        // follow the entry.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<RetourModifierEcriture> and returned
                        // without the proxy reading anything in it.
                        var ret = ((Lanlavik.Data.BusinessResult<RetourModifierEcriture>)(this.CallMethod(typeof(IEcritureService), "ModifierEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6,
                                        parameter7})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Any retry sends the entry and all three lists again together, in the
                        // same positions.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ModifierEcriture");
            }
        }
        
        /// <summary>
        /// Supprime l'ecriture ciblée
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <param name="appelant">L'appelant : export téléguidé, import, import estime ...</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcriture(System.Guid dossierId, System.Guid ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Returns the non-generic BusinessResult, which has no payload beyond the outcome of
            // the call.
            this.BeforeCall("SupprimerEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // dossierId and ecritureId are both Guid, so the compiler cannot detect
                        // them being swapped at a call site. The array order dossierId,
                        // ecritureId, appelant is the only thing that tells them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "SupprimerEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Retrying reissues the deletion with the same pair of ids and the same
                        // appelant.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("SupprimerEcriture");
            }
        }
        
        /// <summary>
        /// Supprime les écritures mentionnées
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeEcritureId">Liste des identifiants des écritures à supprimer</param>
        /// <param name="appelant">L'appelant</param>
        /// <returns>Le nombre total d'écritures supprimées</returns>
        public virtual Lanlavik.Data.BusinessResult<int> SupprimerListeEcritureSupprimable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeEcritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // This is the batch counterpart of SupprimerEcriture: it takes a list of ids and its
            // reply is cast to BusinessResult<int> instead of the plain result.
            this.BeforeCall("SupprimerListeEcritureSupprimable");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The ids go as a single List<Guid> parameter. Duplicates or an empty list
                        // are forwarded as given, because the proxy does no filtering.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEcritureId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IEcritureService), "SupprimerListeEcritureSupprimable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule: a true answer resends the whole id list, and a false
                        // answer rethrows.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // The label mirrors the BeforeCall, so the hooks see one matched pair per call.
                this.AfterCall("SupprimerListeEcritureSupprimable");
            }
        }
        
        /// <summary>
        /// Sends one EcritureSupprimee object as the only parameter and gets back the plain
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterEcriSupprimee(EcritureSupprimee ecriSupprimee)
        {
            this.BeforeCall("AjouterEcriSupprimee");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The declared type goes with the value, so a null ecriSupprimee is still
                        // sent tagged as EcritureSupprimee.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriSupprimee, typeof(EcritureSupprimee), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "AjouterEcriSupprimee", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A failed attempt is retried or rethrown according to OnExceptionCall,
                        // with the count starting from 0 for this call.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("AjouterEcriSupprimee");
            }
        }
        
        /// <summary>
        /// Charger la liste des ecritures selon le filtre
        /// </summary>
        /// <param name="filtreEcriture"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="ecritureContexteReprise">Ecriture passée par l'IHM contenant le NombreLignesRestantes</param>
        /// <returns>La liste des ecritures</returns>
        public virtual Lanlavik.Data.PaginatedBusinessResult<EcritureContexteReprise, System.Collections.Generic.List<Ecriture>> ChargerListeEcriture(FiltreEcriture filtreEcriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, EcritureContexteReprise ecritureContexteReprise)
        {
            // A paged read. The reply type PaginatedBusinessResult<EcritureContexteReprise,
            // List<Ecriture>> has EcritureContexteReprise as its first type argument, the same
            // type as the fourth parameter. A context received from one call is therefore of the
            // type needed for the next call.
            this.BeforeCall("ChargerListeEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The order is filter first, then the two content-depth levels, then the
                        // resume context.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreEcriture, typeof(FiltreEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureContexteReprise, typeof(EcritureContexteReprise), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The paginated reply is cast as a whole. The proxy neither reads the
                        // context it carries nor loops over pages itself, so asking for later
                        // pages is up to the caller.
                        var ret = ((Lanlavik.Data.PaginatedBusinessResult<EcritureContexteReprise, System.Collections.Generic.List<Ecriture>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same ecritureContexteReprise, so it asks again for
                        // the same page instead of moving on.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeEcriture");
            }
        }
        
        /// <summary>
        /// Charger la liste des ecritures selon le filtre
        /// </summary>
        /// <param name="filtreEcriture"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="ecritureContexteReprise">Ecriture passée par l'IHM contenant le NombreLignesRestantes</param>
        /// <param name="appelant">L'appelant</param>
        /// <returns>La liste des ecritures</returns>
        public virtual Lanlavik.Data.PaginatedBusinessResult<EcritureContexteReprise, System.Collections.Generic.List<Ecriture>> ChargerListeEcritureV2(FiltreEcriture filtreEcriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, EcritureContexteReprise ecritureContexteReprise, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Has the same parameters as ChargerListeEcriture plus appelant.
            // "ChargerListeEcritureV2" is used both as the hook label and as the remote name.
            this.BeforeCall("ChargerListeEcritureV2");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreEcriture, typeof(FiltreEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureContexteReprise, typeof(EcritureContexteReprise), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // appelant is the fifth and last parameter. The first four are in the same
                        // order as in ChargerListeEcriture, so moving from one method to the other
                        // means appending one argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result has the same paginated type as ChargerListeEcriture, so
                        // callers can handle the replies of both methods in the same way.
                        var ret = ((Lanlavik.Data.PaginatedBusinessResult<EcritureContexteReprise, System.Collections.Generic.List<Ecriture>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeEcritureV2", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Retrying sends the same filter, levels, resume context and appelant
                        // again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeEcritureV2");
            }
        }
        
        /// <summary>
        /// Charger la liste des ecritures par ids
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeEcritureId"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <returns>La liste des ecritures</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Ecriture>> ChargerListeEcritures(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeEcritureId, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement)
        {
            // Loads entries by id instead of by filter. The reply is a plain
            // BusinessResult<List<Ecriture>> with no resume context, so there is no paging here.
            this.BeforeCall("ChargerListeEcritures");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The id list comes second, after dossierId, then the two levels. It is
                        // sent whole, so its length and content are the caller's choice.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEcritureId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuEcriture, typeof(NiveauContenuEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(niveauContenuMouvement, typeof(NiveauContenuMouvement), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast uses List<Ecriture>, the same element type as the paged
                        // loaders, so the same code can process what either path returns.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Ecriture>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeEcritures", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule as the other methods: the counter advances only while
                        // OnExceptionCall answers true.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeEcritures");
            }
        }
        
        /// <summary>
        /// Charger la listes des ids d'écritures selon le filtre
        /// </summary>
        /// <param name="filtre">Filtre : dates debut et fin obligatoires, les autres optionnels</param>
        /// <returns>Liste des ids d'écritures</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEcritureId(FiltreSuppressionPrealableEcriture filtre)
        {
            // Sends a single FiltreSuppressionPrealableEcriture and receives only ids, as
            // BusinessResult<List<Guid>>.
            this.BeforeCall("ChargerListeEcritureId");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // SupprimerListeEcritureAvecControle, further down, takes the same filter
                        // type as its fourth parameter, so one filter object can serve both this
                        // id lookup and that deletion.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreSuppressionPrealableEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeEcritureId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same filter object.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeEcritureId");
            }
        }
        
        /// <summary>
        /// Charger le numero de la piece de la derniere ecriture d'un journal
        /// </summary>
        /// <param name="dossierId">Id du Dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Le numero de la derniere piece du journal</returns>
        public virtual Lanlavik.Data.BusinessResult<string> DonnerDernierNoPieceJournal(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // The piece number comes back as BusinessResult<string>, as text rather than as a
            // number, so any formatting is preserved as the server returns it.
            this.BeforeCall("DonnerDernierNoPieceJournal");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The three parameters are Guids of the same type, in the order dossier,
                        // exercise, journal. Only their position distinguishes them, and the
                        // compiler would accept them in any order.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IEcritureService), "DonnerDernierNoPieceJournal", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        // The string is returned inside the business result without trimming or
                        // parsing.
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Failure handling follows the shared pattern; nothing specific to piece
                        // numbers happens on retry.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerDernierNoPieceJournal");
            }
        }
        
        /// <summary>
        /// Charger le dernier numero de la piece d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du Dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Le dernier numero de la piece</returns>
        public virtual Lanlavik.Data.BusinessResult<string> DonnerDernierNoPieceExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            // Exercise-level variant taking two Guids. Its string result has the same type as the
            // dernierNumeroPiece argument of ModifierDernierNoPieceExercice, which takes the same
            // dossierId and exerciceId.
            this.BeforeCall("DonnerDernierNoPieceExercice");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // dossierId before exerciceId, the order used by most methods in this
                        // class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IEcritureService), "DonnerDernierNoPieceExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Retry or rethrow is decided by OnExceptionCall with the current count.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerDernierNoPieceExercice");
            }
        }
        
        /// <summary>
        /// Charge l'id du dernier journal saisi pour le masque de saisie passé en paramètre
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="utilisateurId">Id de l'utilisateur</param>
        /// <param name="masque">Masque de saisie</param>
        /// <returns>L'id du dernier journal saisi</returns>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.Guid>> DonnerDernierJournalPourMasque(System.Guid dossierId, System.Guid exerciceId, System.Guid utilisateurId, MasqueSaisieEcriture masque)
        {
            // The result is BusinessResult<Nullable<Guid>>, so the payload itself can be null,
            // apart from whatever outcome the business result reports.
            this.BeforeCall("DonnerDernierJournalPourMasque");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // utilisateurId goes third, followed by masque. MasqueSaisieEcriture is a
                        // value type (it is used inside Nullable elsewhere), the same type that
                        // DonneSaisieParDefaut returns, so a mask obtained there can be passed
                        // here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(masque, typeof(MasqueSaisieEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast must name Nullable<Guid> exactly; a reply typed with a plain
                        // Guid payload would fail the cast and go to the retry handler.
                        var ret = ((Lanlavik.Data.BusinessResult<Nullable<System.Guid>>)(this.CallMethod(typeof(IEcritureService), "DonnerDernierJournalPourMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends all four values unchanged.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerDernierJournalPourMasque");
            }
        }
        
        /// <summary>
        /// Contrôle l'unicité du numéro de pièce passé en paramètre, à office le paramètre est vérifié pour les écritures de la période visée.
        /// Cependant, si une écriture de la période ouverte possède un numéro de pièce pour la même date, pour le même journal que le numéro de pièce passé en paramètre,
        /// alors, la vérification se fera en période ouverte également par mesure de sécurité pour ne pas avoir deux numéros de pièce identiques pour
        /// une même date et un même journal.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice contenant l'écriture à contrôler</param>
        /// <param name="journalId">Id du journal concerné</param>
        /// <param name="ecritureId">Id de l'écriture concernée (Guid.Empty pour les nouvelles écritures)</param>
        /// <param name="noPiece">Le numéro de pièce à contrôler</param>
        /// <returns>Vrai si le numéro de pièce est "utilisable"</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ControlerUniciteNoPiece(System.Guid dossierId, System.Guid exerciceId, Nullable<System.Guid> journalId, System.Guid ecritureId, string noPiece)
        {
            // Five parameters, of which journalId is the only nullable one.
            this.BeforeCall("ControlerUniciteNoPiece");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // journalId is tagged typeof(Nullable<Guid>). When it has no value, this
                        // declared type is the only type information that goes with it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // noPiece is forwarded untouched, so null, empty or padded strings reach
                        // the server as they are.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(noPiece, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The bool payload is wrapped in a BusinessResult, so a false payload and
                        // a failed business outcome are two separate things for the caller to
                        // check.
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "ControlerUniciteNoPiece", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule; a retried check sends the same five values.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ControlerUniciteNoPiece");
            }
        }
        
        /// <summary>
        /// Takes the same three Guids in the same order as DonnerDernierNoPieceJournal. Its reply
        /// is BusinessResult&lt;Nullable&lt;DateTime&gt;&gt;, a date that may be absent.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.DateTime>> DonnerDatePieceDerniereEcriture(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            this.BeforeCall("DonnerDatePieceDerniereEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast names Nullable<DateTime>, which must match the reply exactly
                        // for the cast to succeed.
                        var ret = ((Lanlavik.Data.BusinessResult<Nullable<System.DateTime>>)(this.CallMethod(typeof(IEcritureService), "DonnerDatePieceDerniereEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retried query is resent with identical ids.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // The label pairs with the BeforeCall of this method.
                this.AfterCall("DonnerDatePieceDerniereEcriture");
            }
        }
        
        /// <summary>
        /// Charge le compte de contrepartie de la dernière du journal (pour un sélecteur de journaux non touché depuis un certain temps)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns>Id du compte de contrepartie</returns>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.Guid>> ChargerCptContrepartieIdDerniereEcriJnl(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // Same three-Guid shape again; the payload is a Nullable<Guid>, so a null value comes
            // back when the server gives no account id.
            this.BeforeCall("ChargerCptContrepartieIdDerniereEcriJnl");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast as a whole and returned; the proxy does not look
                        // inside the nullable value.
                        var ret = ((Lanlavik.Data.BusinessResult<Nullable<System.Guid>>)(this.CallMethod(typeof(IEcritureService), "ChargerCptContrepartieIdDerniereEcriJnl", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Retry decision as elsewhere, with the count local to this call.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerCptContrepartieIdDerniereEcriJnl");
            }
        }
        
        /// <summary>
        /// No documentation. The Periode type is written with its full namespace,
        /// Lanlavik.Compta.ComptaGenerale.Periodes.Periode, in the signature and in the cast.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>> ChargerListePeriode(System.Guid dossierId, System.Guid exerciceId)
        {
            // Takes dossierId and exerciceId and returns the list of periods.
            this.BeforeCall("ChargerListePeriode");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast spells the generic type out in full and must match exactly what
                        // CallMethod returns, otherwise an InvalidCastException goes to the retry
                        // handler.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>>)(this.CallMethod(typeof(IEcritureService), "ChargerListePeriode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same shared retry handling.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListePeriode");
            }
        }
        
        /// <summary>
        /// Donne le masque de saisie pour un utilisateur
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="idUtilisateur">Id de l'utilisateur</param>
        /// <returns>Le masque de saisie</returns>
        public virtual Lanlavik.Data.BusinessResult<Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> DonneSaisieParDefaut(System.Guid dossierId, System.Guid idUtilisateur)
        {
            // idUtilisateur comes second. The payload is a Nullable<MasqueSaisieEcriture>, so a
            // user with no mask yields a null payload.
            this.BeforeCall("DonneSaisieParDefaut");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idUtilisateur, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // When present, the returned value has the type that
                        // DonnerDernierJournalPourMasque expects for its masque argument.
                        var ret = ((Lanlavik.Data.BusinessResult<Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>>)(this.CallMethod(typeof(IEcritureService), "DonneSaisieParDefaut", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // The retry count starts again from 0 here, since nbAttempt is local to
                        // this call.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonneSaisieParDefaut");
            }
        }
        
        /// <summary>
        /// contrôle si une écriture a été lettrée
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ControlerEcritureLettree(System.Guid dossierId, System.Guid ecritureId)
        {
            // Sends dossierId and ecritureId and gets a bool. DonnerListeMvtLettreEcri takes the
            // same two ids and returns the line ids instead.
            this.BeforeCall("ControlerEcritureLettree");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The bool sits inside a BusinessResult, so the outcome and the payload
                        // have to be checked separately.
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "ControlerEcritureLettree", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule as the other read operations.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ControlerEcritureLettree");
            }
        }
        
        /// <summary>
        /// Donne la liste des mouvements lettrés
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeMvtLettreEcri(System.Guid dossierId, System.Guid ecritureId)
        {
            // Takes the same two Guids as ControlerEcritureLettree but returns a List<Guid> of
            // line ids.
            this.BeforeCall("DonnerListeMvtLettreEcri");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is returned as received; an empty list and a null payload are
                        // passed on without being told apart.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IEcritureService), "DonnerListeMvtLettreEcri", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Retry handling as elsewhere.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerListeMvtLettreEcri");
            }
        }
        
        /// <summary>
        /// Donne la liste des mouvements pointés
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeMvtPointeEcri(System.Guid dossierId, System.Guid ecritureId)
        {
            // Mirrors DonnerListeMvtLettreEcri, with the same parameters and the same result type,
            // under its own remote name.
            this.BeforeCall("DonnerListeMvtPointeEcri");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only the operation name differs from the previous method. Copying one
                        // into the other without changing this string would call the wrong remote
                        // operation.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IEcritureService), "DonnerListeMvtPointeEcri", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerListeMvtPointeEcri");
            }
        }
        
        /// <summary>
        /// Contrôle si une écriture est pointée
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<bool> EcritureContientMvtPointeOuVentileStock(System.Guid dossierId, System.Guid ecritureId)
        {
            // Returns a BusinessResult<bool> for an entry, using the same dossierId and ecritureId
            // pair as the two methods above.
            this.BeforeCall("EcritureContientMvtPointeOuVentileStock");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The remote name must match exactly, because it is the only thing that
                        // separates this operation from the other bool checks on the same two ids.
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "EcritureContientMvtPointeOuVentileStock", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Failure handling is identical to every other method.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("EcritureContientMvtPointeOuVentileStock");
            }
        }
        
        /// <summary>
        /// Charger le Libelle de la 
        ///  derniere ecriture d'un journal ayant le meme numéro de pièce que la dernière écritüre
        /// </summary>
        /// <param name="dossierId">Id du Dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Libellé de la dernière ecriture</returns>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // Takes the usual three Guids and returns the label as BusinessResult<string>.
            this.BeforeCall("ChargerLibelleDerniereEcriJnlParNoPiece");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The returned string is passed on without trimming or validation.
                        var ret = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IEcritureService), "ChargerLibelleDerniereEcriJnlParNoPiece", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Retries resend dossier, exercise and journal unchanged.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerLibelleDerniereEcriJnlParNoPiece");
            }
        }
        
        /// <summary>
        /// Charger le Libelle de la 
        ///  derniere ecriture d'un journal
        /// </summary>
        /// <param name="dossierId">Id du Dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Libellé de la dernière ecriture</returns>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDerniereEcriJnl(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // Same parameters and result type as ChargerLibelleDerniereEcriJnlParNoPiece. Only the
            // remote name selects the other operation.
            this.BeforeCall("ChargerLibelleDerniereEcriJnl");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast and parameter list are identical to the method above, so this
                        // string is the one line that differs.
                        var ret = ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IEcritureService), "ChargerLibelleDerniereEcriJnl", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerLibelleDerniereEcriJnl");
            }
        }
        
        /// <summary>
        /// Modifier le dernier numero de la piece d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du Dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        public virtual Lanlavik.Data.BusinessResult ModifierDernierNoPieceExercice(System.Guid dossierId, System.Guid exerciceId, string dernierNumeroPiece)
        {
            // The write counterpart of DonnerDernierNoPieceExercice: the same dossierId and
            // exerciceId plus the new number as a string, with no payload in the reply.
            this.BeforeCall("ModifierDernierNoPieceExercice");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // dernierNumeroPiece is sent as given; the proxy does not compare it with
                        // the current value or check its format.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dernierNumeroPiece, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is the plain BusinessResult.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "ModifierDernierNoPieceExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same number again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ModifierDernierNoPieceExercice");
            }
        }
        
        /// <summary>
        /// Méthode pour effectuer l'enregistrement des données extra-comptables sur l'écriture
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeMvtExtraComptable"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult SauverDonneesExtraComptable(System.Guid dossierId, System.Collections.Generic.IList<Mouvement> listeMvtExtraComptable)
        {
            // Sends a dossier id and a collection of lines, and returns the plain BusinessResult.
            this.BeforeCall("SauverDonneesExtraComptable");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This parameter is declared and tagged as IList<Mouvement>, not
                        // List<Mouvement> as in ModifierEcriture, so any IList implementation is
                        // accepted and sent under the interface type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMvtExtraComptable, typeof(System.Collections.Generic.IList<Mouvement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "SauverDonneesExtraComptable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same collection.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("SauverDonneesExtraComptable");
            }
        }
        
        /// <summary>
        /// Créer les éléments (compte, journaux...) liés d'après les codes trouvés dans une écriture
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="listecodesComptes">Les codes comptes</param>
        /// <param name="listeCodesJournaux">les codes journaux</param>
        /// <param name="listeCodesTVA">les codes TVA</param>
        /// <param name="listeCodesActivites">les codes activités</param>
        /// <param name="listeCodesQuantites">Les codes quantités</param>
        /// <param name="tailleNoCompteDossier">La taille du no de compte du dossier</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<ResultatCreation> CreerElementsLiesParCode(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listecodesComptes, System.Collections.Generic.List<string> listeCodesJournaux, System.Collections.Generic.List<string> listeCodesTVA, System.Collections.Generic.List<CodeActivite> listeCodesActivites, System.Collections.Generic.List<string> listeCodesQuantites, int tailleNoCompteDossier)
        {
            // The largest argument set among the create calls: two ids, five code lists and an int
            // size.
            this.BeforeCall("CreerElementsLiesParCode");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three of the code lists are List<string> and sit next to each other
                        // (accounts, journals, VAT), so mixing them up at a call site still
                        // compiles. Only their position tells them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listecodesComptes, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodesJournaux, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodesTVA, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Activity codes are the one list of CodeActivite objects rather than
                        // strings. It sits between the VAT codes and the quantity codes.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodesActivites, typeof(System.Collections.Generic.List<CodeActivite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCodesQuantites, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // tailleNoCompteDossier is tagged typeof(int), while
                        // ModifierEcritureInfosExtraComptable sends its account size as a short.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNoCompteDossier, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is cast to BusinessResult<ResultatCreation> and returned
                        // without inspection.
                        var ret = ((Lanlavik.Data.BusinessResult<ResultatCreation>)(this.CallMethod(typeof(IEcritureService), "CreerElementsLiesParCode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6,
                                        parameter7,
                                        parameter8})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends all eight parameters again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("CreerElementsLiesParCode");
            }
        }
        
        /// <summary>
        /// Takes a dossierId and a FiltreEchangesPrest and returns whether entries exist, as
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteEcriturePourDossierIntervalleDate(System.Guid dossierId, FiltreEchangesPrest filtreEchangesPrest)
        {
            this.BeforeCall("ExisteEcriturePourDossierIntervalleDate");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The filter object goes whole as the second parameter, under its declared
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreEchangesPrest, typeof(FiltreEchangesPrest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "ExisteEcriturePourDossierIntervalleDate", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ExisteEcriturePourDossierIntervalleDate");
            }
        }
        
        /// <summary>
        /// Donner les statistiques multimonnaie sur les journaux selon les écritures
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<StatJournal>> DonnerStatJournal(System.Guid dossierId, System.Guid exerciceId)
        {
            // Takes dossierId and exerciceId and returns a List<StatJournal>.
            this.BeforeCall("DonnerStatJournal");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is returned as received, in the server's order.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<StatJournal>>)(this.CallMethod(typeof(IEcritureService), "DonnerStatJournal", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same two ids.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerStatJournal");
            }
        }
        
        /// <summary>
        /// Takes a dossier, one period and a list of account ids. The reply maps each Guid to a
        /// List&lt;CptPerioVisa&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<CptPerioVisa>>> ChargerDicoListeVisaPrListeCpt(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId)
        {
            this.BeforeCall("ChargerDicoListeVisaPrListeCpt");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(periodeId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The account ids go as one List<Guid> parameter, forwarded unchanged.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The dictionary is returned as is. An id absent from the dictionary is
                        // possible, and the proxy adds no empty entries for it.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<CptPerioVisa>>>)(this.CallMethod(typeof(IEcritureService), "ChargerDicoListeVisaPrListeCpt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same period and account list.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerDicoListeVisaPrListeCpt");
            }
        }
        
        /// <summary>
        /// Takes a dossier id, a date range and an account range, and returns the plain
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerrouillerMouvements(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compteDebut, string compteFin)
        {
            this.BeforeCall("VerrouillerMouvements");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Start and end dates are adjacent DateTime values, and swapping them
                        // still compiles. The proxy does not check that dateDebut comes before
                        // dateFin.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The account bounds go as strings, not ids, in start then end order. The
                        // proxy does not compare them.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteDebut, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteFin, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply carries no payload.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "VerrouillerMouvements", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same range.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("VerrouillerMouvements");
            }
        }
        
        /// <summary>
        /// Takes the same five parameters in the same order as VerrouillerMouvements; only the
        /// label and the remote name differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DeverrouillerMouvements(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compteDebut, string compteFin)
        {
            this.BeforeCall("DeverrouillerMouvements");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // The parameters are built exactly as in VerrouillerMouvements, so one set
                        // of arguments fits both methods.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteDebut, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteFin, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The remote name is the only thing that sends this call to a different
                        // operation than VerrouillerMouvements.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "DeverrouillerMouvements", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DeverrouillerMouvements");
            }
        }
        
        /// <summary>
        /// Charger la liste des écritures non validable pour la période de validation désignée en paramètres
        /// </summary>
        /// <param name="dossierId">Id du dossier concerné</param>
        /// <param name="exerciceId">Id de l'éxercice concerné</param>
        /// <param name="dateDebut">Période de validation début</param>
        /// <param name="dateFin">Période de validation fin</param>
        /// <param name="listeJournauxId">Id des journaux désignés</param>
        /// <returns>La liste des écritures non validables</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureNonValidable>> ChargerListeEcrituresNonValidable(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId)
        {
            // Two ids, a date range and a list of journal ids. The reply is a
            // List<EcritureNonValidable>.
            this.BeforeCall("ChargerListeEcrituresNonValidable");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The journal ids go whole as a List<Guid>; an empty list is forwarded as
                        // given.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeJournauxId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list payload is returned as received.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcritureNonValidable>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeEcrituresNonValidable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same five values.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeEcrituresNonValidable");
            }
        }
        
        /// <summary>
        /// Contrôle l'existence d'une écriture non validable pour la période de validation désignée en paramètres
        /// </summary>
        /// <param name="dossierId">Id du dossier concerné</param>
        /// <param name="exerciceId">Id de l'éxercice concerné</param>
        /// <param name="dateDebut">Période de validation début</param>
        /// <param name="dateFin">Période de validation fin</param>
        /// <param name="listeJournauxId">Id des journaux désignés</param>
        /// <returns>L'éxistence d'au moins une écriture non validable dans la période désignée en paramètre</returns>
        public virtual Lanlavik.Data.BusinessResult<EcritureNonValidable> ExisteEcritureNonValidable(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId)
        {
            // Same five parameters as ChargerListeEcrituresNonValidable, but the payload is a
            // single EcritureNonValidable instead of a list.
            this.BeforeCall("ExisteEcritureNonValidable");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeJournauxId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Under the same inputs this remote name selects the single-item
                        // operation. The cast has to name EcritureNonValidable alone, not a list.
                        var ret = ((Lanlavik.Data.BusinessResult<EcritureNonValidable>)(this.CallMethod(typeof(IEcritureService), "ExisteEcritureNonValidable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry handling.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ExisteEcritureNonValidable");
            }
        }
        
        /// <summary>
        /// Takes the same first five parameters as the two methods above, plus two bools, and
        /// returns the plain BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ValiderEcritures(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId, bool appelDepuisCloture, bool doitControlerEtatExoNMoinsUn)
        {
            this.BeforeCall("ValiderEcritures");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeJournauxId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // appelDepuisCloture and doitControlerEtatExoNMoinsUn are adjacent bools,
                        // so passing them in the wrong order compiles silently. Their position in
                        // this array is what the server receives.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelDepuisCloture, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(doitControlerEtatExoNMoinsUn, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Seven parameters go in signature order; the reply has no payload.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "ValiderEcritures", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6,
                                        parameter7})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same range, journals and both flags again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ValiderEcritures");
            }
        }
        
        /// <summary>
        /// Valide les écritures pour la déclaration TVA par date d'exigibilité
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDeclaration">Date de déclaration</param>
        public virtual Lanlavik.Data.BusinessResult ValiderEcrituresDeclaration(System.Guid dossierId, System.DateTime dateDeclaration)
        {
            // Takes only a dossier id and a date, and returns the plain BusinessResult.
            this.BeforeCall("ValiderEcrituresDeclaration");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // dateDeclaration is a DateTime value, fixed when the method is called and
                        // identical on every retry.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDeclaration, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "ValiderEcrituresDeclaration", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ValiderEcrituresDeclaration");
            }
        }
        
        /// <summary>
        /// Méthode de réinitialisation des écritures
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeJournalId"></param>
        /// <param name="dateDebutEcriture"></param>
        /// <param name="dateFinEcriture"></param>
        /// <param name="dateDebutSaisie"></param>
        /// <param name="dateFinSaisie"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult ReinitialiserEcritures(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeJournalId, System.DateTime dateDebutEcriture, System.DateTime dateFinEcriture, Nullable<System.DateTime> dateDebutSaisie, Nullable<System.DateTime> dateFinSaisie)
        {
            // Takes a dossier, a list of journals, a required entry date range and an optional
            // entry-time range.
            this.BeforeCall("ReinitialiserEcritures");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeJournalId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebutEcriture, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinEcriture, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The two entry-time bounds are Nullable<DateTime> and are tagged as such,
                        // so a bound with no value is still sent with its declared type. The
                        // entry-date bounds before them are plain DateTime and always carry a
                        // value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebutSaisie, typeof(Nullable<System.DateTime>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinSaisie, typeof(Nullable<System.DateTime>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Six parameters in signature order. The reply is the plain
                        // BusinessResult.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "ReinitialiserEcritures", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same journals and dates.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ReinitialiserEcritures");
            }
        }
        
        /// <summary>
        /// Donner le nombre d'ecritures et de mouvements sur l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            // Takes two ids and returns BusinessResult<int[]>.
            this.BeforeCall("DonnerNombreEcritureEtMouvementExercice");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The int array is returned without any check of its length, so code that
                        // indexes into it relies on the layout the server sends.
                        var ret = ((Lanlavik.Data.BusinessResult<int[]>)(this.CallMethod(typeof(IEcritureService), "DonnerNombreEcritureEtMouvementExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerNombreEcritureEtMouvementExercice");
            }
        }
        
        /// <summary>
        /// Donner le nombre d'ecritures et de mouvements sur l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listePeriodeId">Liste des id des periodes</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, int[]>> DonnerNombreEcritureEtMouvementPourListePeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listePeriodeId)
        {
            // Takes a dossier id and a list of period ids, and returns a Dictionary<Guid, int[]>
            // with one array per Guid key.
            this.BeforeCall("DonnerNombreEcritureEtMouvementPourListePeriode");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePeriodeId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The dictionary is returned as received. Ids missing from it are not
                        // filled in and arrays are not checked here.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, int[]>>)(this.CallMethod(typeof(IEcritureService), "DonnerNombreEcritureEtMouvementPourListePeriode", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same period list.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerNombreEcritureEtMouvementPourListePeriode");
            }
        }
        
        /// <summary>
        /// Charge tous les mouvements d'affectation analytiques d'un compte sous forme d'objets AffAnaMvtPourInterop.
        /// Les mouvements sont limités soit à un nombre de mouvements max, soit à un intervalle de dates qui sont passés en paramètres.
        /// La limitation au nombre est prioritaire.
        /// </summary>
        /// <param name="firstKey">Premier enregistrement à ramener.</param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteDebut">compte de début de la sélection</param>
        /// <param name="compteFin">compte de fin de la sélection</param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="nbLignesARamener">Nombre de lignes à ramener dans cet appel du service.</param>
        /// <param name="tailleCompte">Taille du compte selon les versions (ex: 6 en caisse bancaire ou 8 en comptabilité générale</param>
        /// <returns>Une liste de mouvements</returns>
        public virtual Lanlavik.Data.PaginatedBusinessResult<AffAnaMvtPourInterop, System.Collections.Generic.List<AffAnaMvtPourInterop>> ChargerListeMvtAffAnaParPage(AffAnaMvtPourInterop firstKey, System.Guid dossierId, System.Guid exerciceId, string compteDebut, string compteFin, System.DateTime dateDebut, System.DateTime dateFin, int nbLignesARamener, int tailleCompte)
        {
            // A paged read over lines. Both type arguments of the PaginatedBusinessResult are
            // AffAnaMvtPourInterop, the same type as firstKey, so an item from one page has the
            // type needed for the next firstKey.
            this.BeforeCall("ChargerListeMvtAffAnaParPage");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        // firstKey goes first, before dossierId. Every other method in the class
                        // starts with the dossier id or an entity, so this order is easy to get
                        // wrong.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(firstKey, typeof(AffAnaMvtPourInterop), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteDebut, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteFin, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // nbLignesARamener and tailleCompte are adjacent ints, so swapping them
                        // compiles silently. Only their position tells the server which is the
                        // page size.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbLignesARamener, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Nine parameters in signature order. The proxy does not loop over pages,
                        // so the caller has to request the next page itself.
                        var ret = ((Lanlavik.Data.PaginatedBusinessResult<AffAnaMvtPourInterop, System.Collections.Generic.List<AffAnaMvtPourInterop>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeMvtAffAnaParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6,
                                        parameter7,
                                        parameter8,
                                        parameter9})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same firstKey and asks again for the same page.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeMvtAffAnaParPage");
            }
        }
        
        /// <summary>
        /// Takes three Guids; the exercise id comes last here, after compteId, unlike most methods
        /// where it comes second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcheancesMvt(System.Guid dossierId, System.Guid compteId, System.Guid exoId)
        {
            this.BeforeCall("SupprimerEcheancesMvt");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // compteId sits between dossierId and exoId. All three are Guid, so only
                        // the position keeps them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exoId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "SupprimerEcheancesMvt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("SupprimerEcheancesMvt");
            }
        }
        
        /// <summary>
        /// Méthode de modification en masse des informations extra comptables sur l'écriture
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="listeMouvementModifies"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> ModifierEcritureInfosExtraComptable(Ecriture ecriture, System.Collections.Generic.List<Mouvement> listeMouvementModifies, short tailleNumeroCompte)
        {
            // Takes an entry, its modified lines and an account size, and returns
            // BusinessResult<DateTime> like the add methods.
            this.BeforeCall("ModifierEcritureInfosExtraComptable");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriture, typeof(Ecriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeMouvementModifies, typeof(System.Collections.Generic.List<Mouvement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // tailleNumeroCompte is a short and is tagged typeof(short), unlike the
                        // int size sent by CreerElementsLiesParCode.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(short), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three parameters. Only a modified-lines list is sent here, with no added
                        // or removed lists as in ModifierEcriture.
                        var ret = ((Lanlavik.Data.BusinessResult<System.DateTime>)(this.CallMethod(typeof(IEcritureService), "ModifierEcritureInfosExtraComptable", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the entry and the lines again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ModifierEcritureInfosExtraComptable");
            }
        }
        
        /// <summary>
        /// Methode pour récupérer les n derniers libellés d'ecriture pour CompteId
        /// </summary>
        /// <param name="dossierId">ID DOSSIER</param>
        /// <param name="ExerciceId">ID exercice</param>
        /// <param name="CompteId">Id du compte sur lequel récupérer des mouvements</param>
        ///  <param name="nbLibelleMax">Nombre max de libelle retournés : optionnel, valeur par défaut 10</param>
        /// <returns>Une list de libelles DISTINCTS (nbLibelleMax en sortie)</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeLibelleMvtPourCptId(System.Guid dossierId, System.Guid ExerciceId, System.Guid CompteId, int nbLibelleMax)
        {
            // Takes three Guids and an int limit, and returns a List<string>.
            this.BeforeCall("ChargerListeLibelleMvtPourCptId");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ExerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(CompteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // nbLibelleMax has no default value in this signature, so every caller
                        // passes it, and it is sent as given.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nbLibelleMax, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list is returned as received; the proxy does not remove duplicates
                        // or cut the list to nbLibelleMax.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>)(this.CallMethod(typeof(IEcritureService), "ChargerListeLibelleMvtPourCptId", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerListeLibelleMvtPourCptId");
            }
        }
        
        /// <summary>
        /// Contrôle si une écriture a été saisie dans la période (en cours de saisie ou pas)
        /// L'exemple de cas est l'information en fonction d'un critère d'autorisation pour le télé-déclaratif
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDebut">période début</param>
        /// <param name="dateFin">période fin</param>
        /// <param name="filtreEcritureValidee">nullable filtre d'écriture validée : null pour aucun filtre</param>
        /// <param name="filtreListeProvenanceEcriture">Liste des provenances d'écriture : null si pas de filtre</param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteEcritureDansIntervalle(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, Nullable<bool> filtreEcritureValidee, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> filtreListeProvenanceEcriture)
        {
            // Takes a dossier, a date range and two optional filters, and returns a bool.
            this.BeforeCall("ExisteEcritureDansIntervalle");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // filtreEcritureValidee is a Nullable<bool>, so it has three states: true,
                        // false and no value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreEcritureValidee, typeof(Nullable<bool>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The provenance list can be null; it is still tagged with its full
                        // generic list type, so it is sent as a typed null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreListeProvenanceEcriture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "ExisteEcritureDansIntervalle", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same range and filters.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ExisteEcritureDansIntervalle");
            }
        }
        
        /// <summary>
        /// Incrémenter le numéro de transfert dans la définition
        /// </summary>
        /// <param name="definition">Définition du format courant</param>
        public virtual Lanlavik.Data.BusinessResult IncrementerNumeroTransfert(DefinitionFormatCOFTWEchangePrest definition)
        {
            // Takes a single DefinitionFormatCOFTWEchangePrest and returns the plain
            // BusinessResult with no payload.
            this.BeforeCall("IncrementerNumeroTransfert");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(definition, typeof(DefinitionFormatCOFTWEchangePrest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // One parameter; the proxy neither reads nor changes the definition
                        // object.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "IncrementerNumeroTransfert", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same definition object again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("IncrementerNumeroTransfert");
            }
        }
        
        /// <summary>
        /// Méthode de suppression des écritures à supprimer de façon massive à partir d'un module
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateFinPeriodeSuppression"></param>
        /// <param name="exerciceId"></param>
        /// <param name="estPeriodeSuppressionSituation"></param>
        /// <param name="listeProvenanceEcriture"></param>
        /// <param name="moduleAppelant"></param>
        /// <param name="listeClasseEcriture"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeEcritureModule(System.Guid dossierId, System.DateTime dateFinPeriodeSuppression, Nullable<System.Guid> exerciceId, bool estPeriodeSuppressionSituation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> listeProvenanceEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture)
        {
            // Seven parameters; the exercise id is optional here.
            this.BeforeCall("SupprimerListeEcritureModule");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFinPeriodeSuppression, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // exerciceId comes third as a Nullable<Guid>, whereas in most methods it
                        // is a plain Guid in second place.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estPeriodeSuppressionSituation, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The provenance list goes as a list of ProvenanceEcriture values and is
                        // tagged with that full generic type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeProvenanceEcriture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(moduleAppelant, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The entry classes go last as a List<ClasseEcriture>, after
                        // moduleAppelant.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseEcriture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The reply is the plain BusinessResult.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "SupprimerListeEcritureModule", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6,
                                        parameter7})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends all seven values again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("SupprimerListeEcritureModule");
            }
        }
        
        /// <summary>
        /// méthode a utiliser pour supprimer massivement des écritures avec un controle qui ne permet pas de supprimer des ecritures qui sont présentes<br />
        /// dans une déclaration echangée avec les prestataires de saisie<br />
        /// </summary>
        /// <param name="traitementId">Id du traitement</param>
        /// <param name="typeAppelant">ce qui appelle</param>
        /// <param name="utilisateur">l'utilisateur qui appelle cette methode</param>
        /// <param name="filtre">filtre SQL pour cibler les ecritures concernées par les lignes de la table MWCO_TRAITEMENT</param>
        /// <param name="estVersionPrestataire">Si cette version est la nouvelle version des échanges prestataires</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo1Coche">Si la restauration de la ligne "à nouveau et extournes le cas échéant" est cochée pour l'exercice 1</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo2Coche">Si la restauration de la ligne "à nouveau et extournes le cas échéant" est cochée pour l'exercice 2</param>
        /// <param name="listeDeclarationTvaSelectionnees">La liste des DeclarationTVAEchangesPrest selectionnées sur l'IHM par l'utilisateur pour filtrer les écritures à extraire</param>
        /// <param name="estAlimentationTableEcriSup">Si l'alimentation de la table des écritures supprimées est demandée</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeEcritureAvecControle(System.Guid traitementId, TypeAppelantEchange typeAppelant, string utilisateur, FiltreSuppressionPrealableEcriture filtre, bool estVersionPrestataire, bool estRecuperationEcriANouveauExtournesExo1Coche, bool estRecuperationEcriANouveauExtournesExo2Coche, System.Collections.Generic.List<DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees, bool estAlimentationTableEcriSup)
        {
            // Nine parameters. The traitementId comes first, then who is calling, and the user as
            // text.
            this.BeforeCall("SupprimerListeEcritureAvecControle");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(traitementId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeAppelant, typeof(TypeAppelantEchange), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // utilisateur is a string, not a Guid like the user ids elsewhere in the
                        // class.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The filter type is the same FiltreSuppressionPrealableEcriture used by
                        // ChargerListeEcritureId.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreSuppressionPrealableEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estVersionPrestataire, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estRecuperationEcriANouveauExtournesExo1Coche, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estRecuperationEcriANouveauExtournesExo2Coche, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The selected declarations go as a List<DeclarationTVAEchangesPrest>,
                        // between the two per-exercise flags and the last bool.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDeclarationTvaSelectionnees, typeof(System.Collections.Generic.List<DeclarationTVAEchangesPrest>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estAlimentationTableEcriSup, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Four bools sit at positions five to seven and nine, so a misplaced flag
                        // still compiles; only its position in this array tells the server which
                        // flag it is.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "SupprimerListeEcritureAvecControle", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5,
                                        parameter6,
                                        parameter7,
                                        parameter8,
                                        parameter9})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends all nine parameters again.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("SupprimerListeEcritureAvecControle");
            }
        }
        
        /// <summary>
        /// Méthode pour lever le panne sur une écriture
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <returns>Si l'écriture est en panne</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> LeverPanneEcriture(System.Guid dossierId, System.Guid ecritureId)
        {
            // Takes dossierId and ecritureId and returns BusinessResult<bool>.
            this.BeforeCall("LeverPanneEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecritureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The bool payload and the business outcome are separate values for the
                        // caller to read.
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "LeverPanneEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("LeverPanneEcriture");
            }
        }
        
        /// <summary>
        /// Méthode pour lever les panne sur des écritures
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Si la panne est levée sur des écritures</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> LeverPannesEcriture(System.Guid dossierId)
        {
            // Dossier-wide variant of LeverPanneEcriture: a single parameter, with the same
            // BusinessResult<bool> reply.
            this.BeforeCall("LeverPannesEcriture");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Only the dossier id is sent.
                        var ret = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEcritureService), "LeverPannesEcriture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry sends the same dossier id.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("LeverPannesEcriture");
            }
        }
        
        /// <summary>
        /// Méthode pour connaitre le nombre d'écritures en panne.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Le nombre d'écritures en panne</returns>
        public virtual Lanlavik.Data.BusinessResult<int> EstEcriturePanneALever(System.Guid dossierId)
        {
            // Takes the dossier id only and returns BusinessResult<int>.
            this.BeforeCall("EstEcriturePanneALever");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The count is returned inside the business result without interpretation.
                        var ret = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IEcritureService), "EstEcriturePanneALever", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("EstEcriturePanneALever");
            }
        }
        
        /// <summary>
        /// Méthode permettant de savoir si il y a des écritures en panne pour l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Le nombre d'écritures en panne</returns>
        public virtual Lanlavik.Data.BusinessResult<int> EstEcriturePanneExiste(System.Guid dossierId, Nullable<System.Guid> exerciceId)
        {
            // Like EstEcriturePanneALever, but with an exerciceId tagged as Nullable<Guid>, so a
            // call can leave the exercise unset.
            this.BeforeCall("EstEcriturePanneExiste");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null exerciceId is sent as a value-less Nullable<Guid> and keeps that
                        // declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        var ret = ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IEcritureService), "EstEcriturePanneExiste", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("EstEcriturePanneExiste");
            }
        }
        
        /// <summary>
        /// Méthode permettant de récupérer l'ID de la dernière écriture d'à nouveau présente sur le compte tiers.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceANId">l'exercice d'à nouveau</param>
        /// <returns>ID de l'écriture à nouveau si présente, sinon Guid.Empty</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DonnerIdEcritureANouveauPourHarmoCompteTiers(System.Guid dossierId, System.Guid exerciceANId)
        {
            // Takes two Guids and returns a plain Guid payload, not a nullable one.
            this.BeforeCall("DonnerIdEcritureANouveauPourHarmoCompteTiers");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceANId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast names BusinessResult<Guid>, which must match the reply exactly.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IEcritureService), "DonnerIdEcritureANouveauPourHarmoCompteTiers", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // A retry resends the same two ids.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("DonnerIdEcritureANouveauPourHarmoCompteTiers");
            }
        }
        
        /// <summary>
        /// Méthode permettant de contrôler si un compte est autorisé à être utilisé en saisie d'écritures.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal en cours</param>
        /// <param name="compte">Le numéro du compte</param>
        /// <param name="collaId">l'id du COLLA</param>
        /// <returns>Vrai ou Faux Lanlavik.Data.BusinessResult.Result = Tableau de booleans : [0] = Autorisé Ou Non, [1] = 0 si Autorisé, ID phase équilibre courante si non Autorisé ; [2] = le numéro de journal autorisé s'il existe ou null</returns>
        public virtual Lanlavik.Data.BusinessResult<bool[]> ControlerCompteAutoriseEnSaisie(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId, string compte, System.Guid collaId)
        {
            // Five parameters: three Guids, the account number as a string, then collaId as
            // another Guid.
            this.BeforeCall("ControlerCompteAutoriseEnSaisie");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(journalId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // compte is forwarded as text, untouched.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compte, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(collaId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The payload is cast to bool[] and returned without checking its length,
                        // so callers index into it at their own risk of an out-of-range access.
                        var ret = ((Lanlavik.Data.BusinessResult<bool[]>)(this.CallMethod(typeof(IEcritureService), "ControlerCompteAutoriseEnSaisie", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4,
                                        parameter5})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ControlerCompteAutoriseEnSaisie");
            }
        }
        
        /// <summary>
        /// One of two ChargerAggregatPreferenceValeur overloads. Both use this label, but this one
        /// calls "ChargerAggregatPreferenceValeurContexte". The payload type uses
        /// CO_PrefEcritureDossier, the type argument of the IPreferenceValeurService the class
        /// declares.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The remote name adds "Contexte" to the C# name. The string, not the
                        // overload signature, is what selects the operation here.
                        var ret = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureDossier>>)(this.CallMethod(typeof(IEcritureService), "ChargerAggregatPreferenceValeurContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule.
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // The label is the C# name shared by both overloads, not the remote name.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Adds a Nullable&lt;int&gt; idMasque to the two-argument overload, which sends this call
        /// to the "ContexteMasque" remote operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // idMasque is tagged typeof(Nullable<int>), so a value-less mask still
                        // carries its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result type is identical to the other overload; only the remote name
                        // and the extra parameter differ.
                        var ret = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureDossier>>)(this.CallMethod(typeof(IEcritureService), "ChargerAggregatPreferenceValeurContexteMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // The label matches its BeforeCall and is shared with the other overload.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charge l'entite des préférences de valeur optimisee pour la consultation
        /// </summary>
        /// <param name="idConcept"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // The first of four ChargerSynthesePreferenceValeur overloads, all under one hook
            // label. Their remote names add nothing, "Masque", "Contexte" or "ContexteMasque" to
            // the base name, according to which optional arguments are present.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // This overload keeps the base remote name and sends only idConcept.
                        var ret = ((Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier>)(this.CallMethod(typeof(IEcritureService), "ChargerSynthesePreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charger_ chargs la synthese de la préférences de valeur
        /// </summary>
        /// <param name="idConcept"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(System.Guid idConcept, Nullable<int> idMasque)
        {
            // Adds idMasque after idConcept and maps to "ChargerSynthesePreferenceValeurMasque".
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Two parameters. The mask value is a Nullable<int>, and a value-less mask
                        // is still sent typed.
                        var ret = ((Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier>)(this.CallMethod(typeof(IEcritureService), "ChargerSynthesePreferenceValeurMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// This overload has no doc comment. It puts contexte before idConcept and maps to
        /// "ChargerSynthesePreferenceValeurContexte".
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result type is the same CO_PrefEcritureDossier as in the other three
                        // overloads.
                        var ret = ((Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier>)(this.CallMethod(typeof(IEcritureService), "ChargerSynthesePreferenceValeurContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charge la synthese de la préférences de valeurs pour une entree
        /// </summary>
        /// <param name="idConcept"></param>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, Nullable<int> idMasque)
        {
            // Takes all three arguments, contexte, idConcept and idMasque, and maps to
            // "ChargerSynthesePreferenceValeurContexteMasque".
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Three parameters in signature order. The reply is cast to the same type
                        // as in the other overloads.
                        var ret = ((Lanlavik.Data.BusinessResult<CO_PrefEcritureDossier>)(this.CallMethod(typeof(IEcritureService), "ChargerSynthesePreferenceValeurContexteMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Enregistre l'entite d'une préférence de valeur
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_PrefEcritureDossier entite)
        {
            // Takes the context, the concept id and the entity, and uses the base remote name
            // "EnregistrerPreferenceValeur". The reply has no payload.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(CO_PrefEcritureDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The entity goes last, after contexte and idConcept.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "EnregistrerPreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Enregistre l'entite d'une préférence de valeur
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, Nullable<int> idMasque, CO_PrefEcritureDossier entite)
        {
            // Adds idMasque in third place, before the entity, and maps to the
            // "EnregistrerPreferenceValeurMasque" remote operation.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The entity moves to fourth place here, so the array order differs from
                        // the three-argument overload.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(CO_PrefEcritureDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The remote name selects the masked variant; the hook label stays the
                        // same as for the other overload.
                        var ret = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEcritureService), "EnregistrerPreferenceValeurMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1,
                                        parameter2,
                                        parameter3,
                                        parameter4})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charge les éléments de la liste déroulante
        /// </summary>
        /// <returns></returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypeSaisieEcrituresPrefDossier>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // Takes a category id. Its payload uses TypeSaisieEcrituresPrefDossier, the type
            // argument of the IPreferenceComptaService the class declares, yet the call still goes
            // through typeof(IEcritureService).
            this.BeforeCall("ChargerListePreferenceCompta");
            int nbAttempt = 0;
            try
            {
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The list of PreferenceCompta items is returned as received, in the
                        // server's order.
                        var ret = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypeSaisieEcrituresPrefDossier>>>)(this.CallMethod(typeof(IEcritureService), "ChargerListePreferenceCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        parameter1})));
                        return ret;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, nbAttempt))
                        {
                            nbAttempt++;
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
                // The last AfterCall in the class, paired with the BeforeCall label of this
                // method.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
