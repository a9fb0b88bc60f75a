namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// Client proxy for IExerciceService. Every public method has the same shape: BeforeCall with
    /// the method name, a retry loop around the matching InnerInterface call, then AfterCall in a
    /// finally. The methods are virtual, so an override that does not call the base method also
    /// loses the hooks and the retries.
    /// </summary>
    public class ExerciceService_Adapter : StandardServiceStubBase< IExerciceService >, IExerciceServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charger liste exercice
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <returns>Exercice</returns>
        public virtual BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId)
        {
            // BeforeCall runs outside the try, so an exception from it skips AfterCall. Once
            // BeforeCall has returned, AfterCall runs exactly once, however many attempts follow.
            BeforeCall("ChargerListeExercice");
            try 
            {
                // The loop has no exit test. It ends only by returning the service result or by
                // rethrowing, so OnExceptionCall alone limits the number of attempts. iTries
                // counts the failures before the current one: the first failure is reported with 0
                // and the second with 1. After three failed attempts, the last call made is
                // OnExceptionCall(ex, 2).
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Only an exception leads to another attempt. A BusinessResult that
                        // carries a business error is returned at once and never retried.
                        return InnerInterface.ChargerListeExercice(dossierId);
                    }
                    catch (Exception ex)
                    {
                        // Every exception type reaches OnExceptionCall. If it returns true,
                        // another attempt starts with the same arguments. If it returns false, the
                        // bare throw rethrows ex with its original stack trace.
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                // This finally wraps the whole loop, so AfterCall fires once, after the successful
                // attempt or after the final rethrow. It never fires once per attempt.
                AfterCall("ChargerListeExercice");
            }
        }

        /// <summary>
        /// Charger liste exercice ouvert
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <returns>Exercice</returns>
        public virtual BusinessResult<List<Exercice>> ChargerListeExerciceOuvert(Guid dossierId)
        {
            // The method name appears as a literal in both hooks. Renaming the method leaves the
            // hooks reporting the old name until both strings are edited.
            BeforeCall("ChargerListeExerciceOuvert");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.ChargerListeExerciceOuvert(dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeExerciceOuvert");
            }
        }

        /// <summary>
        ///  Charger la liste des exercices dans le dossier fiscal de la base demande
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="domaineId">domaineId</param>
        /// <returns>liste des exercices</returns>
        public virtual BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId, int domaineId)
        {
            // This overload passes the same hook name as ChargerListeExercice(Guid), so BeforeCall
            // and AfterCall cannot tell the two overloads apart by name.
            BeforeCall("ChargerListeExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // domaineId is passed through unchanged, next to dossierId, in the order
                        // the interface expects.
                        return InnerInterface.ChargerListeExercice(dossierId, domaineId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeExercice");
            }
        }

        /// <summary>
        /// Charger exercice par code
        /// </summary>
        /// <param name="domaineId">Id du domaine de recherche</param>
        /// <param name="dossierId">dossierId</param>
        /// <param name="codeExercice">codeExercice</param>
        /// <returns>Exercice</returns>
        public virtual BusinessResult<Exercice> ChargerExerciceParCode(int domaineId, Guid dossierId, int codeExercice)
        {
            BeforeCall("ChargerExerciceParCode");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // domaineId and codeExercice are both int, so swapping them still
                        // compiles. The order here, with the domain first, differs from
                        // ChargerListeExercice(dossierId, domaineId).
                        return InnerInterface.ChargerExerciceParCode(domaineId, dossierId, codeExercice);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerExerciceParCode");
            }
        }

        /// <summary>
        /// Charger les intervalles de dates de chaque exercice ouvert de chaque dossier.
        /// </summary>
        /// <param name="listeDossierId">Les id des dossiers.</param>
        /// <returns>Retourne l'intervalle de chaque exercice ouvert de chaque dossier passé en paramètre.</returns>
        public virtual BusinessResult<Dictionary<Guid, IntervalleDate>> ChargerIntervalleDateExoOuvertParDossier(List<Guid> listeDossierId)
        {
            BeforeCall("ChargerIntervalleDateExoOuvertParDossier");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // The same list instance is sent on every attempt. A null or empty list is
                        // passed on without any check in this adapter.
                        return InnerInterface.ChargerIntervalleDateExoOuvertParDossier(listeDossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerIntervalleDateExoOuvertParDossier");
            }
        }

        /// <summary>
        /// Charger la consultation des exercices
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="donnerInfosNbMvtEcr">Indique si l'on souhaite donner les infos sur le nombre de mouvements ecritures</param>
        /// <param name="donnerInfosVisa">Indique si l'on souhaite donner les infos sur les visas dans les ecritures</param>
        /// <returns>Liste des exercices consultable</returns>
        public virtual BusinessResult<List<ConsultationExercice>> ChargerConsultationExercices(Guid dossierId, bool donnerInfosNbMvtEcr, bool donnerInfosVisa)
        {
            BeforeCall("ChargerConsultationExercices");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // The two bool flags are positional. Swapping donnerInfosNbMvtEcr and
                        // donnerInfosVisa compiles and silently requests the wrong details.
                        return InnerInterface.ChargerConsultationExercices(dossierId, donnerInfosNbMvtEcr, donnerInfosVisa);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerConsultationExercices");
            }
        }

        /// <summary>
        /// Méthode appelée en cas de clic sur le bouton Valider pour rechercher les exercices correspondants aux dates de la période.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodesbase"> Périodes de recherche en base</param>
        /// <returns>
        /// Retourne la liste des exercices correspondant aux périodes saisies.
        /// </returns>
        public virtual BusinessResult<List<Exercice>> DonnerExercicesCorrespondantAuxPeriodesBalanceBase(Guid dossierId, List<PeriodeBalanceBase> periodesbase)
        {
            BeforeCall("DonnerExercicesCorrespondantAuxPeriodesBalanceBase");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // periodesbase is passed on as given, with no null or empty check here.
                        // The same instance is sent again on a retry.
                        return InnerInterface.DonnerExercicesCorrespondantAuxPeriodesBalanceBase(dossierId, periodesbase);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExercicesCorrespondantAuxPeriodesBalanceBase");
            }
        }

        /// <summary>
        /// Donner exercices correspondant aux GUIDs des exercices
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exercicesId">Les ids des exercices</param>
        /// <returns>La list des exercices correspondant aux ids</returns>
        public virtual BusinessResult<List<Exercice>> DonnerExercicesCorrespondantAuxGuidsExercices(Guid dossierId, List<Guid> exercicesId)
        {
            BeforeCall("DonnerExercicesCorrespondantAuxGuidsExercices");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // exercicesId is passed unchanged. Duplicate or empty lists are left to
                        // the service.
                        return InnerInterface.DonnerExercicesCorrespondantAuxGuidsExercices(dossierId, exercicesId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExercicesCorrespondantAuxGuidsExercices");
            }
        }

        /// <summary>
        /// Donner exercice entre 2 dates
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="dateDebut">La date de debut</param>
        /// <param name="dateFin">La date de fin</param>
        /// <returns>La list des exercices entre les dates</returns>
        public virtual BusinessResult<List<Exercice>> DonnerExerciceEntre2Dates(Guid dossierId, DateTime dateDebut, DateTime dateFin)
        {
            BeforeCall("DonnerExerciceEntre2Dates");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Both dates are DateTime, so swapping them compiles. This adapter does
                        // not check that dateDebut is before dateFin.
                        return InnerInterface.DonnerExerciceEntre2Dates(dossierId, dateDebut, dateFin);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceEntre2Dates");
            }
        }

        /// <summary>
        /// Donner id exercice depuis date
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="dateExo">La date de l'exercice</param>
        /// <returns>Le id de l'exercice</returns>
        public virtual BusinessResult<Guid?> DonnerExerciceIdDepuisDate(Guid dossierId, DateTime dateExo)
        {
            BeforeCall("DonnerExerciceIdDepuisDate");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A null Guid? in the result is returned as is. This adapter does not turn
                        // a missing fiscal year into an exception.
                        return InnerInterface.DonnerExerciceIdDepuisDate(dossierId, dateExo);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceIdDepuisDate");
            }
        }

        /// <summary>
        /// Donner le dernier exercice ouvert
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <returns>Le dernier exercice ouvert</returns>
        public virtual BusinessResult<Exercice> DonnerDernierExerciceOuvert(Guid dossierId)
        {
            BeforeCall("DonnerDernierExerciceOuvert");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.DonnerDernierExerciceOuvert(dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerDernierExerciceOuvert");
            }
        }

        /// <summary>
        /// Donner le dernier exercice clos
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <returns>Le dernier exercice clos</returns>
        public virtual BusinessResult<Exercice> DonnerDernierExerciceClos(Guid dossierId)
        {
            BeforeCall("DonnerDernierExerciceClos");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.DonnerDernierExerciceClos(dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerDernierExerciceClos");
            }
        }

        /// <summary>
        /// Donner le premier exercice ouvert dans la liste des exercices
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <returns>Le premier exercice ouvert</returns>
        public virtual BusinessResult<Exercice> DonnerPremierExerciceOuvert(Guid dossierId)
        {
            BeforeCall("DonnerPremierExerciceOuvert");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.DonnerPremierExerciceOuvert(dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerPremierExerciceOuvert");
            }
        }

        /// <summary>
        /// Donner l'exercice par son id
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceId">L'id de l'exercice recherche</param>
        /// <returns>l'exercice</returns>
        public virtual BusinessResult<Exercice> DonnerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("DonnerExerciceParId");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // dossierId and exerciceId are both Guid, so swapping them still compiles.
                        // DonnerExerciceParIdExcept has the same signature, so calling one method
                        // in place of the other is not caught either.
                        return InnerInterface.DonnerExerciceParId(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceParId");
            }
        }

        /// <summary>
        /// Donner un exercice par son id sauf l'exercice transmis en parametre
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceId">L'id de l'exercice non desire</param>
        /// <returns>Un exercice</returns>
        public virtual BusinessResult<Exercice> DonnerExerciceParIdExcept(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("DonnerExerciceParIdExcept");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Same signature as DonnerExerciceParId. Only the called method decides
                        // whether exerciceId is the one looked up or the one left out.
                        return InnerInterface.DonnerExerciceParIdExcept(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceParIdExcept");
            }
        }

        /// <summary>
        /// Donner exercice par le code Alpha
        /// </summary>
        /// <returns>Les données de l'exercice</returns>
        public virtual BusinessResult<Exercice> DonnerExerciceParCode(Guid dossierId, int codeExercice)
        {
            BeforeCall("DonnerExerciceParCode");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Same signature as DonnerExerciceParCodeExcept, so calling the wrong
                        // method of the pair compiles without warning.
                        return InnerInterface.DonnerExerciceParCode(dossierId, codeExercice);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceParCode");
            }
        }

        /// <summary>
        /// Donner exercice par le code Interne
        /// </summary>
        /// <returns>Les données de l'exercice</returns>
        public virtual BusinessResult<Exercice> DonnerExerciceParCodeExcept(Guid dossierId, int codeExercice)
        {
            BeforeCall("DonnerExerciceParCodeExcept");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.DonnerExerciceParCodeExcept(dossierId, codeExercice);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceParCodeExcept");
            }
        }

        /// <summary>
        /// Charger exercice suivant actif
        /// </summary>
        /// <returns>Les données de l'exercice</returns>
        public virtual BusinessResult<Exercice> ChargerExerciceSuivantActif(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("ChargerExerciceSuivantActif");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Returns whatever result the service gives. Any missing next fiscal year
                        // shows up in the returned BusinessResult, not as an exception from this
                        // adapter.
                        return InnerInterface.ChargerExerciceSuivantActif(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerExerciceSuivantActif");
            }
        }

        /// <summary>
        /// Retourne la date de debut de l'exercice la plus proche depuis la date demandee.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="dateDemandee">La date demandee.</param>
        /// <returns>Retourne la date de debut de l'exercice.</returns>
        public virtual BusinessResult<DateTime?> ObtenirDateDebutLaPlusProcheDepuisDate(Guid dossierId, DateTime dateDemandee)
        {
            BeforeCall("ObtenirDateDebutLaPlusProcheDepuisDate");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A null date in the result passes through unchanged.
                        return InnerInterface.ObtenirDateDebutLaPlusProcheDepuisDate(dossierId, dateDemandee);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirDateDebutLaPlusProcheDepuisDate");
            }
        }

        /// <summary> 
        /// Retourne la date de fin de l'exercice la plus proche depuis la date demandee.
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="dateDemandee">La date demande.e</param>
        /// <returns>Retourne la date de fin de l'exercice.</returns>
        public virtual BusinessResult<DateTime?> ObtenirDateFinLaPlusProcheDepuisDate(Guid dossierId, DateTime dateDemandee)
        {
            BeforeCall("ObtenirDateFinLaPlusProcheDepuisDate");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A null end date is returned as is, as in
                        // ObtenirDateDebutLaPlusProcheDepuisDate.
                        return InnerInterface.ObtenirDateFinLaPlusProcheDepuisDate(dossierId, dateDemandee);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirDateFinLaPlusProcheDepuisDate");
            }
        }

        /// <summary>
        /// Cree un exercice
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceNId">L'id de l'exercice base defini en tant qu'exercice N</param>
        /// <param name="dateDebut">La date de debut de l'exercice a creer</param>
        /// <param name="dateFin">La date de fin de l'exercice a creer</param>
        /// <param name="codeAlpha">Le code alpha a affecter a l'exercice</param>
        /// <param name="reportValeurs">Le type de reports des valeurs que l'utilisateur souhaite</param>
        /// <returns>Les donnees de l'exercice</returns>
        public virtual BusinessResult<Exercice> CreerExercice(Guid dossierId, Guid? exerciceNId, DateTime dateDebut, DateTime dateFin, string codeAlpha, TypeReportValeur reportValeurs)
        {
            BeforeCall("CreerExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // The retry loop treats writes like reads. If this attempt throws and
                        // OnExceptionCall allows a retry, the same creation request with the same
                        // dates, code and report type is sent again. A null exerciceNId is passed
                        // through as null.
                        return InnerInterface.CreerExercice(dossierId, exerciceNId, dateDebut, dateFin, codeAlpha, reportValeurs);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerExercice");
            }
        }

        /// <summary>
        /// Cree un exercice anterieur
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceNId">L'id de l'exercice base defini en tant qu'exercice N</param>
        /// <param name="dateDebut">La date de debut de l'exercice a creer</param>
        /// <param name="dateFin">La date de fin de l'exercice a creer</param>
        /// <param name="codeAlpha">Le code alpha a affecter a l'exercice</param>
        /// <returns>Les donnees de l'exercice</returns>
        public virtual BusinessResult<Exercice> CreerExerciceAnterieur(Guid dossierId, Guid exerciceNId, DateTime dateDebut, DateTime dateFin, string codeAlpha)
        {
            BeforeCall("CreerExerciceAnterieur");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Unlike CreerExercice, exerciceNId is not nullable here, so a base fiscal
                        // year id is always sent. A retry repeats the creation request with the
                        // same arguments.
                        return InnerInterface.CreerExerciceAnterieur(dossierId, exerciceNId, dateDebut, dateFin, codeAlpha);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerExerciceAnterieur");
            }
        }

        /// <summary>
        /// CreerExercice anterieur archive
        /// </summary>
        public virtual BusinessResult<Exercice> CreerExerciceAnterieurClosArchive(Guid dossierId, DateTime dateDebut, DateTime dateFin, string codeAlpha, int codeInterne)
        {
            BeforeCall("CreerExerciceAnterieurClosArchive");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // codeInterne is an int that is passed through unchanged. A retry repeats
                        // the archived creation request.
                        return InnerInterface.CreerExerciceAnterieurClosArchive(dossierId, dateDebut, dateFin, codeAlpha, codeInterne);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerExerciceAnterieurClosArchive");
            }
        }

        /// <summary>
        /// Est possible creer exercice
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="dateDebut">La date de debut prevue de l'exercice</param>
        public virtual BusinessResult EstPossibleCreerExercice(Guid dossierId, DateTime dateDebut)
        {
            BeforeCall("EstPossibleCreerExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // The check and CreerExercice are separate remote calls, each with its own
                        // hooks and retries. This adapter holds nothing between them.
                        return InnerInterface.EstPossibleCreerExercice(dossierId, dateDebut);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstPossibleCreerExercice");
            }
        }

        /// <summary>
        /// Modifier exercice par defaut
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceId">L'id de l'exercice a affecter a exercice par defaut</param>
        public virtual BusinessResult ModifierExerciceParDefaut(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("ModifierExerciceParDefaut");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry sends the same default fiscal year change again.
                        return InnerInterface.ModifierExerciceParDefaut(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierExerciceParDefaut");
            }
        }

        /// <summary>
        /// Mettre à jour l'état de l'exercice logique 
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="etatExercice">Etat de l'ercice logique à mettre à jour</param>
        /// <returns>Indique si succès ou non</returns>
        public virtual BusinessResult MettreAJourEtatExercice(Guid dossierId, Guid exerciceId, EtatExercice etatExercice)
        {
            BeforeCall("MettreAJourEtatExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // MettreAJourEtatExerciceImmos and MettreAJourEtatExerciceStocks share
                        // this signature. Calling the wrong one of the three compiles and updates
                        // a different state.
                        return InnerInterface.MettreAJourEtatExercice(dossierId, exerciceId, etatExercice);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourEtatExercice");
            }
        }

        /// <summary>
        /// Mettre à jour l'etat de l'exercice Immo
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="exerciceId">L'id de l'exercice concerne</param>
        /// <param name="etatImmos">Etat de l'exerciceImmo a mettre à jour</param>
        /// <returns>Indique si success ou non</returns>
        public virtual BusinessResult MettreAJourEtatExerciceImmos(Guid dossierId, Guid exerciceId, EtatExercice etatImmos)
        {
            BeforeCall("MettreAJourEtatExerciceImmos");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Same argument types as MettreAJourEtatExercice. Only the method chosen
                        // says which state etatImmos is written to.
                        return InnerInterface.MettreAJourEtatExerciceImmos(dossierId, exerciceId, etatImmos);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourEtatExerciceImmos");
            }
        }

        /// <summary>
        /// Mettre à jour l'etat de l'exercice Stocks
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="exerciceId">L'id de l'exercice concerne</param>
        /// <param name="etatStocks">Etat de l'exerciceStocks a mettre à jour</param>
        /// <returns>Indique si success ou non</returns>
        public virtual BusinessResult MettreAJourEtatExerciceStocks(Guid dossierId, Guid exerciceId, EtatExercice etatStocks)
        {
            BeforeCall("MettreAJourEtatExerciceStocks");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Same argument types as the other two state updates. Only the method
                        // chosen says which state etatStocks is written to.
                        return InnerInterface.MettreAJourEtatExerciceStocks(dossierId, exerciceId, etatStocks);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourEtatExerciceStocks");
            }
        }

        /// <summary>
        /// Reporter les valeurs selon le type de report defini entre les exercices N et N+1
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceNId">L'id deEbase de l'exercice N</param>
        /// <param name="reportValeurs">Le type de report des valeurs</param>
        /// <returns>Verifie si succes ou non</returns>
        public virtual BusinessResult ReporterValeurN1(Guid dossierId, Guid exerciceNId, TypeReportValeur reportValeurs)
        {
            BeforeCall("ReporterValeurN1");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry asks the service to carry the values forward again from the same
                        // fiscal year N, with the same report type.
                        return InnerInterface.ReporterValeurN1(dossierId, exerciceNId, reportValeurs);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ReporterValeurN1");
            }
        }

        /// <summary>
        /// Reporter les valeurs des informations juridiques de l'exercice N vers l'exercice N+1
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceNId">L'id de l'exercice N</param>
        /// <param name="modeReport">Le mode de report des informations juridiques</param>
        /// <returns>Resultat de l'utilisation de la methode</returns>
        public virtual BusinessResult ReporterValeurInfosJuridiquesNVersNPlus1(Guid dossierId, Guid exerciceNId, ModeReportInfosJuridiques modeReport)
        {
            BeforeCall("ReporterValeurInfosJuridiquesNVersNPlus1");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry repeats the carry-forward of legal information with the same
                        // modeReport.
                        return InnerInterface.ReporterValeurInfosJuridiquesNVersNPlus1(dossierId, exerciceNId, modeReport);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ReporterValeurInfosJuridiquesNVersNPlus1");
            }
        }

        /// <summary>
        /// Méthode qui détermine si l'utilisateur a le droit de modifier les dates du dernier exercice (ouvert ou clos)
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceModifieId">Exercice à modifier</param>
        /// <returns>Retourne si oui ou non c'est possible de modifier les dates</returns>
        public virtual BusinessResult<TypeInterdictionModifDateExo> EstPossibleModifierDatesExercice(Guid dossierId, Guid exerciceModifieId)
        {
            BeforeCall("EstPossibleModifierDatesExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // The answer comes back as a TypeInterdictionModifDateExo inside the
                        // result, not as a bool.
                        return InnerInterface.EstPossibleModifierDatesExercice(dossierId, exerciceModifieId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstPossibleModifierDatesExercice");
            }
        }

        /// <summary>
        /// Determine si la modification de l'exercice est possible.
        /// </summary>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="exerciceModifieId">L'id de l'exercice a modifier.</param>
        /// <param name="nouvelleDateDebut">La nouvelle date de debut.</param>
        /// <param name="nouvelleDateFin">La nouvelle date de fin.</param>
        /// <param name="nouveauCodeAlpha">Le nouveau code alpha.</param>
        /// <returns>Retourne la réponse.</returns>
        public virtual BusinessResult<bool> EstPossibleModifierExercice(Guid dossierId, Guid exerciceModifieId, DateTime nouvelleDateDebut, DateTime nouvelleDateFin, string nouveauCodeAlpha)
        {
            BeforeCall("EstPossibleModifierExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Takes the same arguments as ModifierExercice. The check and the change
                        // are two separate calls, each retried on its own.
                        return InnerInterface.EstPossibleModifierExercice(dossierId, exerciceModifieId, nouvelleDateDebut, nouvelleDateFin, nouveauCodeAlpha);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstPossibleModifierExercice");
            }
        }

        /// <summary>
        /// Modifie l'exercice.
        /// </summary>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="exerciceModifieId">L'id de l'exercice a modifier.</param>
        /// <param name="nouvelleDateDebut">La nouvelle date de debut.</param>
        /// <param name="nouvelleDateFin">La nouvelle date de fin.</param>
        /// <param name="nouveauCodeAlpha">Le nouveau code alpha.</param>
        /// <returns>Retourne la réponse.</returns>
        public virtual BusinessResult ModifierExercice(Guid dossierId, Guid exerciceModifieId, DateTime nouvelleDateDebut, DateTime nouvelleDateFin, string nouveauCodeAlpha)
        {
            BeforeCall("ModifierExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry sends the same new dates and code alpha again. nouveauCodeAlpha
                        // is passed through even when null.
                        return InnerInterface.ModifierExercice(dossierId, exerciceModifieId, nouvelleDateDebut, nouvelleDateFin, nouveauCodeAlpha);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierExercice");
            }
        }

        /// <summary>
        /// Vérifie s’il est possible de supprimer un exercice.
        /// </summary>
        /// <param name="dossierId">L’id du dossier comptable courant. </param>
        /// <param name="exerciceSupprimeId">L’id de l’exercice comptable à supprimer.</param>
        public virtual BusinessResult EstPossibleSupprimerDernierExercice(Guid dossierId, Guid exerciceSupprimeId)
        {
            BeforeCall("EstPossibleSupprimerDernierExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Returns a non-generic BusinessResult. The caller reads the outcome from
                        // the result, because this adapter throws only when the remote call itself
                        // throws.
                        return InnerInterface.EstPossibleSupprimerDernierExercice(dossierId, exerciceSupprimeId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstPossibleSupprimerDernierExercice");
            }
        }

        /// <summary>
        /// Donner l'exercice precendant un exercice donne
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceId">L'id de l'exercice reference</param>
        /// <returns>Les donnees de l'exercice</returns>
        public virtual BusinessResult<Exercice> DonnerExercicePrecedent(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("DonnerExercicePrecedent");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // dossierId and exerciceId are both Guid. Swapping them compiles, as in
                        // DonnerExerciceSuivant.
                        return InnerInterface.DonnerExercicePrecedent(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExercicePrecedent");
            }
        }

        /// <summary>
        /// Donner l'exercice suivant un exercice donne
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceId">L'id de l'exercice reference</param>
        /// <returns>Les donnees de l'exercice</returns>
        public virtual BusinessResult<Exercice> DonnerExerciceSuivant(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("DonnerExerciceSuivant");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Same argument types as DonnerExercicePrecedent. Only the method chosen
                        // sets the direction.
                        return InnerInterface.DonnerExerciceSuivant(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerExerciceSuivant");
            }
        }

        /// <summary>
        /// Harmoniser la liste des exercices avec les exercices de la GI
        /// </summary>
        /// <param name="codeDossier">Le code dossier</param>
        /// <returns>Resultat de l'utilisation de la methode</returns>
        public virtual BusinessResult HarmoniserListeExercicesGI(string codeDossier)
        {
            BeforeCall("HarmoniserListeExercicesGI");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Takes a string codeDossier, not the Guid dossierId used by most methods
                        // here.
                        return InnerInterface.HarmoniserListeExercicesGI(codeDossier);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("HarmoniserListeExercicesGI");
            }
        }

        /// <summary>
        /// Est a nouveaux generes sur exercice
        /// </summary>
        /// <param name="dossierId">L'id du dossier concerne</param>
        /// <param name="exerciceId">L'id de l'exercice a verifier</param>
        /// <returns>Resultat de l'utilisation de la methode</returns>
        public virtual BusinessResult<bool> EstANouveauxGeneresSurExercice(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("EstANouveauxGeneresSurExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.EstANouveauxGeneresSurExercice(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstANouveauxGeneresSurExercice");
            }
        }

        /// <summary>
        /// Donner code exercice bascule gestion tiers.
        /// </summary>
        /// <param name="codeDossier">Le code dossier</param>
        /// <returns>Resultat de l'utilisation de la methode</returns>
        public virtual BusinessResult<int?> DonnerCodeExerciceBasculeGestionTiers(string codeDossier)
        {
            BeforeCall("DonnerCodeExerciceBasculeGestionTiers");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A null int? in the result is returned unchanged.
                        return InnerInterface.DonnerCodeExerciceBasculeGestionTiers(codeDossier);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerCodeExerciceBasculeGestionTiers");
            }
        }

        /// <summary>
        /// Ajouter rapport de traitement en base .
        /// </summary>
        /// <param name="rapportTraitement">rapport de traitement.</param>
        /// <returns>Resultat de l'utilisation de la methode</returns>
        public virtual BusinessResult AjouterRapportTraitement(TreatmentReport rapportTraitement)
        {
            BeforeCall("AjouterRapportTraitement");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // The same TreatmentReport instance is sent on each attempt. A retry asks
                        // the service to add the report again.
                        return InnerInterface.AjouterRapportTraitement(rapportTraitement);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("AjouterRapportTraitement");
            }
        }

        /// <summary>
        /// Charger l'exercice par défaut du dossier.
        /// </summary>
        /// <param name="dossierId">dossierId.</param>
        /// <returns>exercice par défaut du dossier.</returns>
        public virtual BusinessResult<Exercice> ChargerExerciceParDefaut(Guid dossierId)
        {
            BeforeCall("ChargerExerciceParDefaut");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.ChargerExerciceParDefaut(dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerExerciceParDefaut");
            }
        }

        /// <summary>
        /// Supprimer un exercice au niveau de la GI car les 2 sont lies.
        /// Utile notamment lors d'une suppression pour éviter les erreurs d'habilitation.
        /// </summary>
        /// <param name="dossier">Le dossier concerne</param>
        /// <param name="exerciceSupprime">L'exercice a supprimer</param>
        /// <returns>Le resultat</returns>
        public virtual BusinessResult SupprimerExerciceGI(Dossier dossier, Exercice exerciceSupprime)
        {
            BeforeCall("SupprimerExerciceGI");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // Whole Dossier and Exercice objects are sent instead of ids. A retry
                        // sends the same instances again.
                        return InnerInterface.SupprimerExerciceGI(dossier, exerciceSupprime);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerExerciceGI");
            }
        }

        /// <summary>
        /// Supprime les exercices clos dans un context de mise à jour collaboratif.
        /// </summary>
        /// <param name="dossierId">Le dossier concerné.</param>
        /// <param name="exerciceId">L'id de l'exercice clos.</param>
        /// <param name="rapportId">L'id du rapport décrivant suppression.</param>
        /// <param name="listeIdEcheanceAExclure">Liste des echeances a exclure de la suppression.</param>
        /// <param name="autonome">Indique si la méthode est appelée uniquement pour supprimer les exercices clos.</param>
        /// <returns>Le resultat du traitement</returns>
        public virtual BusinessResult SupprimerExerciceClos(Guid dossierId, Guid exerciceId, Guid rapportId, List<Guid> listeIdEcheanceAExclure, bool autonome)
        {
            BeforeCall("SupprimerExerciceClos");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry sends the same deletion request again, with the same report id
                        // and the same list instance of due dates to exclude. The autonome flag is
                        // passed through unchanged.
                        return InnerInterface.SupprimerExerciceClos(dossierId, exerciceId, rapportId, listeIdEcheanceAExclure, autonome);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerExerciceClos");
            }
        }

        /// <summary>
        /// Chargement de la consultation collaboratif des exercices
        /// </summary>
        /// <param name="dossierId">Le guid du dossier</param>
        /// <returns>Le business result contenant la liste des consultations exercices collaboratives</returns>
        public virtual BusinessResult<List<ConsultationExerciceCollaboratif>> ChargerConsultationExerciceCollaboratif(Guid dossierId)
        {
            BeforeCall("ChargerConsultationExerciceCollaboratif");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.ChargerConsultationExerciceCollaboratif(dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerConsultationExerciceCollaboratif");
            }
        }

        /// <summary>
        /// Le chargement d'un exercice par son id.
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="exerciceId">exerciceId</param>
        /// <returns>Business Result avec un Exercice</returns>
        public virtual BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("ChargerExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        return InnerInterface.ChargerExercice(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerExercice");
            }
        }

        /// <summary>
        /// Chargement de la liste des exercices supprimables en fonction du filtre passé en paramètre.
        /// </summary>
        /// <param name="filtre">Filtre de chargement</param>
        /// <returns>Retourne la liste des exercices</returns>
        public virtual BusinessResult<List<ExerciceSupprimableDossier>> ChargerListeExerciceSupprimable(FiltreExerciceSupprimable filtre)
        {
            BeforeCall("ChargerListeExerciceSupprimable");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // filtre is passed on as given. A null filter is not checked here.
                        return InnerInterface.ChargerListeExerciceSupprimable(filtre);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeExerciceSupprimable");
            }
        }

        /// <summary>
        /// Changer l'etat de l'exercice en supprime.
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="exerciceId">exerciceId</param>
        /// <param name="rapportId">rapportId.</param>
        /// <returns>Retourne un BusinessResult.</returns>
        public virtual BusinessResult ModifierEtatExerciceVersSupprime(Guid dossierId, Guid exerciceId, Guid rapportId)
        {
            BeforeCall("ModifierEtatExerciceVersSupprime");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry sends the same state change with the same rapportId.
                        return InnerInterface.ModifierEtatExerciceVersSupprime(dossierId, exerciceId, rapportId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierEtatExerciceVersSupprime");
            }
        }

        /// <summary>
        /// Mettre à jour les compteAutoCpta, les compteAutoPro et les NomDossierPartenaire suite à la création d'un exercice.
        /// </summary>
        /// <param name="dossierId">Le guid du dossier comptable.</param>
        /// <param name="exerciceId">Le guid de l'exercice créé.</param>
        /// <returns>Retourne un BusinessResult.</returns>
        public virtual BusinessResult MettreAJourDictionnaireApresCreationExercice(Guid dossierId, Guid exerciceId)
        {
            BeforeCall("MettreAJourDictionnaireApresCreationExercice");
            try 
            {
                for (int iTries = 0; ; ++iTries)
                {
                    try
                    {
                        // A retry asks for the same dictionary update after creation again.
                        return InnerInterface.MettreAJourDictionnaireApresCreationExercice(dossierId, exerciceId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, iTries))
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourDictionnaireApresCreationExercice");
            }
        }

    }
}
