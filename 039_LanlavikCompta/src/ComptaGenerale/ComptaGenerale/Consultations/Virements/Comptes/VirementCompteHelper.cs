/*
 * Gathers the origin account's movements into a transfer context before a transfer, working from a
 * balance consultation. InitialiserContexteVrmtDepuisBalance finds the exercise containing the
 * consultation end date and chooses a period: the context's situation period if one is set,
 * otherwise the exercise's out-of-situation period. It then empties the context's lists and calls
 * EvaluerMvtPeriode, which appends the loaded entries, their ids and their balance to the context.
 * When the consultation starts before that exercise, a second period, from an earlier open
 * exercise, is appended to the same context. If any lettered or pointed movement turned up,
 * DonnerEstVrmtMvtLettreOuPointeAutorise decides whether the transfer is allowed, and all errors
 * go into the one returned result.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Classe helper pour la form VirementMvtsCptForm
    /// </summary>
    public static class VirementCompteHelper
    {
        /// <summary>
        /// Evaluation des mouvements sur une période donnée
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <param name="contexte">Contexte virement sur comptes</param>
        /// <param name="periodeId">Période</param>
        /// <param name="possedeMvtLettreOuPointe">Existe t'il des mouvements pointés ou lettrés</param>
        /// <returns>Résultat indiquant si les mouvements extracomptables ont été modifiés</returns>
        private static BusinessResult<bool> EvaluerMvtPeriode(Guid dossierId, VirmtMvtSurCptContexte contexte, Guid periodeId, ref bool possedeMvtLettreOuPointe)
        {
            // The value is set from the service's out flag even when the call fails, so callers
            // should read it only after checking success.
            var brMvtsExtracomptableModifiees = new BusinessResult<bool>();
            // A null CompteOrigineId becomes Guid.Empty here, while EstExtraComptable.Value throws
            // if it is null.
            var brChargerListeEcritureLegere = ServiceProviderHelper<IVirementCompteService>.Instance.ChargerListeEcritureLegereParCpt(dossierId, periodeId, contexte.CompteOrigineId.GetValueOrDefault(), contexte.EstExtraComptable.Value, out bool mvtsExtracomptableModifiees);
            brMvtsExtracomptableModifiees.Merge(brChargerListeEcritureLegere);
            brMvtsExtracomptableModifiees.Value = mvtsExtracomptableModifiees;
            // On failure the context is left unchanged and only the errors are passed back.
            if (brChargerListeEcritureLegere.IsSuccess)
            {
                if (!EnumerableHelper.IsNullOrEmpty(brChargerListeEcritureLegere.Value))
                {
                    // The count and the list accumulate across calls on the same context: 3
                    // entries from one period and then 2 from another give NbMvtsCpt = 5.
                    contexte.NbMvtsCpt += brChargerListeEcritureLegere.Value.Count;
                    contexte.ListeEcritureLegerePourVrmt.AddRange(brChargerListeEcritureLegere.Value);
                    // Each call that finds entries overwrites this with its own flag.
                    contexte.EstClasseEcritureUnique = mvtsExtracomptableModifiees;

                    foreach (var item in brChargerListeEcritureLegere.Value)
                    {
                        // Entries are loaded for the origin account, so each one is stamped with
                        // it.
                        item.CompteId = contexte.CompteOrigineId;
                        // MouvementId.Value throws if an entry has no movement id.
                        contexte.ListeMouvementsId.Add(item.MouvementId.Value);
                        // The ref flag only ever goes from false to true here, and once it is true
                        // the check is skipped.
                        if (!possedeMvtLettreOuPointe)
                        {
                            if (item.EstMvtLettre || item.EstMvtPointe)
                            {
                                possedeMvtLettreOuPointe = true;
                            }
                        }

                        // Nulls count as 0, so debit 100 with no credit adds 100, and credit 40
                        // with no debit subtracts 40, giving a sum of 60.
                        contexte.SommeMontantAVirer += item.MontantDebitMvt.GetValueOrDefault() - item.MontantCreditMvt.GetValueOrDefault();
                    }
                }
                else if (contexte.ListeMouvementsId.Count == 0)
                {
                    // An empty list resets the count, the list and the sum, unless an earlier
                    // call on the same contexte gathered entries. ListeMouvementsId is not
                    // reset here.
                    contexte.NbMvtsCpt = 0;
                    contexte.ListeEcritureLegerePourVrmt = new List<Consultations.Virements.EcritureLegerePourVrmt>();
                    contexte.EstClasseEcritureUnique = true;
                    contexte.SommeMontantAVirer = 0;
                }
            }

            return brMvtsExtracomptableModifiees;
        }

        /// <summary>
        /// Donner si un virement de mouvements lettrés ou pointés est autorisé
        /// </summary>
        /// <param name="contexte">Contexte</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="dateDebutConsultation">Date de début de consultation</param>
        /// <param name="dateFinConsultation">Date de fin de consultation</param>
        /// <param name="brContexteVrmt">Resultat du chargement du contexte</param>
        /// <returns>Est ce que les virements de mouvements lettrés ou pointées sont autorisés</returns>
        private static bool DonnerEstVrmtMvtLettreOuPointeAutorise(VirmtMvtSurCptContexte contexte, Guid dossierId, DateTime dateDebutConsultation, DateTime dateFinConsultation, BusinessResult brContexteVrmt)
        {
            // These defaults are never compared when an exercise fails to load, because the method
            // then returns false.
            DateTime dateDebutExerciceO = default(DateTime);
            DateTime dateFinExerciceO = default(DateTime);
            var exerciceDataProvider = contexte.ObjectProvider.InstanceFor(ExerciceDataProvider.Description);
            // The end bound comes from the last open exercise and the start bound from the first,
            // so the consultation must cover every open exercise.
            var brExerciceO = exerciceDataProvider.ChargerDernierExerciceOuvert(dossierId);

            // Load errors go into the caller's result, not into a separate one.
            brContexteVrmt.Merge(brExerciceO);
            if (brExerciceO.IsSuccess && brExerciceO.Value != null)
            {
                dateFinExerciceO = brExerciceO.Value.DtFin;

                var brPremierExerciceO = exerciceDataProvider.ChargerPremierExerciceOuvert(dossierId);
                brContexteVrmt.Merge(brPremierExerciceO);
                if (brPremierExerciceO.IsSuccess && brPremierExerciceO.Value != null)
                {
                    dateDebutExerciceO = brPremierExerciceO.Value.DtDeb;
                    // DateTime.Equals also compares the time of day, so the match must be exact.
                    if (dateDebutConsultation.Equals(dateDebutExerciceO) && dateFinConsultation.Equals(dateFinExerciceO))
                    {
                        return true;
                    }

                    // The date error is added only when both exercises loaded; if either load
                    // fails, the method returns false without it.
                    brContexteVrmt.AddError(0, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.MsgDatesIncorrectesVrmtMvtLettre"));
                }
            }

            return false;
        }

        /// <summary>
        /// Mettre à jour le contexte des virements à partir de la balance
        /// </summary>
        /// <param name="contexte">Contexte virement</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="dateFinPeriodeP">Date fin de période</param>
        /// <param name="dateDebutConsultation">Date de début de consultation</param>
        /// <param name="dateFinConsultation">Date de fin de consultation</param>
        /// <returns>Résultats</returns>
        public static BusinessResult InitialiserContexteVrmtDepuisBalance(VirmtMvtSurCptContexte contexte, Guid dossierId, DateTime dateFinPeriodeP, DateTime dateDebutConsultation, DateTime dateFinConsultation)
        {
            var brContexteVrmt = new BusinessResult();
            var exerciceDataProvider = contexte.ObjectProvider.InstanceFor(ExerciceDataProvider.Description);
            var periodeDataProvider = contexte.ObjectProvider.InstanceFor(PeriodeDataProvider.Description);

            // The reference exercise is the one that contains the consultation end date.
            var brExerciceP = exerciceDataProvider.ChargerExerciceParDate(dossierId, dateFinConsultation);
            brContexteVrmt.Merge(brExerciceP);
            if (brExerciceP.IsSuccess && brExerciceP.Value != null)
            {
                var chargerPeriode = false;
                Guid pePeriodeId;
                // A situation period takes precedence. Otherwise the out-of-situation period of
                // contexte.ExerciceId is used, and .Value throws if that id is null.
                var estPeriodeSituation = !contexte.PeriodeSituationId.IsNullOrEmpty();
                if (estPeriodeSituation)
                {
                    pePeriodeId = contexte.PeriodeSituationId.GetValueOrDefault();
                }
                else
                {
                    var brPeHorsSituationP = periodeDataProvider.ChargerPeriodeExerciceHorsSituation(dossierId, contexte.ExerciceId.Value);
                    brContexteVrmt.Merge(brPeHorsSituationP);
                    if (brPeHorsSituationP.IsSuccess && brPeHorsSituationP.Value != null)
                    {
                        pePeriodeId = brPeHorsSituationP.Value.Id;
                    }
                    else
                    {
                        // If no period is found, an empty Guid is passed on to the service.
                        pePeriodeId = default(Guid);
                    }
                }

                // The lists are reset before any evaluation because EvaluerMvtPeriode only appends
                // to them. An empty ListeMouvementsId also lets an empty first load reset the
                // count and the sum.
                contexte.TypeCompteOrigine = TypeCompteOrigineVirMvts.MultiCompte;
                contexte.ListeMouvementsId = new List<Guid>();
                contexte.ListeEcritureLegerePourVrmt = new List<Consultations.Virements.EcritureLegerePourVrmt>();

                // chargerPeriode goes in false and comes back true if any lettered or pointed
                // movement was loaded.
                var brMvtsExtracomptable = EvaluerMvtPeriode(dossierId, contexte, pePeriodeId, ref chargerPeriode);
                brContexteVrmt.Merge(brMvtsExtracomptable);

                // This checks every result merged so far, including the exercise load, not just
                // the evaluation.
                if (brContexteVrmt.IsSuccess)
                {
                    contexte.EstClasseEcritureUnique = brMvtsExtracomptable.Value;
                }

                // Si la date de début est antérieure à la date de début de l'exercice (car possibilité de saisir des mouvements hors exercice), on recherche l'exercice ouvert correspondant à la date de début
                if (!estPeriodeSituation && dateDebutConsultation.IsLessThan(brExerciceP.Value.DtDeb))
                {
                    var brExerciceR = exerciceDataProvider.ChargerExerciceParDate(dossierId, dateDebutConsultation);
                    brContexteVrmt.Merge(brExerciceR);
                    // Only an exercise in the open state is used for the earlier part of the
                    // consultation.
                    if (brExerciceR.IsSuccess && brExerciceR.Value != null && brExerciceR.Value.EtatExerciceId == EtatExercice.Ouvert)
                    {
                        // Comparing short date strings ignores the time of day. If the earlier
                        // exercise ends on dateFinPeriodeP, the context is switched to that
                        // exercise.
                        if (brExerciceR.Value.DtFin.ToShortDateString().Equals(dateFinPeriodeP.ToShortDateString()))
                        {
                            contexte.ExerciceId = brExerciceR.Value.Id;
                        }

                        var brPeHorsSituationR = periodeDataProvider.ChargerPeriodeExerciceHorsSituation(dossierId, brExerciceR.Value.Id);
                        brContexteVrmt.Merge(brPeHorsSituationR);
                        if (brPeHorsSituationR.IsSuccess && brPeHorsSituationR.Value != null)
                        {
                            // This appends to the same context as the first call. Since
                            // ListeMouvementsId is no longer empty, an empty result here does not
                            // reset anything.
                            var brMvtsExtracomptableR = EvaluerMvtPeriode(dossierId, contexte, brPeHorsSituationR.Value.Id, ref chargerPeriode);
                            brContexteVrmt.Merge(brMvtsExtracomptableR);
                            // The flag stays true only if it was still true after this second
                            // call.
                            if (brMvtsExtracomptableR.IsSuccess && contexte.EstClasseEcritureUnique)
                            {
                                contexte.EstClasseEcritureUnique = brMvtsExtracomptableR.Value;
                            }
                        }
                    }
                }

                // Without lettered or pointed movements, EstVrmtMvtLettreAutorise keeps its
                // earlier value.
                if (chargerPeriode)
                {
                    contexte.EstVrmtMvtLettreAutorise = DonnerEstVrmtMvtLettreOuPointeAutorise(contexte, dossierId, dateDebutConsultation, dateFinConsultation, brContexteVrmt);
                }
            }

            // If no exercise contains the end date, the context is left untouched and the result
            // holds only that load's outcome.
            return brContexteVrmt;
        }
    }
}
