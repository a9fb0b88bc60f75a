/*
 * Forwards each operation of IJournalService to a remote journal contract reached through
 * InnerInterface, wrapping every forwarded call in the same bracket and retry logic. Each public
 * method calls BeforeCall with its own name. It then calls the matching InnerInterface method with
 * its arguments unchanged, inside a loop, and returns the BusinessResult it gets back. When that
 * call throws, OnExceptionCall receives the exception and the zero-based attempt number; true
 * repeats the call, anything else rethrows. AfterCall with the same name runs once in a finally
 * block, and the class keeps no state of its own beyond what the base constructor receives.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// The generic argument of ServiceProxyBase fixes the type of InnerInterface, so every call
    /// below goes to IJournalServiceDynamic_ForWCF while callers see only IJournalService and
    /// IServiceBase. All methods are virtual, so a subclass can replace the bracket for a single
    /// operation without touching the others.
    /// </summary>
    public class JournalServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IJournalServiceDynamic_ForWCF>, IJournalService, IServiceBase
    {
        
        /// <summary>
        /// Does nothing beyond handing its four arguments to the base, so the endpoint name and
        /// configuration file are resolved there; nothing here checks them for null or empty.
        /// </summary>
        public JournalServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Asks the remote side whether the given ClasseEcriture is present for dossierId; the bool
        /// comes back wrapped in BusinessResult exactly as InnerInterface returns it, with no check
        /// or transformation here.
        /// </summary>
        public virtual BusinessResult<bool> ExisteClasseEcriJnl(System.Guid dossierId, ClasseEcriture classeEcriJnl)
        {
            // BeforeCall sits outside the try, so if it throws, neither the remote call nor
            // AfterCall happens; the label passed here must match the one given to AfterCall for
            // the pair to line up.
            this.BeforeCall("ExisteClasseEcriJnl");
            int i_retryExceptionHandler;
            BusinessResult<bool> result_BusinessResult;
            try
            {
                // The counter starts at 0 for the first attempt and rises by one each time the
                // loop continues, so OnExceptionCall sees 0 after the first failure, 1 after the
                // second, and so on.
                i_retryExceptionHandler = 0;
                // The condition is always true, so the loop has no exit of its own: it ends only
                // through the return after a successful call or the rethrow when OnExceptionCall
                // answers false, which leaves the number of retries entirely to OnExceptionCall.
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Arguments are passed unchanged on every attempt, so a retry repeats
                        // exactly the same request with the same objects.
                        result_BusinessResult = this.InnerInterface.ExisteClasseEcriJnl(dossierId, classeEcriJnl);
                        // Returning from inside the try still runs the outer finally, so AfterCall
                        // also follows a successful call.
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        // Trace: the first call throws, OnExceptionCall(e, 0) returns true,
                        // continue runs the increment, and the second call is made with the
                        // counter at 1; if that throws and OnExceptionCall(e, 1) returns false,
                        // the exception leaves the method.
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            // continue jumps to the for-iterator, so the counter is always
                            // incremented before the next attempt.
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the InnerInterface failure rather than a new
                        // exception raised here.
                        throw;
                    }
                }
            }
            finally
            {
                // Because the finally wraps the whole loop, AfterCall runs once per public call,
                // not once per attempt, whether a result was returned or an exception escaped.
                this.AfterCall("ExisteClasseEcriJnl");
            }
        }
        
        /// <summary>
        /// Loads the Journal list for a dossier and exercice; domaineId is nullable and a null is
        /// forwarded as is.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Journal>> ChargerListeJournal(Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            // Same bracket as ExisteClasseEcriJnl; each method uses its own label so BeforeCall
            // and AfterCall can tell operations apart.
            this.BeforeCall("ChargerListeJournal");
            int i_retryExceptionHandler;
            BusinessResult<System.Collections.Generic.List<Journal>> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // The returned list travels inside the BusinessResult; this adapter
                        // neither copies it nor checks it for null or emptiness.
                        result_BusinessResult = this.InnerInterface.ChargerListeJournal(domaineId, dossierId, exerciceId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeJournal");
            }
        }
        
        /// <summary>
        /// The same listeJournalId object is handed to InnerInterface on every attempt, and a null
        /// or empty list is not checked here.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<Journal>> ChargerListeJournalParId(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeJournalId)
        {
            this.BeforeCall("ChargerListeJournalParId");
            int i_retryExceptionHandler;
            BusinessResult<System.Collections.Generic.List<Journal>> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // No filtering happens locally; which identifiers match is decided
                        // entirely by the InnerInterface call.
                        result_BusinessResult = this.InnerInterface.ChargerListeJournalParId(dossierId, exerciceId, listeJournalId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeJournalParId");
            }
        }
        
        /// <summary>
        /// Takes only dossierId and a NiveauContenuJournal value, with no exerciceId, unlike the
        /// Journal loaders above; the enum value is forwarded without validation.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<JournalEtalon>> ChargerListeJournalEtalon(System.Guid dossierId, NiveauContenuJournal niveauContenuJournal)
        {
            this.BeforeCall("ChargerListeJournalEtalon");
            int i_retryExceptionHandler;
            BusinessResult<System.Collections.Generic.List<JournalEtalon>> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        result_BusinessResult = this.InnerInterface.ChargerListeJournalEtalon(dossierId, niveauContenuJournal);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeJournalEtalon");
            }
        }
        
        /// <summary>
        /// Looks up one JournalEtalon by dossierEtalonId, domaineEtalonId and codeJournal;
        /// domaineEtalonId is a plain int here, whereas CreerJournalDepuisEtalonParCode takes it as
        /// nullable.
        /// </summary>
        public virtual BusinessResult<JournalEtalon> ChargerJournalEtalonParCode(System.Guid dossierEtalonId, int domaineEtalonId, string codeJournal)
        {
            this.BeforeCall("ChargerJournalEtalonParCode");
            int i_retryExceptionHandler;
            BusinessResult<JournalEtalon> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // codeJournal is forwarded as given; no trimming, case change or null
                        // check happens in this adapter.
                        result_BusinessResult = this.InnerInterface.ChargerJournalEtalonParCode(dossierEtalonId, domaineEtalonId, codeJournal);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerJournalEtalonParCode");
            }
        }
        
        /// <summary>
        /// Unlike ChargerJournalEtalonParCode, the caller supplies only dossierId and codeJournal,
        /// with no explicit etalon dossier or domaine.
        /// </summary>
        public virtual BusinessResult<JournalEtalon> ChargerJournalEtalonDepuisLiensEtalonsDossierCourant(System.Guid dossierId, string codeJournal)
        {
            this.BeforeCall("ChargerJournalEtalonDepuisLiensEtalonsDossierCourant");
            int i_retryExceptionHandler;
            BusinessResult<JournalEtalon> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // A failure here goes through the same OnExceptionCall decision as every
                        // other operation; no method in this class has retry rules of its own.
                        result_BusinessResult = this.InnerInterface.ChargerJournalEtalonDepuisLiensEtalonsDossierCourant(dossierId, codeJournal);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerJournalEtalonDepuisLiensEtalonsDossierCourant");
            }
        }
        
        /// <summary>
        /// Requires an exerciceId, whereas ChargerTypeJournal accepts a nullable one for the same
        /// dossier and code pair.
        /// </summary>
        public virtual BusinessResult<Journal> ChargerJournalParCode(System.Guid dossierId, string codeJournal, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerJournalParCode");
            int i_retryExceptionHandler;
            BusinessResult<Journal> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Argument order is dossierId, codeJournal, exerciceId, matching the
                        // InnerInterface signature position by position.
                        result_BusinessResult = this.InnerInterface.ChargerJournalParCode(dossierId, codeJournal, exerciceId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerJournalParCode");
            }
        }
        
        /// <summary>
        /// Identifies the journal by Guid instead of code; dossierId and exerciceId keep the same
        /// outer positions as in ChargerJournalParCode, and since all three are Guid, swapping them
        /// at a call site would still compile.
        /// </summary>
        public virtual BusinessResult<Journal> ChargerJournalParId(System.Guid dossierId, System.Guid journalId, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerJournalParId");
            int i_retryExceptionHandler;
            BusinessResult<Journal> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        result_BusinessResult = this.InnerInterface.ChargerJournalParId(dossierId, journalId, exerciceId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerJournalParId");
            }
        }
        
        /// <summary>
        /// Sends additions, modifications and two deletion lists in one call and returns a
        /// non-generic BusinessResult, so the caller gets an outcome but no data; the three
        /// nullable Guids are forwarded as given, null included.
        /// </summary>
        public virtual BusinessResult EnregistrerJournal(System.Collections.Generic.List<Journal> journauxAjoutes, System.Collections.Generic.List<Journal> journauxModifies, System.Collections.Generic.List<System.Guid> journauxSupprimes, System.Collections.Generic.List<System.Guid> journauxSupprimesExoSuivant, Nullable<System.Guid> dossierIdASupprimer, Nullable<System.Guid> exerciceIdASupprimer, Nullable<System.Guid> exerciceSuivantId)
        {
            this.BeforeCall("EnregistrerJournal");
            int i_retryExceptionHandler;
            BusinessResult result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // A retry granted by OnExceptionCall resends all four lists and three
                        // identifiers together; nothing here records which earlier attempt, if
                        // any, reached the remote side.
                        result_BusinessResult = this.InnerInterface.EnregistrerJournal(journauxAjoutes, journauxModifies, journauxSupprimes, journauxSupprimesExoSuivant, dossierIdASupprimer, exerciceIdASupprimer, exerciceSuivantId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerJournal");
            }
        }
        
        /// <summary>
        /// tailleNumeroCompteDossier and estEntiteSuppresionEnCours go through unchanged; no range
        /// check is made on the size, so zero or negative values reach the remote side as given.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> CreerJournalDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceId, System.Guid journalEtalonId, System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours)
        {
            this.BeforeCall("CreerJournalDepuisEtalon");
            int i_retryExceptionHandler;
            BusinessResult<ResultatCreation> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Seven arguments are passed in declaration order; the two Guid
                        // identifiers of dossiers sit in first and fourth position and are not
                        // distinguished by type.
                        result_BusinessResult = this.InnerInterface.CreerJournalDepuisEtalon(dossierCibleId, exerciceId, journalEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier, estEntiteSuppresionEnCours);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerJournalDepuisEtalon");
            }
        }
        
        /// <summary>
        /// Counterpart of CreerJournalDepuisEtalon that names the source by codeJournal instead of
        /// journalEtalonId; the default etalon dossier and domaine are nullable and are forwarded
        /// as null when the caller has none.
        /// </summary>
        public virtual BusinessResult<ResultatCreation> CreerJournalDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceId, string codeJournal, Nullable<System.Guid> dossierEtalonParDefautId, Nullable<int> domaineEtalonParDefautId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours)
        {
            this.BeforeCall("CreerJournalDepuisEtalonParCode");
            int i_retryExceptionHandler;
            BusinessResult<ResultatCreation> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Returns the same ResultatCreation wrapper as CreerJournalDepuisEtalon,
                        // so callers can treat both creation paths alike.
                        result_BusinessResult = this.InnerInterface.CreerJournalDepuisEtalonParCode(dossierCibleId, exerciceId, codeJournal, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier, estEntiteSuppresionEnCours);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerJournalDepuisEtalonParCode");
            }
        }
        
        /// <summary>
        /// Returns a single ParametrageJournal for a dossier and exercice, wrapped in
        /// BusinessResult as received.
        /// </summary>
        public virtual BusinessResult<ParametrageJournal> ChargerParametrageJournal(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ChargerParametrageJournal");
            int i_retryExceptionHandler;
            BusinessResult<ParametrageJournal> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Only two Guids are sent, so a retry here repeats a small request with no
                        // collection arguments.
                        result_BusinessResult = this.InnerInterface.ChargerParametrageJournal(dossierId, exerciceId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerParametrageJournal");
            }
        }
        
        /// <summary>
        /// Takes dossierId, journal ids and dateCloture but no exerciceId, unlike
        /// ExisteJournauxAvecDateCloturePosterieure, which receives the same list and date plus an
        /// exerciceId.
        /// </summary>
        public virtual BusinessResult ArreterJournaux(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeJournalId, DateTime dateCloture)
        {
            this.BeforeCall("ArreterJournaux");
            int i_retryExceptionHandler;
            BusinessResult result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // dateCloture keeps its DateTime Kind and time of day as supplied; this
                        // adapter does not truncate it to a date.
                        result_BusinessResult = this.InnerInterface.ArreterJournaux(dossierId, listeJournalId, dateCloture);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ArreterJournaux");
            }
        }
        
        /// <summary>
        /// Returns a list of Guids rather than a bool, so the caller receives identifiers from the
        /// remote side, not just a yes or no.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ExisteJournauxAvecDateCloturePosterieure(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeJournalId, DateTime dateCloture)
        {
            this.BeforeCall("ExisteJournauxAvecDateCloturePosterieure");
            int i_retryExceptionHandler;
            BusinessResult<System.Collections.Generic.List<System.Guid>> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // The listeJournalId passed in and the Guid list returned are distinct
                        // objects as far as this adapter is concerned; it does not compare or
                        // merge them.
                        result_BusinessResult = this.InnerInterface.ExisteJournauxAvecDateCloturePosterieure(dossierId, exerciceId, listeJournalId, dateCloture);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteJournauxAvecDateCloturePosterieure");
            }
        }
        
        /// <summary>
        /// Takes an explicit listeJournalId, while AnnulerArreterJournaux below takes the same
        /// dossier, exercice and two dates without a list.
        /// </summary>
        public virtual BusinessResult AnnulerArreterListeJournaux(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeJournalId, DateTime dateDebutExerciceDecloture, DateTime dateFinExerciceDecloture)
        {
            this.BeforeCall("AnnulerArreterListeJournaux");
            int i_retryExceptionHandler;
            BusinessResult result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // The debut and fin dates go through in that order; as both are DateTime,
                        // swapping them at a call site would compile without warning.
                        result_BusinessResult = this.InnerInterface.AnnulerArreterListeJournaux(dossierId, exerciceId, listeJournalId, dateDebutExerciceDecloture, dateFinExerciceDecloture);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AnnulerArreterListeJournaux");
            }
        }
        
        /// <summary>
        /// Same dates and identifiers as AnnulerArreterListeJournaux minus the journal list,
        /// returning a non-generic BusinessResult.
        /// </summary>
        public virtual BusinessResult AnnulerArreterJournaux(System.Guid dossierId, System.Guid exerciceId, DateTime dateDebutExerciceDecloture, DateTime dateFinExerciceDecloture)
        {
            this.BeforeCall("AnnulerArreterJournaux");
            int i_retryExceptionHandler;
            BusinessResult result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Four arguments are passed in declaration order with no local check that
                        // the debut date precedes the fin date.
                        result_BusinessResult = this.InnerInterface.AnnulerArreterJournaux(dossierId, exerciceId, dateDebutExerciceDecloture, dateFinExerciceDecloture);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AnnulerArreterJournaux");
            }
        }
        
        /// <summary>
        /// Returns a non-generic BusinessResult, so the answer is carried by the result object
        /// itself rather than by a typed value.
        /// </summary>
        public virtual BusinessResult EstSupprimableJournal(System.Guid dossierId, System.Guid journalId)
        {
            this.BeforeCall("EstSupprimableJournal");
            int i_retryExceptionHandler;
            BusinessResult result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // Both arguments are Guids; passing journalId where dossierId is expected
                        // would compile, so the order must follow the signature.
                        result_BusinessResult = this.InnerInterface.EstSupprimableJournal(dossierId, journalId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstSupprimableJournal");
            }
        }
        
        /// <summary>
        /// The value inside the BusinessResult is a nullable TypeJournal, so a caller can receive a
        /// result whose value is null in addition to the result's own outcome.
        /// </summary>
        public virtual BusinessResult<Nullable<TypeJournal>> ChargerTypeJournal(System.Guid dossierId, string codeJournal, Nullable<System.Guid> exerciceId)
        {
            this.BeforeCall("ChargerTypeJournal");
            int i_retryExceptionHandler;
            BusinessResult<Nullable<TypeJournal>> result_BusinessResult;
            try
            {
                i_retryExceptionHandler = 0;
                for (; (true == true); i_retryExceptionHandler = (i_retryExceptionHandler + 1))
                {
                    try
                    {
                        // exerciceId may be null and is forwarded as null, unlike
                        // ChargerJournalParCode, which always sends a Guid.
                        result_BusinessResult = this.InnerInterface.ChargerTypeJournal(dossierId, codeJournal, exerciceId);
                        return result_BusinessResult;
                    }
                    catch (Exception e_Exception)
                    {
                        if ((this.OnExceptionCall(e_Exception, i_retryExceptionHandler) == true))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // As in every other method, AfterCall runs with the method label even when the
                // last attempt threw.
                this.AfterCall("ChargerTypeJournal");
            }
        }
    }
}
