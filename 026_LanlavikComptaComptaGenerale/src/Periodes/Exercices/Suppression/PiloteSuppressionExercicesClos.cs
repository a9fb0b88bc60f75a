using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Security;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Orchestre la suppression des exercices clos ainsi que la génération de leurs rapports.
    /// </summary>
    public class PiloteSuppressionExercicesClos
    {
        #region Champs & Constructeurs

        /// <summary>
        /// One instance covers a single run. The counter, end date and global state accumulate
        /// across every year processed.
        /// </summary>
        private readonly IFournisseurExerciceSuppressionExercicesClos _fournisseurExercice;
        private readonly IGestionnaireRapportExerciceSuppressionExercicesClos _gestionnaireRapportExercice;
        private readonly IGestionnaireRapportGlobalSuppressionExercicesClos _gestionnaireRapportGlobal;
        private readonly IAccesseurExerciceClos _accesseurExercice;
        private readonly JetonAnnulation _jetonAnnulation;

        private Guid _identifiantRapportGlobal;
        private TreatmentState _etatRapportGlobal;
        private int _nbExerciceSupprime;
        private DateTime? _dateFin;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteSuppressionExercicesClos"/>.
        /// </summary>
        /// <param name="fournisseurExercice">Composant de fourniture des exercices supprimables.</param>
        /// <param name="gestionnaireRapportGlobal">Composant de gestion du rapport global de suppression.</param>
        /// <param name="gestionnaireRapportExercice">Composant de gestion du rapport de suppression d'un exercice.</param>
        /// <param name="accesseurExercice">Composant d'accès aux exercices.</param>
        /// <param name="jetonAnnulation">Jeton d'annulation du service.</param>
        public PiloteSuppressionExercicesClos(IFournisseurExerciceSuppressionExercicesClos fournisseurExercice, IGestionnaireRapportGlobalSuppressionExercicesClos gestionnaireRapportGlobal, IGestionnaireRapportExerciceSuppressionExercicesClos gestionnaireRapportExercice, IAccesseurExerciceClos accesseurExercice, JetonAnnulation jetonAnnulation)
        {
            Requires.NotNull(fournisseurExercice, nameof(fournisseurExercice));
            Requires.NotNull(gestionnaireRapportGlobal, nameof(gestionnaireRapportGlobal));
            Requires.NotNull(gestionnaireRapportExercice, nameof(gestionnaireRapportExercice));
            Requires.NotNull(accesseurExercice, nameof(accesseurExercice));
            Requires.NotNull(jetonAnnulation, nameof(jetonAnnulation));

            _fournisseurExercice = fournisseurExercice;
            _gestionnaireRapportGlobal = gestionnaireRapportGlobal;
            _gestionnaireRapportExercice = gestionnaireRapportExercice;
            _accesseurExercice = accesseurExercice;
            _jetonAnnulation = jetonAnnulation;
            // The global state starts at Success. A per-year failure lowers it to Warning, and an
            // unhandled exception sets it to Error.
            _etatRapportGlobal = TreatmentState.Success;
            _nbExerciceSupprime = 0;
            _dateFin = null;
        }

        #endregion Champs & Constructeurs

        #region Méthodes

        /// <summary>
        /// Supprime les exercices clos et leurs enfants.
        /// </summary>
        /// <returns>Le résultat métier de l'opération.</returns>
        public BusinessResult Supprimer()
        {
            //TECHNIQUE

            // 0.1 - INITIALISATION DU RAPPORT

            //BUSINESS

            // 1 - INITIALISATION DU RAPPORT GLOBAL
            // 1.1 - OBTIENT LES EXERCICES SUPPRIMABLES
            // 1.1.1 - OBTIENT LES PARAMETRES METIER POUR CHERCHER LES EXERCICES
            // 1.1.2 - OBTIENT LES EXERCICES CLOS
            // 1.1.3 - COMPTE TOUS LES EXERCICES/ENFANTS
            // 1.1.4 - AFFECTE LE NOMBRE D'EXERCICES TOTAL DANS LE RAPPORT GLOBAL
            // 1.2 - POUR TOUS LES EXERCICES SUPPRIMABLES, SUPPRESSION DES EXERCICES ET GENERATION DES RAPPORTS

            BusinessResult businessResult = new BusinessResult();

            //TECHNIQUE

            // 0.1 - INITIALISATION DU RAPPORT
            BusinessResult<Guid> resultatIdentifiantRapportGlobal = _gestionnaireRapportGlobal.InitialiserRapport();

            businessResult.Merge(resultatIdentifiantRapportGlobal);
            // Without a non-empty global report identifier, nothing is purged and no report is
            // closed.
            if (resultatIdentifiantRapportGlobal.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatIdentifiantRapportGlobal.Value))
            {
                _identifiantRapportGlobal = resultatIdentifiantRapportGlobal.Value;

                int nbTotalExerciceDossier = 0;

                try
                {
                    //BUSINESS

                    // 1.1 - OBTIENT LES EXERCICES SUPPRIMABLES
                    // 1.1.1 - OBTIENT LES PARAMETRES METIER POUR CHERCHER LES EXERCICES
                    DateTime dateLimiteSuppression = ExerciceRules.ObtenirDateLimiteSuppressionExerciceClos(DateTime.Now.Date);

                    // 1.1.2 - OBTIENT LES EXERCICES CLOS
                    BusinessResult<List<ExerciceSupprimableDossier>> resultatExerciceSupprimable = _fournisseurExercice.FournirListeExerciceASupprimer(dateLimiteSuppression);

                    businessResult.Merge(resultatExerciceSupprimable);

                    if (resultatExerciceSupprimable.IsSuccess)
                    {
                        // 1.1.3 - COMPTE TOUS LES EXERCICES/ENFANTS
                        foreach (ExerciceSupprimableDossier exerciceSupprimableDossier in resultatExerciceSupprimable.Value)
                        {
                            nbTotalExerciceDossier += exerciceSupprimableDossier.ListeExerciceSupprimable.Count;
                        }
                        // 1.1.4 - AFFECTE LE NOMBRE D'EXERCICES TOTAL DANS LE RAPPORT GLOBAL
                        businessResult.Merge(_gestionnaireRapportGlobal.AlimenterRapportLigneCompteurTotal(nbTotalExerciceDossier));

                        // 1.2 - POUR TOUS LES EXERCICES SUPPRIMABLES, SUPPRESSION DES EXERCICES ET GENERATION DES RAPPORTS
                        if (businessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultatExerciceSupprimable.Value))
                        {
                            businessResult.Merge(SupprimerListeExercice(resultatExerciceSupprimable.Value));
                        }
                    }
                }
                catch (Exception exception)
                {
                    _etatRapportGlobal = TreatmentState.Error;
                    businessResult.Merge(_gestionnaireRapportGlobal.AlimenterRapport(exception.Message));
                }
                finally
                {
                    // Always closes the global report with the number of years deleted, the
                    // cancellation time (null unless the timeout fired) and the global state.
                    businessResult.Merge(_gestionnaireRapportGlobal.CloturerRapport(_nbExerciceSupprime, _dateFin, _etatRapportGlobal));
                }
            }

            return businessResult;
        }

        private BusinessResult SupprimerListeExercice(List<ExerciceSupprimableDossier> listeExercice)
        {
            //BUSINESS

            // 1.2.1 - POUR CHAQUES EXERCICES SUPPRIMABLES :
            // 1.2.1.1 - SUPPRESSION DE L'EXERCICE
            // 1.2.1.2 - CREATION DU RAPPORT DE L'EXERCICE
            // 1.2.1.3 - MISE A JOUR DU RAPPORT GLOBAL

            BusinessResult businessResult = new BusinessResult();

            if (!EnumerableHelper.IsNullOrEmpty(listeExercice))
            {
                // 1.2.0 - POUR CHAQUE DOSSIER
                foreach (ExerciceSupprimableDossier exerciceSupprimableDossier in listeExercice)
                {
                    // 1.2.1 - POUR CHAQUES EXERCICES SUPPRIMABLES :
                    foreach (ExerciceSupprimable exerciceSup in exerciceSupprimableDossier.ListeExerciceSupprimable)
                    {
                        // The token is checked before each year. On cancellation the current year
                        // is logged as Canceled and the whole run stops, including the remaining
                        // files. A year already started always finishes.
                        if (_jetonAnnulation.EstAnnulationDemandee())
                        {
                            _dateFin = DateTime.Now;

                            // 1.2.2 ANNULATION TRAITEMENT EN COURS
                            businessResult.Merge(_gestionnaireRapportGlobal
                                .AlimenterRapportLigneExercice(exerciceSupprimableDossier.CodeDossier,
                                    exerciceSup.DateDebut, exerciceSup.DateFin, TreatmentState.Canceled));
                            return businessResult;
                        }
                        else
                        {
                            // 1.2.1.1 - SUPPRESSION DE L'EXERCICE
                            // 1.2.1.2 - CREATION DU RAPPORT DE L'EXERCICE
                            // 1.2.1.3 - MISE A JOUR DU RAPPORT GLOBAL
                            businessResult.Merge(SupprimerExercice(
                                exerciceSupprimableDossier.IdDossier,
                                exerciceSupprimableDossier.CodeDossier,
                                exerciceSupprimableDossier.Denomination,
                                exerciceSup));
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Supprime un exercice et son enfant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <param name="libelleDossier">Le libellé du dossier.</param>
        /// <param name="exerciceSup">L'exercice à supprimé.</param>
        /// <returns>Le résultat métier de l'opération.</returns>
        private BusinessResult SupprimerExercice(Guid dossierId, string codeDossier, string libelleDossier, ExerciceSupprimable exerciceSup)
        {
            //TECHNIQUE

            // 1.2.1.2.1 - INITIALISATION DU RAPPORT D'EXERCICE
            // 1.2.1.2.2 - SUPPRESSION EXERCICE + ENFANTS + BILAN
            // 1.2.1.2.3 - CHARGEMENT DU RAPPORT EN MEMOIRE POUR Y ECRIRE LES RESULTATS

            //BUSINESS

            // 1.2.1.2.2.3 - ECRIT DANS LE FICHIER DE RAPPORT SUCCES DE LA SUPPRESSION

            BusinessResult businessResult = new BusinessResult();

            // Collects both business violations and exception messages, so every failure path
            // reaches a single error-reporting point in finally.
            StringBuilder sbMessageErreur = new StringBuilder();

            try
            {
                // 1.2.1.2.1 - INITIALISATION DU RAPPORT D'EXERCICE
                BusinessResult<Guid> resultatIdentifiantRapportExercice =
                    _gestionnaireRapportExercice.InitialiserRapport
                    (
                        codeDossier,
                        exerciceSup.DateDebut,
                        exerciceSup.DateFin,
                        _identifiantRapportGlobal
                    );

                businessResult.Merge(resultatIdentifiantRapportExercice);

                // If the year's report cannot be created, no deletion is attempted. The
                // initialisation error is still logged through finally.
                if (resultatIdentifiantRapportExercice.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatIdentifiantRapportExercice.Value))
                {
                    // 1.2.1.2.2 - SUPPRESSION EXERCICE + ENFANTS + BILAN
                    businessResult.Merge(_accesseurExercice.SupprimerExerciceClos(dossierId, exerciceSup.IdExercice, resultatIdentifiantRapportExercice.Value));

                    // 1.2.1.2.3 - CHARGEMENT DU RAPPORT EN MEMOIRE POUR Y ECRIRE LES RESULTATS
                    BusinessResult resultatChargementRapport = _gestionnaireRapportExercice.ChargerRapportTraitement(resultatIdentifiantRapportExercice.Value);
                    businessResult.Merge(resultatChargementRapport);

                    // The year counts as deleted only if the deletion, the reload and every
                    // earlier step succeeded.
                    if (resultatChargementRapport.IsSuccess && businessResult.IsSuccess && _gestionnaireRapportExercice.RapportTraitement != null)
                    {
                        // 1.2.1.2.2.3 - ECRIT DANS LE FICHIER DE RAPPORT SUCCES DE LA SUPPRESSION
                        _nbExerciceSupprime++;

                        businessResult.Merge(_gestionnaireRapportGlobal
                            .AlimenterRapportLigneExercice(codeDossier, exerciceSup.DateDebut,
                            exerciceSup.DateFin, TreatmentState.Success));

                        // 1.2.1.3 - ECRIT DANS LE RAPPORT DE SUPPRESSION
                        businessResult.Merge(_gestionnaireRapportExercice
                            .AlimenterRapport(exerciceSup, codeDossier, libelleDossier,
                                TreatmentState.Success, null));

                        businessResult.Merge(_gestionnaireRapportExercice.CloturerRapport(TreatmentState.Success));

                        // The year is marked as deleted last, after its reports are written and
                        // closed.
                        businessResult.Merge(_accesseurExercice.ModifierEtatExerciceVersSupprime(dossierId, exerciceSup.IdExercice, resultatIdentifiantRapportExercice.Value));
                    }
                }

                if (!businessResult.IsSuccess)
                {
                    sbMessageErreur.AppendLine(businessResult.GetAllViolationMessages());
                }
            }
            catch (Exception exception)
            {
                sbMessageErreur.AppendLine(exception.Message);
            }
            finally
            {
                if (sbMessageErreur.Length > 0)
                {
                    // 1.2.1.2.3.2 - ECRIT DANS LE FICHIER DE RAPPORT ERREUR DE LA SUPPRESSION
                    // 1.2.1.3 - ECRIT L'ETAT ERROR DANS LE RAPPORT GLOBAL
                    businessResult.Merge(EnregisterErreurSuppressionExercice(exerciceSup, codeDossier, libelleDossier, sbMessageErreur.ToString()));
                }
                // Always resets the per-year report manager so the next year does not reuse this
                // report.
                _gestionnaireRapportExercice.Reinitialiser();
            }

            return businessResult;
        }

        /// <summary>
        /// Loggues dans le rapport de suppression toutes les erreurs survenues.
        /// Met à jour le rapport global et/ou celui de l'exercice avec l'erreur adéquat.
        /// </summary>
        /// <param name="exerciceSup">Données de l'exercice clos à supprimer.</param>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <param name="libelleDossier">Le libellé du dossier.</param>
        /// <param name="messageErreur">Message d'erreur à loguer dans le rapport.</param>
        private BusinessResult EnregisterErreurSuppressionExercice(ExerciceSupprimable exerciceSup, string codeDossier, string libelleDossier, string messageErreur)
        {
            BusinessResult businessResult = new BusinessResult();

            // A single year's failure lowers the global state to Warning. It does not abort the
            // run.
            _etatRapportGlobal = TreatmentState.Warning;

            // 1.3.1 - ECRIT LE STATUT ERREUR DANS LE RAPPORT GLOBAL
            businessResult.Merge(_gestionnaireRapportGlobal
                .AlimenterRapportLigneExercice(codeDossier, exerciceSup.DateDebut,
                exerciceSup.DateFin, TreatmentState.Error));

            // 1.3.2 - ECRIT LE STATUT ERREUR DANS LE RAPPORT DE L'EXERCICE
            businessResult.Merge(_gestionnaireRapportExercice
                .AlimenterRapport(exerciceSup, codeDossier, libelleDossier,
                    TreatmentState.Error, messageErreur));

            // 1.3.2.5 - CLOTURE RAPPORT METIER
            businessResult.Merge(_gestionnaireRapportExercice.CloturerRapport(TreatmentState.Error));

            return businessResult;
        }
        #endregion Méthodes
    }
}
