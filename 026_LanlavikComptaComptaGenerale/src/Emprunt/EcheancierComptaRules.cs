using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Echeancier;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Classe des rčgles métiers de comptabilité générale pour la gestion d'un écahenacier d'emprunt
    /// </summary>
    public static class EcheancierComptaRules
    {
        #region Méthodes aux rčgles de calculs

        /// <summary>
        /// Décore l'échéance comptable renvoyée par le moteur comptrable
        /// </summary>
        /// <param name="echeance">L'échéance comptable</param>
        /// <returns>L'échéance de remboursement d'emprunt</returns>
        private static EcheanceEmprunt DecorerEcheance(EcheanceEmpruntComptable echeance)
        {
            // Wraps an entry returned by the engine in a new entry. Every wrapped entry starts as
            // Prevu, whatever its state was before.
            EcheanceEmprunt echeancePourretour = new EcheanceEmprunt();
            echeancePourretour.EcheanceComptable = echeance;
            echeancePourretour.ComplementsEcheances = new ComplementsEcheanceEmprunt();
            // The due date is copied from DateOrigine only when one is set. Otherwise DateEcheance
            // keeps its default from ComplementsEcheanceEmprunt.
            if (echeance.DateOrigine != null)
            {
                echeancePourretour.ComplementsEcheances.DateEcheance = (DateTime)echeance.DateOrigine;
            }
            echeancePourretour.ComplementsEcheances.Statut = EnumStatutEcheanceEmprunt.Prevu;
            return echeancePourretour;
        }

        /// <summary>
        /// Ajoute un liste d'échéances calculées à l'échéancier
        /// </summary>
        /// <param name="nouvellesEcheances">la liste des nouvelles échéances</param>
        /// <param name="echeancier">L'échéancier</param>
        private static void AjouterEcheances(List<EcheanceEmprunt> nouvellesEcheances, List<EcheanceEmprunt> echeancier)
        {
            foreach (EcheanceEmprunt echeance in nouvellesEcheances)
            {
                echeancier.Add(echeance);
            }
        }

        /// <summary>
        /// Supprime les échéances comptables de l'échéancier ŕ partir de la date de recalcul et du numéro d'ordre.
        /// </summary>
        /// <param name="echeancier">L'échéancier.</param>
        /// <param name="dateRecalcul"> Date du calcul.</param>
        /// <param name="numeroOrdre">le numéro d'ordre.</param>
        /// <returns> la liste des echéances conservées.</returns>
        private static List<EcheanceEmprunt> SupprimerEcheances(List<EcheanceEmprunt> echeancier, DateTime dateRecalcul, int numeroOrdre)
        {
            // Builds a new list and leaves echeancier unchanged. Every entry must have DateOrigine
            // and NumeroOrdre set, or .Value throws.
            List<EcheanceEmprunt> echeancierRetour = new List<EcheanceEmprunt>();
            foreach (EcheanceEmprunt echeance in echeancier)
            {
                // && binds tighter than ||. An entry is kept when its origin date is strictly
                // before dateRecalcul, or on dateRecalcul with a lower order number. Example: with
                // a recalculation at the 10th and order 2, an entry on the 10th with order 1 is
                // kept, while orders 2 and 3 are dropped.
                if (DateHelper.IsLessThan(echeance.EcheanceComptable.DateOrigine.Value, dateRecalcul) || 
                    DateHelper.IsEqualTo(echeance.EcheanceComptable.DateOrigine.Value, dateRecalcul)
                    && echeance.EcheanceComptable.NumeroOrdre.Value < numeroOrdre)
                {
                    echeancierRetour.Add(echeance);
                }
            }
            return echeancierRetour;
        }

        #endregion // Méthodes aux rčgles de calculs

        #region Méthodes métier

        /// <summary>
        /// Retourne l'échéancier d'un emprunt
        /// </summary>
        /// <param name="emprunt">Le critčre de calcul sur l'emprunt</param>
        /// <param name="nombreDecimales">nombre de décimales</param>
        /// <returns>L'Ă©chĂ©ancier de l'emprunt</returns>
        public static List<EcheanceEmprunt> CalculEcheancier(CriteresCalculEcheancierEmpruntComptable emprunt, int nombreDecimales)
        {
            // The engine returns accounting entries, and each one is wrapped with a Prevu status.
            List<EcheanceEmpruntComptable> echeancesComptables = new MoteurCalculEcheancier().CalculerEcheancier(emprunt, nombreDecimales);

            List<EcheanceEmprunt> echeancierFinal = new List<EcheanceEmprunt>();
            foreach (EcheanceEmpruntComptable echeanceComptable in echeancesComptables)
            {
                echeancierFinal.Add(DecorerEcheance(echeanceComptable));
            }

            // This clears only the engine's returned list. The wrapped entries still refer to the
            // same accounting objects.
            echeancesComptables.Clear();

            return echeancierFinal;
        }

        /// <summary>
        /// Recalcule l'Ă©chĂ©ancier d'un emprunt
        /// </summary>
        /// <param name="emprunt">Le critčre de calcul sur l'emprunt</param>
        /// <param name="echeancier">L'Ă©chĂ©ancier</param>
        /// <param name="dateRecalcul">Date du recalcul</param>
        /// <param name="numeroOrdre">numĂ©ro d'ordre</param>
        /// <param name="nombreDecimales">Nombre de décimales</param>
        /// <returns>L'Ă©chĂ©ancier recalculĂ©</returns>
        public static List<EcheanceEmprunt> RecalculEcheancier(CriteresCalculEcheancierEmpruntComptable emprunt, List<EcheanceEmprunt> echeancier, DateTime dateRecalcul, int numeroOrdre, int nombreDecimales)
        {
            List<EcheanceEmprunt> echeancierFinal = new List<EcheanceEmprunt>();

            // A null schedule gives an empty list rather than an exception.
            if (echeancier != null)
            {
                MoteurCalculEcheancier moteur = new MoteurCalculEcheancier();

                // In interest-only mode the whole schedule is recalculated from the loan's
                // DateRealisation, whatever date the caller passed. The same date is used later to
                // choose the entries that are kept.
                if (emprunt.CriteresSimples.ModeAmortissement == EnumModeAmortissementEmprunt.UniquementInterets)
                {
                    dateRecalcul = emprunt.CriteresSimples.DateRealisation;
                }

                // The list is sorted in place before its accounting entries are handed to the
                // engine, so the engine receives them in date and order-number order. The caller's
                // list is reordered as a side effect.
                TrierEcheancier(echeancier);

                List<EcheanceEmpruntComptable> echeancesComptables = new List<EcheanceEmpruntComptable>();
                foreach (EcheanceEmprunt echeance in echeancier)
                {
                    echeancesComptables.Add(echeance.EcheanceComptable);
                }

                List<EcheanceEmpruntComptable> nouvellesEcheances = moteur.CalculerEcheancier(emprunt, echeancesComptables, dateRecalcul, numeroOrdre, nombreDecimales);
                List<EcheanceEmprunt> echeancesDecorees = new List<EcheanceEmprunt>();
                foreach (EcheanceEmpruntComptable echeance in nouvellesEcheances)
                {
                    echeancesDecorees.Add(DecorerEcheance(echeance));
                }
                
                // The kept entries are chosen only after the engine has run, using the same date
                // and order number that were given to the engine. The entries being replaced are
                // therefore those at or after the recalculation point.
                echeancierFinal = SupprimerEcheances(echeancier, dateRecalcul, numeroOrdre);
                // The new entries are appended after the kept ones. Because the kept entries are
                // all earlier and the input was sorted, the result stays in date order as long as
                // the engine returns its entries in order.
                AjouterEcheances(echeancesDecorees, echeancierFinal);
            }

            return echeancierFinal;
        }

        /// <summary>
        /// Recalcule la répartition du montant capital initial sur toutes les échéances de l'échéancier.
        /// </summary>
        /// <param name="echeancier">L'échéancier.</param>
        /// <param name="montantInitial">Montant.</param>
        /// <param name="estEmpruntModifiable">Ašt-il modifié.</param>
        /// <param name="capitalisationFinDiffere">Capitalisation de fin.</param>
        /// <param name="dateFinDernierExerciceClos">Date de fin du dernier exercice clos.</param>
        /// <param name="dateDernierVisaEmprunt">Date du dernier visa de l'emprunt.</param>
        /// <param name="dateDernierVisaModuleEmprunt">Date du dernier visa du module comptable.</param>
        public static List<EcheanceEmprunt> RecalculCapitalInitialEcheancier(List<EcheanceEmprunt> echeancier, decimal montantInitial , bool estEmpruntModifiable, bool capitalisationFinDiffere, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt)
        {
            List<EcheanceEmprunt> echeancierFinal = new List<EcheanceEmprunt>();

            // A null or empty schedule gives an empty list.
            if (echeancier.HasElement())
            {
                // This holds the running initial capital carried into the next entry. It starts at
                // the loan amount.
                decimal? montantCapitalInitiale = montantInitial;
                
                decimal cumulInteretCapitalises = 0;
                bool deblocagePasse = false;
                // The entries are processed in list order, so the schedule must already be sorted
                // for the running amounts to chain correctly. The entries are changed in place and
                // the same objects are returned.
                foreach (EcheanceEmprunt echeance in echeancier)
                {
                    bool estUneDateDeblocage = false;

                    // Only the first entry with a non-zero capital amount counts as the release
                    // date. Later non-zero entries are not release dates, because deblocagePasse
                    // stays true.
                    if (echeance.EcheanceComptable.MontantCapital.GetValueOrDefault(0) != 0 && !deblocagePasse)
                    {
                        estUneDateDeblocage = true;
                        deblocagePasse = true;
                    }

                    EnumTypeVerrouillageEcheanceEmprunt typeVerrouillage = EcheancierComptaRules.VerifierVerrouillageEcheance(echeance.EcheanceComptable.DateOrigine.Value, echeance.ComplementsEcheances.DateEcheance.Value, echeance.ComplementsEcheances.Statut, estEmpruntModifiable, dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt);

                    // Locked entries keep their stored initial capital. The running value is still
                    // recomputed from that stored value below, so later entries continue from it.
                    if (typeVerrouillage != EnumTypeVerrouillageEcheanceEmprunt.Verrouillage)
                    {
                        echeance.EcheanceComptable.MontantCapitalInitial = montantCapitalInitiale;

                        if (capitalisationFinDiffere && estUneDateDeblocage)
                        {
                            // With deferred capitalisation, the interest capitalised on earlier
                            // entries is added to the initial capital of the release entry. Since
                            // cumulInteretCapitalises starts at 0 and grows only later, any amount
                            // added comes from entries before the release.
                            echeance.EcheanceComptable.MontantCapitalInitial = echeance.EcheanceComptable.MontantCapitalInitial + cumulInteretCapitalises;
                        }
                    }

                    // The next initial capital is this initial capital minus the capital repaid
                    // plus the capital paid in. Example: 1000 − 100 + 0 gives 900 for the next
                    // entry. A missing amount counts as 0.
                    montantCapitalInitiale = echeance.EcheanceComptable.MontantCapitalInitial.GetValueOrDefault(0) - echeance.EcheanceComptable.MontantCapital.GetValueOrDefault(0) + echeance.EcheanceComptable.MontantCapitalVerse.GetValueOrDefault(0);

                    // Mantis : 0055869: FRQ3236020 - Intégration du CDC - Versement échelonné sur prêt avec capitalisation en fin de prêt
                    // Lorsque la capitalisation est différée, il faut cumuler les intérets pour le reporter au bon déblocage
                    if (echeance.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault(0) != 0)
                    {
                        // With deferred capitalisation, interest is accumulated toward the release
                        // entry. Otherwise it is added straight to the next entry's initial
                        // capital. Example: 900 + 15 gives 915.
                        if (capitalisationFinDiffere)
                        {
                            cumulInteretCapitalises = cumulInteretCapitalises + echeance.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault(0);
                        }
                        else
                        {
                            montantCapitalInitiale = montantCapitalInitiale + echeance.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault(0);
                        }
                    }

                    echeancierFinal.Add(echeance);
                }
            }

            return echeancierFinal;
        }

        /// <summary>
        /// Remboursement par anticipation
        /// </summary>
        /// <param name="echeancier">L'échéancier.</param>
        /// <param name="estEmpruntModifiable">Ašt-il modifié.</param>
        /// <param name="dateFinDernierExerciceClos">Date de fin du dernier exercice clos.</param>
        /// <param name="dateDernierVisaEmprunt">Date du dernier visa de l'emprunt.</param>
        /// <param name="dateDernierVisaModuleEmprunt">Date du dernier visa du module comptable.</param>
        /// <param name="dateEcheanceDefinitive">Date de l'échéance définitive.</param>
        /// <param name="montantRemboursement">Montant du remboursement.</param>
        /// <param name="echeancesSupprimees">Retourne la liste des échéances supprimées.</param>
        /// <param name="echeancesRemboursees">Retourne la liste des échéances remboursées.</param>
        /// <param name="echeanceDefinitive">Retourne l'échéance définitive de remboursement.</param>
        public static void RemboursementParAnticipation(List<EcheanceEmprunt> echeancier, bool estEmpruntModifiable, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, DateTime dateEcheanceDefinitive, decimal montantRemboursement, out List<EcheanceEmprunt> echeancesSupprimees, out List<EcheanceEmprunt> echeancesRemboursees, out EcheanceEmprunt echeanceDefinitive)
        {
            //on retourne la liste des lignes ŕ supprimer pour que la bdd les enléve de l'emprunt
            echeancesSupprimees = new List<EcheanceEmprunt>();

            //on retourne la liste des lignes ŕ mettre ŕ jour pour que la bdd les positionnes ŕ l'état "remboursé"
            echeancesRemboursees = new List<EcheanceEmprunt>();

            // The loop runs over a copy because entries are removed from echeancier inside it.
            foreach (EcheanceEmprunt echeance in new List<EcheanceEmprunt>(echeancier))
            {
                EnumTypeVerrouillageEcheanceEmprunt typeVerrouillage = EcheancierComptaRules.VerifierVerrouillageEcheance(echeance.EcheanceComptable.DateOrigine.Value, echeance.ComplementsEcheances.DateEcheance.Value, echeance.ComplementsEcheances.Statut, estEmpruntModifiable, dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt);

                // Entries that are not yet repaid and pass this lock check are removed and
                // reported as deleted. All other entries are marked repaid.
                if (echeance.ComplementsEcheances.Statut != EnumStatutEcheanceEmprunt.Rembourse && typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Aucun)
                {
                    echeancesSupprimees.Add(echeance);
                    echeancier.Remove(echeance);
                    continue;
                }

                // This also covers entries that were already Rembourse. They are added to
                // echeancesRemboursees again.
                echeance.ComplementsEcheances.Statut = EnumStatutEcheanceEmprunt.Rembourse;
                echeancesRemboursees.Add(echeance);
            }

            //on ajoute l'échéance de remboursement dans l'échéancier ŕ la bonne date.
            echeanceDefinitive = new EcheanceEmprunt();
            echeanceDefinitive.ComplementsEcheances = new ComplementsEcheanceEmprunt();
            echeanceDefinitive.EcheanceComptable = new EcheanceEmpruntComptable();

            echeanceDefinitive.ComplementsEcheances.DateEcheance = dateEcheanceDefinitive;
            echeanceDefinitive.ComplementsEcheances.Statut = EnumStatutEcheanceEmprunt.Rembourse;
            echeanceDefinitive.EcheanceComptable.DateOrigine = dateEcheanceDefinitive;

            // The final entry carries only the repaid capital. All other amounts are zero and the
            // rate is null.
            echeanceDefinitive.EcheanceComptable.MontantCapital = montantRemboursement;
            echeanceDefinitive.EcheanceComptable.MontantAssurance = 0;
            echeanceDefinitive.EcheanceComptable.MontantAutresFrais = 0;
            echeanceDefinitive.EcheanceComptable.MontantCapitalVerse = 0;
            echeanceDefinitive.EcheanceComptable.MontantInterets = 0;
            echeanceDefinitive.EcheanceComptable.MontantInteretsCapitalises = 0;
            echeanceDefinitive.EcheanceComptable.MontantVersementConstant = 0;
            echeanceDefinitive.EcheanceComptable.MontantCapitalInitial = 0;
            echeanceDefinitive.EcheanceComptable.Taux = null;

            // Insertion dans l'echéancier ŕ la bonne date. 
            foreach (EcheanceEmprunt echeance in echeancier)
            {
                // The final entry is inserted before the first entry whose due date is on or after
                // its date, so on a shared date it comes first.
                if (DateHelper.IsGreaterThanOrEqualTo(echeance.ComplementsEcheances.DateEcheance, echeanceDefinitive.ComplementsEcheances.DateEcheance))
                {
                    // The method returns right after the insertion. Continuing to enumerate a list
                    // that has just been changed would throw.
                    echeancier.Insert(echeancier.IndexOf(echeance), echeanceDefinitive);
                    return;
                }
            }

            // La date de remboursement anticipé est supérieure ŕ toutes les échéances de l'échéancier. On ajoute l'échéance en dernier. 
            echeancier.Add(echeanceDefinitive);
        }

        /// <summary>
        /// Rembourser les échéances avant une date limite
        /// </summary>
        /// <param name="echeancier">L'échéancier.</param>
        /// <param name="dateLimite">Date limite.</param>
        public static void RembourserEcheancesAvantDate(List<EcheanceEmprunt> echeancier, DateTime dateLimite)
        {
            foreach (EcheanceEmprunt echeance in echeancier)
            {
                // The boundary is inclusive: an entry dated exactly on dateLimite is marked
                // repaid. The status is set whatever it was before.
                if (DateHelper.IsLessThanOrEqualTo(echeance.ComplementsEcheances.DateEcheance, dateLimite))
                {
                    echeance.ComplementsEcheances.Statut = EnumStatutEcheanceEmprunt.Rembourse;
                }
            }
        }

        /// <summary>
        /// Récupère si l'on peut insérer une échéance a l'échéancier.
        /// </summary>
        public static void VerifierDroitInsertionEcheance(DateTime dateEcheance, DateTime? dateDerniereEcheanceVerrouillee, out BusinessResult br)
        {
            br = new BusinessResult();

            // Cas n°1: On ne peut pas insérer d'échéance dont la date est antérieure ŕ la date de la derničre échéance verrouillée.
            if (DateHelper.IsLessThanOrEqualTo(dateEcheance, dateDerniereEcheanceVerrouillee))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.InsertionEcheanceInterditeAvantEcheanceVerrouillee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.InsertionEcheanceInterditeAvantEcheanceVerrouillee);
            }
        }

        /// <summary>
        /// Récupère si l'on peut supprimer une échéance.
        /// </summary>
        public static void VerifierDroitSuppressionEcheance(EnumTypeVerrouillageEcheanceEmprunt typeVerrouillage, out BusinessResult br)
        {
            br = new BusinessResult();

            // The OR-mask test holds when typeVerrouillage has no flag outside Verrouillage,
            // Report and Remboursement. Exactly Remboursement is excluded here so that it gets its
            // own, more specific error below.
            if ((typeVerrouillage | (EnumTypeVerrouillageEcheanceEmprunt.Verrouillage | EnumTypeVerrouillageEcheanceEmprunt.Report | EnumTypeVerrouillageEcheanceEmprunt.Remboursement)) == (EnumTypeVerrouillageEcheanceEmprunt.Verrouillage | EnumTypeVerrouillageEcheanceEmprunt.Report | EnumTypeVerrouillageEcheanceEmprunt.Remboursement) && typeVerrouillage != EnumTypeVerrouillageEcheanceEmprunt.Remboursement)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.SuppressionEcheanceInterditeEcheanceVerrouillee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEcheanceInterditeEcheanceVerrouillee);
            }
            else if (typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Remboursement)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.SuppressionEcheanceInterditeEcheanceRemboursee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionEcheanceInterditeEcheanceRemboursee);
            }
        }

        /// <summary>
        /// Vérifie le droit de report des échéances
        /// </summary>
        /// <param name="typeVerrouillage">Le type de verrouillage</param>
        /// <param name="br">Le résultat métier</param>
        public static void VerifierDroitReportEcheance(EnumTypeVerrouillageEcheanceEmprunt typeVerrouillage, out BusinessResult br)
        {
            br = new BusinessResult();
            // A repaid entry receives both the repaid error and the locked error, because the two
            // checks are independent ifs.
            if (typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Remboursement)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ReportEcheanceInterditEcheanceRemboursee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.ReportEcheanceInterditEcheanceRemboursee);
            }
            if (typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Remboursement || typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Verrouillage)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ReportEcheanceInterditEcheanceVerrouillee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.ReportEcheanceInterditEcheanceVerrouillee);
            }
        }

        /// <summary>
        /// Vérifie la date de l'échéancier
        /// </summary>
        /// <param name="dateRecalcul">La date de recalcul</param>
        /// <param name="dateDerniereEcheanceRemboursee">La date de la dernière échéance remboursée</param>
        /// <param name="dateDerniereEcheanceVerrouillageReport">La date de report ou de verrouillage de la derničre échéance</param>
        /// <param name="estEmpruntModifiable">Indique s'il est possible de modifier l'emprunt</param>
        /// <param name="estExerciceCreationOuvert">Indique si l'exercice de l'emprunt est l'exercice de création ouvert</param>
        /// <param name="dateFinDernierExerciceClos">La date de fin du derniers exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">La date du dernier visa de l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">La date du dernier visa du module emprunt</param>
        /// <param name="reportApresDateRecalculDateOrigineInferieurDateRecalcul">Indique si le report est aprčs la date de recalcul et si la date d'origine est inférieure ŕ la date de recalcul</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierDateRecalculEcheancier(DateTime dateRecalcul, DateTime? dateDerniereEcheanceRemboursee, DateTime? dateDerniereEcheanceVerrouillageReport, bool estEmpruntModifiable, bool estExerciceCreationOuvert, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, bool reportApresDateRecalculDateOrigineInferieurDateRecalcul, out BusinessResult br)
        {
            br = new BusinessResult();

            // This violation takes priority, and no date check is made when it is raised.
            if (reportApresDateRecalculDateOrigineInferieurDateRecalcul)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateOrigineReportAvantDateRecalcul, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateOrigineReportAvantDateRecalcul);
            }
            else
            {
                // The checks run in order and only the first one that fails is reported. The
                // repaid-entry check is skipped while the creation year is open. The closed-year
                // check applies only to a loan that cannot be modified.
                if (!estExerciceCreationOuvert && DateHelper.IsLessThanOrEqualTo(dateRecalcul, dateDerniereEcheanceRemboursee))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRecalculEcheancierIncorrecteInferieurDateDernierEcheanceRemboursee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRecalculEcheancierIncorrecteInferieurDateDernierEcheanceRemboursee);
                }
                else if (!estEmpruntModifiable && DateHelper.IsLessThanOrEqualTo(dateRecalcul, dateFinDernierExerciceClos))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRecalculEcheancierIncorrecteInferieureDateFinDernierExerciceClos, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRecalculEcheancierIncorrecteInferieureDateFinDernierExerciceClos);
                }
                else if (DateHelper.IsLessThanOrEqualTo(dateRecalcul, dateDernierVisaEmprunt) || DateHelper.IsLessThanOrEqualTo(dateRecalcul, dateDernierVisaModuleEmprunt))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateRecalculEcheancierIncorrecteInferieureDateDernierVisa, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateRecalculEcheancierIncorrecteInferieureDateDernierVisa);
                }
            }
        }

        /// <summary>
        /// Vérifie la date de l'échéancier
        /// </summary>
        /// <param name="dateEcheance">La date de l'échéance</param>
        /// <param name="estEmpruntModifiable">Indique s'il est possible de modifier l'emprunt</param>
        /// <param name="dateRealisationEmprunt">La date de réalisation de l'emprunt</param>
        /// <param name="dateFinDernierExerciceClos">La date de fin du derniers exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">La date du dernier visa de l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">La date du dernier visa du module emprunt</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierDateEcheance(DateTime dateEcheance, bool estEmpruntModifiable, DateTime dateRealisationEmprunt, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            // If no locking date applies it is null, so the second check depends on
            // how DateHelper handles null.
            DateTime? dateDateBlocageLaPlusRecente = ObtenirDateDateBlocageLaPlusRecente(estEmpruntModifiable, dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt);

            // The due date must be strictly after the realisation date. An entry on that same day
            // is refused.
            if (DateHelper.IsLessThanOrEqualTo(dateEcheance, dateRealisationEmprunt))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateEcheanceSuperieureDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateEcheanceSuperieureDateRealisation);
            }

            if (DateHelper.IsLessThanOrEqualTo(dateEcheance, dateDateBlocageLaPlusRecente))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateEcheanceInferieureADateDerniereEcheanceVerrouillee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateEcheanceInferieureADateDerniereEcheanceVerrouillee);
            }
        }

        /// <summary>
        /// Vérifie les dates de l'échéancier.
        /// </summary>
        /// <param name="echeancier">L'échéancier ŕ vérifier.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="br">BusinessResult contenant les violations éventuelles levées.</param>
        public static void VerifierDateEcheances(List<EcheanceEmprunt> echeancier, DateTime dateRealisation, out BusinessResult br)
        {
            br = new BusinessResult();

            foreach (EcheanceEmprunt echeance in echeancier)
            {
                // A single violation is reported even if several entries are early, because the
                // loop stops at the first one. An entry on the realisation date itself is allowed.
                if (DateHelper.IsLessThan(echeance.EcheanceComptable.DateOrigine, dateRealisation))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateEcheanceSuperieureDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateEcheanceSuperieureDateRealisation);
                    break;
                }
            }
        }

        /// <summary>
        /// Vérifie que le capital final calculé pour la derničre échéance de l'échéancier est ŕ 0
        /// </summary>
        /// <param name="echeance">La derničre échéance de l'échéancier</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierMontantCapitalDerniereEcheance(EcheanceEmprunt echeance, out BusinessResult br)
        {
            br = new BusinessResult();
            // The last entry must leave no capital outstanding. Missing amounts count as 0.
            decimal montantCapitalFinal = EcheancierRules.CalculerMontantCapitalFinal(echeance.EcheanceComptable.MontantCapitalInitial.GetValueOrDefault(), echeance.EcheanceComptable.MontantCapital.GetValueOrDefault(), echeance.EcheanceComptable.MontantCapitalVerse.GetValueOrDefault(), echeance.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault(), true);

            if (montantCapitalFinal != 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheancierCapitalFinalEcheancierDifferentZero, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheancierCapitalFinalEcheancierDifferentZero);
            }
        }

        /// <summary>
        /// Vérifie le cumul des montants capital de l'échéancier
        /// </summary>
        /// <param name="echeancier">L'échéancier</param>
        /// <param name="montantEmprunte">Le montant total de l'emprunt</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierMontantCapitalEcheancier(List<EcheanceEmprunt> echeancier, decimal montantEmprunte, out BusinessResult br)
        {
            br = new BusinessResult();
            decimal montantTotalCapital = 0;

            foreach (EcheanceEmprunt echeance in echeancier)
            {
                // Each entry contributes its capital minus its capitalised interest, so interest
                // folded into capital is not counted as borrowed. The comparison is exact, with no
                // rounding tolerance.
                montantTotalCapital += (echeance.EcheanceComptable.MontantCapital.GetValueOrDefault() - echeance.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault());
            }

            if (montantTotalCapital != montantEmprunte)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CumulCapitalEcheanceDifferentMontantEmprunte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CumulCapitalEcheanceDifferentMontantEmprunte);
            }
        }

        /// <summary>
        /// Vérifie le cumul des montants d'échéancier et de déblocage
        /// </summary>
        /// <param name="echeancier">L'échéancier</param>
        /// <param name="deblocages">La liste des déblocages</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierMontantCapitalDebloqueEcheancier(List<EcheanceEmprunt> echeancier, List<DeblocageCapitalEmprunt> deblocages, out BusinessResult br)
        {
            br = new BusinessResult();
            decimal montantCapitalVerse = 0;
            decimal montantDebloque = 0;

            if (echeancier.Count > 0)
            {
                // The first entry's initial capital counts as released, together with every
                // capital amount paid in on each entry. The total must equal the sum of releases
                // exactly.
                montantCapitalVerse += echeancier[0].EcheanceComptable.MontantCapitalInitial.GetValueOrDefault();
            }

            foreach (EcheanceEmprunt echeance in echeancier)
            {
                montantCapitalVerse += echeance.EcheanceComptable.MontantCapitalVerse.GetValueOrDefault();
            }

            foreach (DeblocageCapitalEmprunt deblocage in deblocages)
            {
                montantDebloque += deblocage.DeblocageCapitalComptable.Montant.GetValueOrDefault();
            }

            if (montantCapitalVerse != montantDebloque)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CumulCapitalVerseDifferentCumulCapitalDebloque, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CumulCapitalVerseDifferentCumulCapitalDebloque);
            }
        }

        /// <summary>
        /// Retourne le type de verrouillage de l'échéance en fonction de l'échéance.
        /// </summary>
        /// <param name="dateOrigineEcheance">La date d'origine de l'échéance</param>
        /// <param name="dateEcheance">La date de l'échéance</param>
        /// <param name="statutEcheance">Le statut de l'échéance</param>
        /// <param name="estEmpruntModifiable">Indique s'il est possible de modifier l'emprunt</param>
        /// <param name="dateFinDernierExerciceClos">La date de fin du derniers exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">La date du dernier visa de l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">La date du dernier visa du module emprunt</param>
        /// <returns>Retourne le type de verrouillage suivant les paramčtres transmis</returns>
        public static EnumTypeVerrouillageEcheanceEmprunt VerifierVerrouillageEcheance(DateTime dateOrigineEcheance, DateTime dateEcheance, EnumStatutEcheanceEmprunt statutEcheance, bool estEmpruntModifiable, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt)
        {
            DateTime? dateDateBlocageLaPlusRecente = null;

            // The closed financial year locks entries only when the loan cannot be modified. Visa
            // dates lock in every case.
            if (dateFinDernierExerciceClos != null && !estEmpruntModifiable)
            {
                dateDateBlocageLaPlusRecente = dateFinDernierExerciceClos;
            }

            // This keeps the latest of the closed-year date and the two visa dates.
            if (dateDernierVisaEmprunt != null && (dateDateBlocageLaPlusRecente == null || DateHelper.IsGreaterThan((DateTime)dateDernierVisaEmprunt, dateDateBlocageLaPlusRecente)))
            {
                dateDateBlocageLaPlusRecente = dateDernierVisaEmprunt;
            }

            if (dateDernierVisaModuleEmprunt != null && (dateDateBlocageLaPlusRecente == null || DateHelper.IsGreaterThan((DateTime)dateDernierVisaModuleEmprunt, dateDateBlocageLaPlusRecente)))
            {
                dateDateBlocageLaPlusRecente = dateDernierVisaModuleEmprunt;
            }

            // The lock by date is checked first, so an entry in the locked period returns
            // Verrouillage even if it is repaid or postponed.
            if (dateDateBlocageLaPlusRecente != null && DateHelper.IsLessThanOrEqualTo(dateEcheance, (DateTime)dateDateBlocageLaPlusRecente))
            {
                return EnumTypeVerrouillageEcheanceEmprunt.Verrouillage;
            }

            if (statutEcheance == EnumStatutEcheanceEmprunt.Rembourse)
            {
                return EnumTypeVerrouillageEcheanceEmprunt.Remboursement;
            }

            // A postponed entry is locked only when its original date falls in the locked period.
            // Its new due date is not used here.
            if (statutEcheance == EnumStatutEcheanceEmprunt.Reporte && DateHelper.IsLessThanOrEqualTo(dateOrigineEcheance, dateDateBlocageLaPlusRecente))
            {
                return EnumTypeVerrouillageEcheanceEmprunt.Report;
            }

            return EnumTypeVerrouillageEcheanceEmprunt.Aucun;
        }

        /// <summary>
        /// Vérifie la date de report donnée par l'utilisateur suivant la date de l'échéance et la présence de verrous
        /// </summary>
        /// <param name="dateReport">La date de report</param>
        /// <param name="dateOrigine">La date de l'échéance</param>
        /// <param name="dateFinDernierExerciceClos">La date de fin du derniers exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">La date du dernier visa de l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">La date du dernier visa du module emprunt</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierDateReport(DateTime? dateReport, DateTime dateOrigine, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            if (dateReport == null)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateReportObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateReportObligatoire);
            }
            else
            {
                // The checks run in order and only the first one that fails is reported. The
                // postponement date must be strictly after the original date. The closed-year
                // check here does not depend on whether the loan can be modified.
                if (DateHelper.IsLessThanOrEqualTo(dateReport, dateOrigine))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ReportEcheanceInterditDateReportInferieureDateEcheance, BusinessViolationLevel.Error, EmpruntsErrorsCodes.ReportEcheanceInterditDateReportInferieureDateEcheance);
                }
                else if (DateHelper.IsLessThanOrEqualTo(dateReport, dateFinDernierExerciceClos))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ReportEcheanceInterditDateReportInferieureDateFinDernierExerciceClos, BusinessViolationLevel.Error, EmpruntsErrorsCodes.ReportEcheanceInterditDateReportInferieureDateFinDernierExerciceClos);
                }
                else if (DateHelper.IsLessThanOrEqualTo(dateReport, dateDernierVisaEmprunt) || DateHelper.IsLessThanOrEqualTo(dateReport, dateDernierVisaModuleEmprunt))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ReportEcheanceInterditDateReportInferieureDateDernierVisa, BusinessViolationLevel.Error, EmpruntsErrorsCodes.ReportEcheanceInterditDateReportInferieureDateDernierVisa);
                }
            }
        }

        /// <summary>
        /// Vérifie que l'utilisateur a le droit de changer le statut de l'échéance.
        /// </summary>
        /// <param name="estEnCreationEcheance">Indique si l'échéance est en création</param>
        /// <param name="estEnCreationPourEclatement">Indique si l'échéance est en création pour l'éclatement d'une échéance</param>
        /// <param name="dateOrigine">La date d'origine de l'échéance</param>
        /// <param name="dateEcheance">La date de l'échéance</param>
        /// <param name="statutCourant">Le statut courant de l'échéance</param>
        /// <param name="nouveauStatut">Le nouveau statut demandé pour l'échéance</param>
        /// <param name="estEmpruntModifiable">Indique s'il est possible de modifier l'emprunt</param>
        /// <param name="dateFinDernierExerciceClos">La date de fin du derniers exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">La date du dernier visa de l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">La date du dernier visa du module emprunt</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierDroitChangementStatutEcheance(bool estEnCreationEcheance, bool estEnCreationPourEclatement, DateTime? dateOrigine, DateTime? dateEcheance, EnumStatutEcheanceEmprunt statutCourant, EnumStatutEcheanceEmprunt nouveauStatut, bool estEmpruntModifiable, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            DateTime? dateDateBlocageLaPlusRecente = ObtenirDateDateBlocageLaPlusRecente(estEmpruntModifiable, dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt);

            if (statutCourant == EnumStatutEcheanceEmprunt.Prevu)
            {
                // In creation, an entry can be given Reporte only when it is being created by
                // splitting an entry.
                if (nouveauStatut == EnumStatutEcheanceEmprunt.Reporte && estEnCreationEcheance && !estEnCreationPourEclatement)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheanceStatutReportInterditEnCreation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheanceStatutReportInterditEnCreation);
                }
            }
            else if (statutCourant == EnumStatutEcheanceEmprunt.Reporte)
            {
                // Going back to Prevu is checked against the original date. Going from repaid to
                // Reporte is checked against the due date instead.
                if (nouveauStatut == EnumStatutEcheanceEmprunt.Prevu && DateHelper.IsLessThanOrEqualTo(dateOrigine, dateDateBlocageLaPlusRecente))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheanceStatutPrevuInterditDateOriginePeriodeBloquee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheanceStatutPrevuInterditDateOriginePeriodeBloquee);
                }
            }
            else if (statutCourant == EnumStatutEcheanceEmprunt.Rembourse)
            {
                if (nouveauStatut == EnumStatutEcheanceEmprunt.Prevu && DateHelper.IsLessThanOrEqualTo(dateOrigine, dateDateBlocageLaPlusRecente))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheanceStatutPrevuInterditDateOriginePeriodeBloquee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheanceStatutPrevuInterditDateOriginePeriodeBloquee);
                }
                else if (nouveauStatut == EnumStatutEcheanceEmprunt.Reporte && DateHelper.IsLessThanOrEqualTo(dateEcheance, dateDateBlocageLaPlusRecente))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EcheanceStatutReporteInterditDateEcheancePeriodeBloquee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EcheanceStatutReporteInterditDateEcheancePeriodeBloquee);
                }
            }
        }

        /// <summary>
        /// Vérifie s'il est possible de faire un remboursement par anticipation
        /// </summary>
        /// <param name="echeancier">L'échéancier</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierDroitRemboursementParAnticipation(List<EcheanceEmprunt> echeancier, out BusinessResult br)
        {
            br = new BusinessResult();

            if (echeancier != null && echeancier.Count > 0)
            {
                decimal totalCapitalNonRembourse = 0;

                foreach (EcheanceEmprunt echeance in echeancier)
                {
                    if (echeance.ComplementsEcheances.Statut != EnumStatutEcheanceEmprunt.Rembourse)
                    {
                        // If any entry is not repaid, the method returns without a violation. The
                        // check below therefore runs only when every entry is repaid.
                        return;
                    }
                    // This is overwritten on each entry, so it ends as the last entry's initial
                    // capital minus its capital.
                    totalCapitalNonRembourse = echeance.EcheanceComptable.MontantCapitalInitial.GetValueOrDefault(0) - echeance.EcheanceComptable.MontantCapital.GetValueOrDefault(0);
                }

                // Si le montant du capital restant dû est ŕ 0, on ne peut pas effectuer de remboursement par anticipation
                if (totalCapitalNonRembourse == 0)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationInterdit, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationInterdit);
                }
            }
        }

        /// <summary>
        /// Vérifie la date de l'échéance de remboursement pour le remboursement par anticipation.
        /// </summary>
        public static void VerifierDateEcheanceRemboursementParAnticipation(DateTime? dateEcheance, bool? estEmpruntModifiable, DateTime dateRealisationEmprunt, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, DateTime? dateDerniereEcheanceRembourseeEcheancierEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            if (dateEcheance == null)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateEcheanceObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateEcheanceObligatoire);
            }
            else
            {
                // The checks run in order and only the first one that fails is reported. The
                // closed-year check applies only when modifiability is known and false.
                if (DateHelper.IsLessThanOrEqualTo(dateEcheance.Value, dateRealisationEmprunt))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationDateEcheanceInferieureDateRealisation, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationDateEcheanceInferieureDateRealisation);
                }
                else if (dateDerniereEcheanceRembourseeEcheancierEmprunt.HasValue && DateHelper.IsLessThanOrEqualTo(dateEcheance.Value, dateDerniereEcheanceRembourseeEcheancierEmprunt.Value))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationDateEcheanceInferieureDateDerniereEcheanceRemboursee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationDateEcheanceInferieureDateDerniereEcheanceRemboursee);
                }
                else if (DateHelper.IsLessThanOrEqualTo(dateEcheance, dateFinDernierExerciceClos) && estEmpruntModifiable.HasValue && !estEmpruntModifiable.Value)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationDateEcheanceInferieureDateFinDernierExerciceClos, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationDateEcheanceInferieureDateFinDernierExerciceClos);
                }
                else if (DateHelper.IsLessThanOrEqualTo(dateEcheance, dateDernierVisaEmprunt) || DateHelper.IsLessThanOrEqualTo(dateEcheance, dateDernierVisaModuleEmprunt))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationDateEcheanceInferieureDateDernierVisa, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationDateEcheanceInferieureDateDernierVisa);
                }
            }
        }

        /// <summary>
        /// Vérifie le montant du remboursement par anticipation
        /// </summary>
        /// <param name="soldeCapital">Le montant du capital du solde de l'emprunt</param>
        /// <param name="capitalRestantDu">Le montant du capital restant du</param>
        /// <param name="br">Le résultat métier de la vérification</param>
        public static void VerifierMontantRemboursementParAnticipation(decimal? soldeCapital, decimal capitalRestantDu, out BusinessResult br)
        {
            br = new BusinessResult();

            if (soldeCapital == null)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationSoldeCapitalObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationSoldeCapitalObligatoire);
            }
            else
            {
                // The amount must be strictly positive and at most the remaining capital. Paying
                // exactly the remaining capital is allowed.
                if (soldeCapital.Value <= 0)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationSoldeCapitalMontantNegatif, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationSoldeCapitalMontantNegatif);
                }
                else if (soldeCapital.Value > capitalRestantDu)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RemboursementParAnticipationSoldeCapitalMontantSuperieurCapitalRestantDu, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RemboursementParAnticipationSoldeCapitalMontantSuperieurCapitalRestantDu);
                }
            }
        }

        /// <summary>
        /// Vérification des droits pour l'éclatement d'un échéance
        /// </summary>
        /// <param name="typeVerrouillage">le type de verrouillage appliqué sur l'échéance</param>
        /// <param name="br">Résultat de la vérification</param>
        public static void VerifierDroitEclatementEcheance(EnumTypeVerrouillageEcheanceEmprunt typeVerrouillage, out BusinessResult br)
        {
            br = new BusinessResult();

            if (typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Remboursement)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EclatementEcheanceInterditEcheanceRemboursee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EclatementEcheanceInterditEcheanceRemboursee);
            }
            else if (typeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.Verrouillage)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EclatementEcheanceInterditEcheanceVerrouillee, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EclatementEcheanceInterditEcheanceVerrouillee);
            }
        }

        /// <summary>
        /// Vérification des montants des échéances éclatées
        /// </summary>
        /// <param name="eclatementEcheances">La liste des échéances nouvellement éclatées pour remplacer l'échéance mere</param>
        /// <param name="montantCapitalEcheanceMere">Le montant du capital de l'echéance mere</param>
        /// <param name="montantInteretsEcheanceMere">Le montant des intérets de l'echéance mere</param>
        /// <param name="montantAssuranceEcheanceMere">Le montant des assurances de l'echéance mere</param>
        /// <param name="montantAutresFraisEcheanceMere">Le montant des autres frais de l'echéance mere</param>
        /// <param name="br">Résultat de la vérification</param>
        public static void VerifierMontantCapitalTotalEcheancesEclatee(List<EcheanceEmprunt> eclatementEcheances, decimal montantCapitalEcheanceMere, decimal montantInteretsEcheanceMere, decimal montantAssuranceEcheanceMere, decimal montantAutresFraisEcheanceMere, out BusinessResult br)
        {
            br = new BusinessResult();
            decimal montantCapitalTotal = 0;
            decimal montantInteretsTotal = 0;
            decimal montantAssuranceTotal = 0;
            decimal montantAutresFraisTotal = 0;
            bool montantNegatifPresent = false;

            foreach (EcheanceEmprunt echeance in eclatementEcheances)
            {
                decimal montantCapitalTemp = echeance.EcheanceComptable.MontantCapital.GetValueOrDefault(0);
                decimal montantInteretsTemp = echeance.EcheanceComptable.MontantInterets.GetValueOrDefault(0);
                decimal montantAssuranceTemp = echeance.EcheanceComptable.MontantAssurance.GetValueOrDefault(0);
                decimal montantAutresFraisTemp = echeance.EcheanceComptable.MontantAutresFrais.GetValueOrDefault(0);

                // A negative amount on any field of any new entry takes priority over the total
                // check. Only the capital totals are compared with the parent entry. The other
                // totals are computed but not checked.
                if (montantCapitalTemp < 0 || montantInteretsTemp < 0 || montantAssuranceTemp < 0 || montantAutresFraisTemp < 0)
                {
                    montantNegatifPresent = true;
                }

                montantCapitalTotal += montantCapitalTemp;
                montantInteretsTotal += montantInteretsTemp;
                montantAssuranceTotal += montantAssuranceTemp;
                montantAutresFraisTotal += montantAutresFraisTemp;
            }

            if (montantNegatifPresent)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EclatementEcheanceInterditMontantsNegatifs, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EclatementEcheanceInterditMontantsNegatifs);
            }
            else if (montantCapitalTotal != montantCapitalEcheanceMere)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EclatementEcheanceInterditMontantsNonTotalementRepartis, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EclatementEcheanceInterditMontantsNonTotalementRepartis);
            }
        }

        /// <summary>
        /// Vérification de la date de l'échéance éclatée
        /// </summary>
        /// <param name="dateEcheanceEclatement">La date de l'échéance nouvellement éclatée pour remplacer l'échéance mere</param>
        /// <param name="dateEcheanceMere">La date de l'échéance mere</param>
        /// <param name="br">Résultat de la vérification</param>
        public static void VerifierDateEcheanceEclatement(DateTime? dateEcheanceEclatement, DateTime dateEcheanceMere, out BusinessResult br)
        {
            br = new BusinessResult();

            if (dateEcheanceEclatement == null)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateEcheanceObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateEcheanceObligatoire);
            }
            else if (DateHelper.IsLessThan(dateEcheanceEclatement.Value, dateEcheanceMere))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EclatementEcheanceInterditDatesNouvellesInferieuresDateMere, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EclatementEcheanceInterditDatesNouvellesInferieuresDateMere);
            }
        }

        /// <summary>
        /// Renvoie l'identifiant de l'échéance ŕ insérer dans FAB et renseignant les intérêts courus pour le remboursement par anticipation
        /// </summary>
        /// <param name="echeancier">L'échéancier</param>
        /// <param name="dateRemboursement">La date du remboursement</param>
        /// <returns>L'identifiant de l'échéance de remboursement</returns>
        public static Guid ObtenirEcheanceParDefautPourRemboursement(List<EcheanceEmprunt> echeancier, DateTime dateRemboursement)
        {
            // The window is inclusive, ±10 days around the repayment date, for entries not yet
            // repaid. Example: repaying on the 20th matches entries due from the 10th to the 30th.
            List<EcheanceEmprunt> listeEcheances = echeancier.FindAll(delegate(EcheanceEmprunt echeance) { return DateHelper.IsGreaterThanOrEqualTo(echeance.ComplementsEcheances.DateEcheance, dateRemboursement.AddDays(-10)) && DateHelper.IsLessThanOrEqualTo(echeance.ComplementsEcheances.DateEcheance, dateRemboursement.AddDays(10)) && echeance.ComplementsEcheances.Statut != EnumStatutEcheanceEmprunt.Rembourse; });

            // An id is returned only when exactly one entry matches. No match, or several matches,
            // gives Guid.Empty.
            if (listeEcheances.Count == 1)
            {
                return listeEcheances[0].Id;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Retourne la date limite de blocage la plus récente entre la date derničre clôture, la date du dernier visa emprunt et la date du dernier visa module
        /// </summary>
        public static DateTime? ObtenirDateDateBlocageLaPlusRecente(bool estEmpruntModifiable, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt)
        {
            DateTime? dateDateBlocageLaPlusRecente = null;

            // When the loan is modifiable the closing date is not used. A visa date is returned
            // when there is no date yet or when it is later than the current one.
            if (!estEmpruntModifiable)
            {
                dateDateBlocageLaPlusRecente = dateFinDernierExerciceClos;
            }

            if (dateDernierVisaEmprunt != null && (dateDateBlocageLaPlusRecente == null || DateHelper.IsGreaterThan((DateTime)dateDernierVisaEmprunt, (DateTime)dateDateBlocageLaPlusRecente)))
            {
                dateDateBlocageLaPlusRecente = dateDernierVisaEmprunt;
            }

            if (dateDernierVisaModuleEmprunt != null && (dateDateBlocageLaPlusRecente == null || DateHelper.IsGreaterThan((DateTime)dateDernierVisaModuleEmprunt, (DateTime)dateDateBlocageLaPlusRecente)))
            {
                dateDateBlocageLaPlusRecente = dateDernierVisaModuleEmprunt;
            }

            return dateDateBlocageLaPlusRecente;
        }
        // 0079422: REQ6495_FRQ3628_RF_V810_M Date recalcul échéancier plus j de la derničre échéance remboursé
        /// <summary>
        /// Obtenir la date de recalcul
        /// </summary>
        public static void ObtenirDateRecalcul(List<EcheanceEmprunt> echeancier, DateTime dateDerniereEcheanceAConserver, int numeroOrdreDerniereEcheanceAConserver, bool estEmpruntModifiable, DateTime? dateFinDernierExerciceClos, DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, out DateTime? dateRecalcul, out int? numeroOrdreRecalcul)
        {
            DateTime? dateDateBlocageLaPlusRecente = ObtenirDateDateBlocageLaPlusRecente(estEmpruntModifiable, dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt);

            // Calcul de la plus grande date d'échéance remboursée à conserver sur l'échéancier
            EcheanceEmprunt echeanceRembourseeLaPlusRecente = echeancier.FindLast(ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Rembourse && (DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance.Value, dateDerniereEcheanceAConserver) || (DateHelper.IsEqualTo(ech.ComplementsEcheances.DateEcheance.Value, dateDerniereEcheanceAConserver) && ech.EcheanceComptable.NumeroOrdre.Value > numeroOrdreDerniereEcheanceAConserver)));

            // Calcul de la plus grande date d'échéance reportée ŕ conserver sur l'échéancier
            EcheanceEmprunt echeancereporteeLaPlusRecente = echeancier.FindLast(ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Reporte && (DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance.Value, dateDerniereEcheanceAConserver) || (DateHelper.IsEqualTo(ech.ComplementsEcheances.DateEcheance.Value, dateDerniereEcheanceAConserver) && ech.EcheanceComptable.NumeroOrdre.Value > numeroOrdreDerniereEcheanceAConserver)));

            DateTime dateTemp = dateDerniereEcheanceAConserver;
            int numeroTemp = numeroOrdreDerniereEcheanceAConserver;

            // The starting point moves forward to the locking date. Order number 1 at that date
            // means that entries with order 2 or more on the same day are still recalculated.
            if (dateDateBlocageLaPlusRecente != null && DateHelper.IsGreaterThan(dateDateBlocageLaPlusRecente, dateTemp))
            {
                dateTemp = dateDateBlocageLaPlusRecente.Value;
                numeroTemp = 1;
            }

            if (echeanceRembourseeLaPlusRecente != null)
            {
                // A later repaid entry moves the point to its own date. On the same date, the
                // point moves to the higher order number so that entry is preserved.
                if (DateHelper.IsGreaterThan(echeanceRembourseeLaPlusRecente.ComplementsEcheances.DateEcheance.Value, dateTemp))
                {
                    dateTemp = echeanceRembourseeLaPlusRecente.ComplementsEcheances.DateEcheance.Value;
                    numeroTemp = echeanceRembourseeLaPlusRecente.EcheanceComptable.NumeroOrdre.Value;
                }
                else if (DateHelper.IsEqualTo(echeanceRembourseeLaPlusRecente.ComplementsEcheances.DateEcheance.Value, dateTemp))
                {
                    if (echeanceRembourseeLaPlusRecente.EcheanceComptable.NumeroOrdre.Value > numeroTemp)
                    {
                        numeroTemp = echeanceRembourseeLaPlusRecente.EcheanceComptable.NumeroOrdre.Value;
                    }
                }
            }

            if (echeancereporteeLaPlusRecente != null)
            {
                // A postponed entry is handled the same way. Whichever of the locking date, repaid
                // entry or postponed entry is latest decides the point.
                if (DateHelper.IsGreaterThan(echeancereporteeLaPlusRecente.ComplementsEcheances.DateEcheance.Value, dateTemp))
                {
                    dateTemp = echeancereporteeLaPlusRecente.ComplementsEcheances.DateEcheance.Value;
                    numeroTemp = 1;
                }
                else if (DateHelper.IsEqualTo(echeancereporteeLaPlusRecente.ComplementsEcheances.DateEcheance.Value, dateTemp))
                {
                    if (echeancereporteeLaPlusRecente.EcheanceComptable.NumeroOrdre.Value > numeroTemp)
                    {
                        numeroTemp = echeancereporteeLaPlusRecente.EcheanceComptable.NumeroOrdre.Value;
                    }
                }
            }

            // The recalculation starts at the first entry after the point. If there is none, both
            // outputs stay null, meaning there is nothing to recalculate.
            EcheanceEmprunt plusGrandeDateARecalculer = echeancier.Find(ech => DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance.Value, dateTemp) || (DateHelper.IsEqualTo(ech.ComplementsEcheances.DateEcheance.Value, dateTemp) && ech.EcheanceComptable.NumeroOrdre.Value > numeroTemp));

            dateRecalcul = null;
            numeroOrdreRecalcul = null;
            if (plusGrandeDateARecalculer != null)
            {
                dateRecalcul = plusGrandeDateARecalculer.ComplementsEcheances.DateEcheance.Value;
                numeroOrdreRecalcul = plusGrandeDateARecalculer.EcheanceComptable.NumeroOrdre.Value;
            }
        }

        /// <summary>
        /// Renumérote l'échéancier passé en paramčtre dans l'ordre croissant des dates d'échéances.
        /// </summary>
        /// <param name="echeancier">L'échéancier ŕ numéroter.</param>
        public static void RenumeroterEcheancier(List<EcheanceEmprunt> echeancier)
        {
            int numeroOrdre = 1;
            DateTime? dateEcheancePrecedente = null;
            
            // The list must already be sorted by date. Order numbers restart at 1 on each new date
            // and count up within the same day. Example: dates 5, 5, 9 get 1, 2, 1.
            foreach (EcheanceEmprunt echeance in echeancier)
            {
                if (!DateHelper.IsEqualTo(dateEcheancePrecedente, echeance.ComplementsEcheances.DateEcheance))
                {
                    numeroOrdre = 1;
                }
                else
                {
                    numeroOrdre++;
                }

                echeance.EcheanceComptable.NumeroOrdre = numeroOrdre;
                dateEcheancePrecedente = echeance.ComplementsEcheances.DateEcheance;
            }
        }

        /// <summary>
        /// Trie l'échéancier passé en paramčtre dans l'ordre croissant des dates d'échéances et des numéros d'ordre.
        /// </summary>
        /// <param name="echeancier">L'échéancier ŕ trier.</param>
        public static void TrierEcheancier(List<EcheanceEmprunt> echeancier)
        {
            if (echeancier != null)
            {
                // The sort order comes from EcheancierComparer. A null list is ignored.
                echeancier.Sort(new EcheancierComparer());
            }
        }

        /// <summary>
        /// Trie et renumérote l'échéancier passé en paramčtre dans l'ordre croissant des dates d'échéances.
        /// </summary>
        /// <param name="echeancier">L'échéancier ŕ trier et renuméroter.</param>
        public static void TrierEtRenumeroterEcheancier(List<EcheanceEmprunt> echeancier)
        {
            // Sorting must come before renumbering, because renumbering relies on equal dates
            // being next to each other.
            TrierEcheancier(echeancier);
            RenumeroterEcheancier(echeancier);
        }
        #endregion
    }
}
