/*
 * Forwards each IJournalService operation to a remote call through the SingleChannelProxyBase
 * machinery. Every method brackets its work between BeforeCall and AfterCall with the same
 * operation name. Between them, a loop wraps each argument in a SingleChannelCallParameter
 * together with its declared type, invokes CallMethod with the interface type and the operation
 * name, and casts the returned object to the interface's result type. When an attempt throws,
 * OnExceptionCall receives the exception and the count of retries already made, and it decides
 * whether the loop runs again or the exception is rethrown. The proxy keeps no fields of its own,
 * so any state shared between calls lives in the base class built by the constructor.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;

    /// <summary>
    /// Implements IJournalService purely by delegation: no method inspects or validates its
    /// arguments, so null strings, null lists, empty lists or Guid.Empty values are handed to
    /// CallMethod as given. Every public method is virtual, so a subclass can override one
    /// operation and still inherit the retry loop and the BeforeCall/AfterCall bracketing of all
    /// the others.
    /// </summary>
    public class IJournalService_Proxy : SingleChannelProxyBase, IJournalService
    {
        /// <summary>
        /// Hands the caller, the service provider and the client context straight to
        /// SingleChannelProxyBase. The body is empty, so every collaborator that CallMethod,
        /// BeforeCall, AfterCall and OnExceptionCall rely on comes from the base class's handling
        /// of these three arguments.
        /// </summary>
        public IJournalService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends a dossier id and a ClasseEcriture value and returns the remote
        /// BusinessResult&lt;Boolean&gt; unchanged. Like every method here, it turns no failure
        /// into a result value: the caller gets either the remote result or the exception that
        /// OnExceptionCall declined to retry.
        /// </summary>
        public virtual BusinessResult<Boolean> ExisteClasseEcriJnl(Guid dossierId, ClasseEcriture classeEcriJnl)
        {
            // BeforeCall sits outside the try, so if it throws, the matching AfterCall in the
            // finally block never runs for this operation. Once control is inside the try,
            // AfterCall runs exactly once per invocation, however many attempts the loop makes.
            BeforeCall("ExisteClasseEcriJnl");
            try
            {
                // Counts the retries already granted. It is 0 during the first attempt and goes up
                // by one each time OnExceptionCall accepts a failure, so that decision can depend
                // on how many attempts have already failed.
                int try_loop_var = 0;
                // The loop has only two exits: a return after CallMethod succeeds, or an exception
                // leaving the catch block. For example, if OnExceptionCall returns true for counts
                // 0 and 1 and false for count 2, CallMethod runs three times and the third
                // exception propagates.
                while (true)
                {
                    try
                    {
                        // The parameters are built inside the inner try, so each retry rebuilds
                        // them from the same method arguments. Any exception thrown while building
                        // them goes through OnExceptionCall just like a failed remote call.
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(classeEcriJnl, typeof(ClasseEcriture));
                        // The interface type and the string name together select the remote
                        // operation, so the string must match the IJournalService member name
                        // exactly. If the returned object is of another type, the cast throws
                        // InvalidCastException inside the try, and that exception is also offered
                        // to OnExceptionCall for a retry.
                        return (BusinessResult<Boolean>)CallMethod(typeof(IJournalService), "ExisteClasseEcriJnl", parameter1, parameter2);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        // OnExceptionCall gets the caught exception and the current retry count.
                        // Returning true means go round the loop again; returning false means
                        // rethrow. If OnExceptionCall throws, that exception replaces the original
                        // one and still passes through the finally block.
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact, which throw exception_for_proxy would reset. The outer
                            // finally still runs AfterCall before the exception reaches the
                            // caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Uses the same literal as BeforeCall. If one string changes and the other does
                // not, the two calls name different operations for the same invocation.
                AfterCall("ExisteClasseEcriJnl");
            }
        }

        /// <summary>
        /// Loads the list of Journal objects for a dossier and an exercice. Here the domain id is
        /// nullable, while ChargerJournalEtalonParCode requires an Int32.
        /// </summary>
        public virtual BusinessResult<List<Journal>> ChargerListeJournal(Int32? domaineId, Guid dossierId, Guid exerciceId)
        {
            BeforeCall("ChargerListeJournal");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        // The declared type typeof(Int32?) is passed explicitly because a null
                        // domaineId boxes to a null reference, which has no runtime type. The
                        // explicit type keeps the parameter's declared type even in that case.
                        var parameter1 = new SingleChannelCallParameter(domaineId, typeof(Int32?));
                        var parameter2 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        // The three parameters go to CallMethod in the same order as the method
                        // signature: domain, dossier, exercice. Reordering them here without
                        // changing the interface would send the values in a different order.
                        return (BusinessResult<List<Journal>>)CallMethod(typeof(IJournalService), "ChargerListeJournal", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerListeJournal");
            }
        }

        /// <summary>
        /// Loads Journal objects for an explicit list of ids within a dossier and an exercice. The
        /// method does not copy listeJournalId: the same list instance is wrapped on every attempt,
        /// so a change made to it by another thread between retries would show up in the next
        /// attempt.
        /// </summary>
        public virtual BusinessResult<List<Journal>> ChargerListeJournalParId(Guid dossierId, Guid exerciceId, List<Guid> listeJournalId)
        {
            BeforeCall("ChargerListeJournalParId");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        // The declared type is the closed generic List<Guid>, so a null list still
                        // carries its full element type.
                        var parameter3 = new SingleChannelCallParameter(listeJournalId, typeof(List<Guid>));
                        return (BusinessResult<List<Journal>>)CallMethod(typeof(IJournalService), "ChargerListeJournalParId", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            // A retry resends the same dossier, exercice and id list; nothing here
                            // narrows the list to ids that did not come back earlier.
                            ++try_loop_var;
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
                AfterCall("ChargerListeJournalParId");
            }
        }

        /// <summary>
        /// Loads JournalEtalon objects for a dossier at the level given by the NiveauContenuJournal
        /// enum. The enum value is boxed with its enum type declared, so an undefined numeric value
        /// of that enum is passed along unchecked.
        /// </summary>
        public virtual BusinessResult<List<JournalEtalon>> ChargerListeJournalEtalon(Guid dossierId, Enumerations.NiveauContenuJournal niveauContenuJournal)
        {
            BeforeCall("ChargerListeJournalEtalon");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(niveauContenuJournal, typeof(Enumerations.NiveauContenuJournal));
                        return (BusinessResult<List<JournalEtalon>>)CallMethod(typeof(IJournalService), "ChargerListeJournalEtalon", parameter1, parameter2);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerListeJournalEtalon");
            }
        }

        /// <summary>
        /// Looks up one JournalEtalon by template dossier, template domain and journal code. The
        /// domain is a plain Int32 here, so the caller must supply a concrete value where
        /// ChargerListeJournal would accept null.
        /// </summary>
        public virtual BusinessResult<JournalEtalon> ChargerJournalEtalonParCode(Guid dossierEtalonId, Int32 domaineEtalonId, String codeJournal)
        {
            BeforeCall("ChargerJournalEtalonParCode");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(domaineEtalonId, typeof(Int32));
                        // A null codeJournal is still sent, typed as String, because the declared
                        // type does not depend on the value.
                        var parameter3 = new SingleChannelCallParameter(codeJournal, typeof(String));
                        return (BusinessResult<JournalEtalon>)CallMethod(typeof(IJournalService), "ChargerJournalEtalonParCode", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerJournalEtalonParCode");
            }
        }

        /// <summary>
        /// Takes only the current dossier and a journal code, with no template dossier or domain.
        /// It returns the same BusinessResult&lt;JournalEtalon&gt; shape as
        /// ChargerJournalEtalonParCode, so callers can handle both results the same way.
        /// </summary>
        public virtual BusinessResult<JournalEtalon> ChargerJournalEtalonDepuisLiensEtalonsDossierCourant(Guid dossierId, String codeJournal)
        {
            BeforeCall("ChargerJournalEtalonDepuisLiensEtalonsDossierCourant");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(codeJournal, typeof(String));
                        return (BusinessResult<JournalEtalon>)CallMethod(typeof(IJournalService), "ChargerJournalEtalonDepuisLiensEtalonsDossierCourant", parameter1, parameter2);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerJournalEtalonDepuisLiensEtalonsDossierCourant");
            }
        }

        /// <summary>
        /// Loads a single Journal by code. The parameter order here is dossier, code, exercice,
        /// unlike ChargerJournalParId below, so the numbering of parameter1 to parameter3 follows
        /// each signature, not a shared layout.
        /// </summary>
        public virtual BusinessResult<Journal> ChargerJournalParCode(Guid dossierId, String codeJournal, Guid exerciceId)
        {
            BeforeCall("ChargerJournalParCode");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(codeJournal, typeof(String));
                        var parameter3 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        return (BusinessResult<Journal>)CallMethod(typeof(IJournalService), "ChargerJournalParCode", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerJournalParCode");
            }
        }

        /// <summary>
        /// Loads a single Journal by its Guid within a dossier and an exercice. All three ids are
        /// non-nullable Guids, so Guid.Empty is the only empty value a caller can pass.
        /// </summary>
        public virtual BusinessResult<Journal> ChargerJournalParId(Guid dossierId, Guid journalId, Guid exerciceId)
        {
            BeforeCall("ChargerJournalParId");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(journalId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        return (BusinessResult<Journal>)CallMethod(typeof(IJournalService), "ChargerJournalParId", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerJournalParId");
            }
        }

        /// <summary>
        /// Sends additions, modifications and two kinds of deletions, plus three optional ids, in
        /// one remote call. The result is the non-generic BusinessResult, so success or failure is
        /// reported without a payload.
        /// </summary>
        public virtual BusinessResult EnregistrerJournal(List<Journal> journauxAjoutes, List<Journal> journauxModifies, List<Guid> journauxSupprimes, List<Guid> journauxSupprimesExoSuivant, Guid? dossierIdASupprimer, Guid? exerciceIdASupprimer, Guid? exerciceSuivantId)
        {
            BeforeCall("EnregistrerJournal");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        // Both journal lists are wrapped as List<Journal> instances supplied by
                        // the caller. Passing null or an empty list for any of the four lists is
                        // forwarded as is.
                        var parameter1 = new SingleChannelCallParameter(journauxAjoutes, typeof(List<Journal>));
                        var parameter2 = new SingleChannelCallParameter(journauxModifies, typeof(List<Journal>));
                        var parameter3 = new SingleChannelCallParameter(journauxSupprimes, typeof(List<Guid>));
                        var parameter4 = new SingleChannelCallParameter(journauxSupprimesExoSuivant, typeof(List<Guid>));
                        // The three optional ids use typeof(Guid?), so a null value stays
                        // distinguishable from Guid.Empty in the declared type.
                        var parameter5 = new SingleChannelCallParameter(dossierIdASupprimer, typeof(Guid?));
                        var parameter6 = new SingleChannelCallParameter(exerciceIdASupprimer, typeof(Guid?));
                        var parameter7 = new SingleChannelCallParameter(exerciceSuivantId, typeof(Guid?));
                        return (BusinessResult)CallMethod(typeof(IJournalService), "EnregistrerJournal", parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        // Returning true here resends all seven arguments, including every added,
                        // modified and deleted journal, as a new call.
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("EnregistrerJournal");
            }
        }

        /// <summary>
        /// Creates a journal in dossierCibleId from the template identified by journalEtalonId,
        /// dossierEtalonId and domaineEtalonId. The account-number length and the
        /// deletion-in-progress flag are forwarded as plain values, and a ResultatCreation comes
        /// back in the generic result.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> CreerJournalDepuisEtalon(Guid dossierCibleId, Guid exerciceId, Guid journalEtalonId, Guid dossierEtalonId, Int32 domaineEtalonId, Int32 tailleNumeroCompteDossier, Boolean estEntiteSuppresionEnCours)
        {
            BeforeCall("CreerJournalDepuisEtalon");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierCibleId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(journalEtalonId, typeof(Guid));
                        var parameter4 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid));
                        var parameter5 = new SingleChannelCallParameter(domaineEtalonId, typeof(Int32));
                        // tailleNumeroCompteDossier is sent without a range check, so zero or a
                        // negative value reaches the remote side unchanged.
                        var parameter6 = new SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(Int32));
                        var parameter7 = new SingleChannelCallParameter(estEntiteSuppresionEnCours, typeof(Boolean));
                        return (BusinessResult<ResultatCreation>)CallMethod(typeof(IJournalService), "CreerJournalDepuisEtalon", parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("CreerJournalDepuisEtalon");
            }
        }

        /// <summary>
        /// Works like CreerJournalDepuisEtalon but takes a journal code instead of a template
        /// journal id. The template dossier and domain are nullable here, while the id-based method
        /// requires them.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> CreerJournalDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, String codeJournal, Guid? dossierEtalonParDefautId, Int32? domaineEtalonParDefautId, Int32 tailleNumeroCompteDossier, Boolean estEntiteSuppresionEnCours)
        {
            BeforeCall("CreerJournalDepuisEtalonParCode");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierCibleId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(codeJournal, typeof(String));
                        // typeof(Guid?) and typeof(Int32?) keep the declared nullable types for
                        // the two default template ids when the caller passes null.
                        var parameter4 = new SingleChannelCallParameter(dossierEtalonParDefautId, typeof(Guid?));
                        var parameter5 = new SingleChannelCallParameter(domaineEtalonParDefautId, typeof(Int32?));
                        var parameter6 = new SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(Int32));
                        var parameter7 = new SingleChannelCallParameter(estEntiteSuppresionEnCours, typeof(Boolean));
                        return (BusinessResult<ResultatCreation>)CallMethod(typeof(IJournalService), "CreerJournalDepuisEtalonParCode", parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("CreerJournalDepuisEtalonParCode");
            }
        }

        /// <summary>
        /// Loads a ParametrageJournal for a dossier and an exercice using the same two-Guid pattern
        /// as ExisteClasseEcriJnl. The generic cast ties the result to ParametrageJournal.
        /// </summary>
        public virtual BusinessResult<ParametrageJournal> ChargerParametrageJournal(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("ChargerParametrageJournal");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        return (BusinessResult<ParametrageJournal>)CallMethod(typeof(IJournalService), "ChargerParametrageJournal", parameter1, parameter2);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ChargerParametrageJournal");
            }
        }

        /// <summary>
        /// Sends a dossier, a list of journal ids and a closing date, and returns a plain
        /// BusinessResult. No exercice id is passed, unlike the cancellation methods further down.
        /// </summary>
        public virtual BusinessResult ArreterJournaux(Guid dossierId, List<Guid> listeJournalId, DateTime dateCloture)
        {
            BeforeCall("ArreterJournaux");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(listeJournalId, typeof(List<Guid>));
                        // The DateTime is passed by value with its Kind exactly as the caller set
                        // it; no time-zone or date-only conversion happens in the proxy.
                        var parameter3 = new SingleChannelCallParameter(dateCloture, typeof(DateTime));
                        return (BusinessResult)CallMethod(typeof(IJournalService), "ArreterJournaux", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ArreterJournaux");
            }
        }

        /// <summary>
        /// Sends the journal ids and a closing date, and receives a list of Guids in the generic
        /// result. The list comes from the remote side; this method neither filters nor compares
        /// dates itself.
        /// </summary>
        public virtual BusinessResult<List<Guid>> ExisteJournauxAvecDateCloturePosterieure(Guid dossierId, Guid exerciceId, List<Guid> listeJournalId, DateTime dateCloture)
        {
            BeforeCall("ExisteJournauxAvecDateCloturePosterieure");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(listeJournalId, typeof(List<Guid>));
                        var parameter4 = new SingleChannelCallParameter(dateCloture, typeof(DateTime));
                        return (BusinessResult<List<Guid>>)CallMethod(typeof(IJournalService), "ExisteJournauxAvecDateCloturePosterieure", parameter1, parameter2, parameter3, parameter4);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("ExisteJournauxAvecDateCloturePosterieure");
            }
        }

        /// <summary>
        /// Takes an explicit journal id list plus the start and end dates of an exercice.
        /// AnnulerArreterJournaux is the same operation shape without the id list.
        /// </summary>
        public virtual BusinessResult AnnulerArreterListeJournaux(Guid dossierId, Guid exerciceId, List<Guid> listeJournalId, DateTime dateDebutExerciceDecloture, DateTime dateFinExerciceDecloture)
        {
            BeforeCall("AnnulerArreterListeJournaux");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(listeJournalId, typeof(List<Guid>));
                        // The two dates are wrapped as separate parameters. Their order, with the
                        // start date as parameter4 and the end date as parameter5, must match the
                        // interface signature.
                        var parameter4 = new SingleChannelCallParameter(dateDebutExerciceDecloture, typeof(DateTime));
                        var parameter5 = new SingleChannelCallParameter(dateFinExerciceDecloture, typeof(DateTime));
                        return (BusinessResult)CallMethod(typeof(IJournalService), "AnnulerArreterListeJournaux", parameter1, parameter2, parameter3, parameter4, parameter5);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("AnnulerArreterListeJournaux");
            }
        }

        /// <summary>
        /// Same parameters as AnnulerArreterListeJournaux minus the id list, sent under its own
        /// operation name.
        /// </summary>
        public virtual BusinessResult AnnulerArreterJournaux(Guid dossierId, Guid exerciceId, DateTime dateDebutExerciceDecloture, DateTime dateFinExerciceDecloture)
        {
            BeforeCall("AnnulerArreterJournaux");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(exerciceId, typeof(Guid));
                        var parameter3 = new SingleChannelCallParameter(dateDebutExerciceDecloture, typeof(DateTime));
                        var parameter4 = new SingleChannelCallParameter(dateFinExerciceDecloture, typeof(DateTime));
                        return (BusinessResult)CallMethod(typeof(IJournalService), "AnnulerArreterJournaux", parameter1, parameter2, parameter3, parameter4);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("AnnulerArreterJournaux");
            }
        }

        /// <summary>
        /// Returns a non-generic BusinessResult, so the answer for this dossier and journal is
        /// carried by the result object itself rather than by a typed value.
        /// </summary>
        public virtual BusinessResult EstSupprimableJournal(Guid dossierId, Guid journalId)
        {
            BeforeCall("EstSupprimableJournal");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(journalId, typeof(Guid));
                        return (BusinessResult)CallMethod(typeof(IJournalService), "EstSupprimableJournal", parameter1, parameter2);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                AfterCall("EstSupprimableJournal");
            }
        }

        /// <summary>
        /// Loads a journal's type by code. Both the exercice id argument and the result are
        /// nullable: the parameter is declared as Guid?, and the result type is
        /// BusinessResult&lt;Enumerations.TypeJournal?&gt;.
        /// </summary>
        public virtual BusinessResult<Enumerations.TypeJournal?> ChargerTypeJournal(Guid dossierId, String codeJournal, Guid? exerciceId)
        {
            BeforeCall("ChargerTypeJournal");
            try
            {
                int try_loop_var = 0;
                while (true)
                {
                    try
                    {
                        var parameter1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        var parameter2 = new SingleChannelCallParameter(codeJournal, typeof(String));
                        var parameter3 = new SingleChannelCallParameter(exerciceId, typeof(Guid?));
                        // The cast targets a result whose value type is a nullable enum, so a
                        // result that holds no TypeJournal still fits this type.
                        return (BusinessResult<Enumerations.TypeJournal?>)CallMethod(typeof(IJournalService), "ChargerTypeJournal", parameter1, parameter2, parameter3);

                    }
                    catch (Exception exception_for_proxy)
                    {
                        if (OnExceptionCall(exception_for_proxy, try_loop_var))
                        {
                            ++try_loop_var;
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
                // As in every method, this finally block runs after a successful return and after
                // a rethrow, but not when BeforeCall itself threw.
                AfterCall("ChargerTypeJournal");
            }
        }
    }

}
