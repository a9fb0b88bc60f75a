namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.MoteurComptable.Contrat;
    using Lanlavik.Data;

    /// <summary>
    /// Règles métiers de base relatives aux échéances de contrat.
    /// </summary>
    public static class EcheanceContratRules
    {
        /// <summary>
        /// Borne maximum pour le montant de loyer. Dans le cas où ce montant n'est pas spécifié, la valeur par défaut est bien cette borne.
        /// </summary>
        public static readonly decimal MontantLoyerValeurMaxi = ComptaRules.MontantValeurMaxi;

        /// <summary>
        /// Risque financier maximum pour le montant de l'assurance. Dans le cas où ce montant n'est pas spécifié, la valeur par défaut est bien cette borne.
        /// </summary>
        public static readonly decimal MontantAssuranceValeurMaxi = ComptaRules.MontantValeurMaxi;

        /// <summary>
        /// Borne pour le montant de prestations annexes. Dans le cas où ce montant n'est pas spécifié, la valeur par défaut est bien cette borne.
        /// </summary>
        public static readonly decimal MontantPrestationAnnexeValeurMaxi = ComptaRules.MontantValeurMaxi;

        /// <summary>
        /// Borne pour le montant de TVA. Dans le cas où ce montant n'est pas spécifié, la valeur par défaut est bien cette borne.
        /// </summary>
        public static readonly decimal MontantTVAValeurMaxi = ComptaRules.MontantValeurMaxi;

        /// <summary>
        /// Nombre de jours de recherche autour de la date de facturation des échéances
        /// </summary>
        public static readonly int ToleranceJourRechercheEcheance = 10;

        #region Vérifier la conformité des données

        /// <summary>
        /// Cette méthode permet de vérifier si la date de facturation est valorisée.
        /// </summary>
        /// <param name="dateFacture">La date de facturation.</param>
        /// <param name="dateRealisation">La date de réalisation.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierDateFacture(DateTime? dateFacture, DateTime? dateRealisation, ref BusinessResult br)
        {
            // verification : date de facture non renseignée.
            if (!dateFacture.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.DateFactureNonRenseignee, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.DateFactureNonRenseignee);
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier si la date de début de période de l'échéance est valorisée.
        /// </summary>
        /// <param name="dateDebutPeriode">La date de début de la période.</param>
        /// <param name="dateRealisation">La date de réalisation.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierDateDebutPeriode(DateTime? dateDebutPeriode, DateTime? dateRealisation, ref BusinessResult br)
        {
            // verification : date début de période non renseignée.
            if (!dateDebutPeriode.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.DateDebutPeriodeNonRenseignee, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.DateDebutPeriodeNonRenseignee);
            }
            else if (dateRealisation.HasValue && DateHelper.IsLessThan(dateDebutPeriode, dateRealisation, DateComparisonType.DateOnly))
            {
                // verification : date début de période inférieure à la date de réalisation.
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.DateDebutPeriodeInferieureDateRealisation, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.DateDebutPeriodeInferieureDateRealisation);
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier si la date de fin de période de l'échéance est valorisée.
        /// </summary>
        /// <param name="dateFinPeriode">La date de fin de la période.</param>
        /// <param name="dateRealisation">La date de réalisation.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierDateFinPeriode(DateTime? dateFinPeriode, DateTime? dateRealisation, ref BusinessResult br)
        {
            // verification : date fin de période non renseignée.
            if (!dateFinPeriode.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.DateFinPeriodeNonRenseignee, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.DateFinPeriodeNonRenseignee);
            }
            else if (dateRealisation.HasValue && DateHelper.IsLessThan(dateFinPeriode, dateRealisation, DateComparisonType.DateOnly))
            {
                // verification : date fin de période inférieure à la date de réalisation.
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.DateFinPeriodeInferieureDateRealisation, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.DateFinPeriodeInferieureDateRealisation);
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier la cohérence des dates de début et de fin de période de l'échéance.
        /// </summary>
        /// <param name="dateDebutPeriode">La date de début de la période.</param>
        /// <param name="dateFinPeriode">La date de fin de la période.</param>
        /// <param name="niveauErreur">Le niveau du message d'erreur.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierDateDebutEtFinPeriode(DateTime? dateDebutPeriode, DateTime? dateFinPeriode, BusinessViolationLevel niveauErreur, ref BusinessResult br)
        {
            // verification : date fin de période inférieure à la date début de la période
            if (dateDebutPeriode.HasValue && dateFinPeriode.HasValue && DateHelper.IsGreaterThan(dateDebutPeriode.Value, dateFinPeriode.Value, DateComparisonType.DateOnly))
            {
                // The error level is chosen by the caller, unlike the other checks, which always
                // report an error.
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.DateFinPeriodeInferieureDateDebutPeriode, niveauErreur, EcheanceContratErrorsCodes.DateFinPeriodeInferieureDateDebutPeriode);
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier si le montant du loyer est valorisé et valide.
        /// </summary>
        /// <param name="montantLoyer">Le montant du loyer.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierMontantLoyer(decimal? montantLoyer, ref BusinessResult br)
        {
            // verification : montant du loyer non renseigné
            if (!montantLoyer.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantLoyerNonRenseigne, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantLoyerNonRenseigne);
            }

            // verification : montant du loyer négatif.
            else if (montantLoyer < 0)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantLoyerHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantLoyerNegatif);
            }
            else if (montantLoyer > MontantLoyerValeurMaxi)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantLoyerHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantLoyerHorsBornes);
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier si le montant de la TVA est valorisé et valide.
        /// </summary>
        /// <param name="montantTVA">Le montant de TVA.</param>
        /// <param name="TVACalculee">Booléen indiquant que la TVA a été calculée.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierMontantTVA(decimal? montantTVA, bool TVACalculee, ref BusinessResult br)
        {
            // VAT amounts are checked only when the VAT has been calculated. Otherwise a null,
            // negative or oversized amount adds no violation.
            if (TVACalculee)
            {
                // verification : montant TVA non renseigné
                if (!montantTVA.HasValue)
                {
                    BusinessResultHelperCompta.AddViolation(
                        ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantTVANonRenseigne, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantTVANonRenseigne);
                }
                else if (montantTVA < 0)
                {
                    BusinessResultHelperCompta.AddViolation(
                        ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantTVAHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantTVANegatif);
                }
                else if (montantTVA > MontantTVAValeurMaxi)
                {
                    BusinessResultHelperCompta.AddViolation(
                        ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantTVAHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantTVAHorsBornes);
                }
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier si le montant de la prestation annexe est valorisé et valide.
        /// </summary>
        /// <param name="montantPrestationAnnexe">Le montant de la prestation annexe.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierMontantPrestationAnnexe(decimal? montantPrestationAnnexe, ref BusinessResult br)
        {
            // verification : montant de la prestation annexe non renseigné
            if (!montantPrestationAnnexe.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantPrestationAnnexeNonRenseigne, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantPrestationAnnexeNonRenseigne);
            }
            else if (montantPrestationAnnexe < 0)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantPrestationAnnexeHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantPrestationAnnexeNegatif);
            }
            else if (montantPrestationAnnexe > MontantPrestationAnnexeValeurMaxi)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantPrestationAnnexeHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantPrestationAnnexeHorsBornes);
            }
        }

        /// <summary>
        /// Cette méthode permet de vérifier si le montant de l'assurance est valorisé et valide.
        /// </summary>
        /// <param name="montantAssurance">Le montant de l'assurance.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void VerifierMontantAssurance(decimal? montantAssurance, ref BusinessResult br)
        {
            // verification : montant de l'assurance non renseignée
            if (!montantAssurance.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantAssuranceNonRenseigne, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantAssuranceNonRenseigne);
            }
            else if (montantAssurance < 0)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantAssuranceHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantAssuranceNegatif);
            }
            else if (montantAssurance > MontantAssuranceValeurMaxi)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.MontantAssuranceHorsBornes, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.MontantAssuranceHorsBornes);
            }
        }

        #endregion Vérifier la conformité des données

        #region date

        /// <summary>
        /// Cette méthode permet de déterminer si la date de l'échéance est dans la tolérance par rapport à la date de facture de l'échéance cible.
        /// </summary>
        /// <param name="date">La date de la facture de l'échéance en cours de contrôle.</param>
        /// <param name="dateFactureEcheance">La date de facturation de l'échéance cible de comparaison.</param>
        /// <param name="nombreJours">Intervalle de tolérance en jours.</param>
        /// <returns><see langword="true"/> si la date de facturation de l'échéance appartient à l'intervalle de tolérance ; sinon, <see langword="false"/>.</returns>
        public static bool DateCorrespondEcheance(DateTime date, DateTime dateFactureEcheance, int nombreJours)
        {
            // verification : paramètre.
            if (nombreJours < 0)
            {
                // A negative tolerance could never be met because the duration is never negative,
                // so it is rejected up front.
                throw new ArgumentOutOfRangeException("nombreJours", "nombreJours < 0");
            }

            // Both values are compared with their time of day, so two dates on the same calendar
            // day but at different hours give a gap of under one day, whose Days is 0.
            TimeSpan tempsEntreDates = dateFactureEcheance - date;
            // Duration makes the gap positive, so the check is symmetric: a date before or after
            // the target is treated the same way.
            tempsEntreDates = tempsEntreDates.Duration();

            // Days is the whole-day part of the duration, so partial days are dropped. A gap of 10
            // days and 23 hours gives 10 and still matches a tolerance of 10. A gap of 11 days
            // does not match.
            return tempsEntreDates.Days <= nombreJours;
        }

        /// <summary>
        /// Cette méthode permet de trouver les échéances dont la date correspond dans la tolérance.
        /// </summary>
        /// <param name="echeances"> La liste des échéances à contrôler.</param>
        /// <param name="date">La date de la facture de l'échéance en cours de contrôle.</param>
        /// <param name="nombreJours">Intervalle de tolérance en jours.</param>
        /// <returns>Les échéances dont la date correspond dans la tolérance.</returns>
        public static IEnumerable<EcheanceContrat> RechercherEcheancesCorrespondantDate(IEnumerable<EcheanceContrat> echeances, DateTime date, int nombreJours)
        {
            // verification : paramètre.
            if (echeances == null)
            {
                // The null check runs as soon as the method is called, not later when the lazy
                // result is first enumerated.
                throw new ArgumentNullException("echeances");
            }

            // verification : paramètre.
            if (nombreJours < 0)
            {
                throw new ArgumentOutOfRangeException("nombreJours", "nombreJours < 0");
            }

            // Payments without an EcheanceComptable are dropped before their invoice date is read.
            // The filter is lazy, so it runs each time the result is enumerated, and changes made
            // to the source in the meantime are seen.
            return echeances.Where(e => e.EcheanceComptable != null && EcheanceContratRules.DateCorrespondEcheance(date, e.EcheanceComptable.DateFacture, nombreJours));
        }

        /// <summary>
        /// Cette méthode permet de trouver une échéance où la date est correspond dans la tolérance <see cref="EcheanceContratRules.ToleranceJourRechercheEcheance"/>.
        /// </summary>
        /// <param name="echeances"> La liste des échéances à contrôler.</param>
        /// <param name="statut">Le statut de l'échéance cible.</param>
        /// <param name="date">La date de la facture de l'échéance en cours de contrôle.</param>
        /// <returns>L'échéance dont la date est correspond dans la tolérance sinon <see langword="null"/>.</returns>
        public static EcheanceContrat RechercherEcheanceCorrespondantDate(IEnumerable<EcheanceContrat> echeances, EnumStatutEcheanceContrat statut, DateTime date)
        {
            // verification : paramètre.
            if (echeances == null)
            {
                throw new ArgumentNullException("echeances");
            }

            // The status filter reads EcheanceComptable safely only because the date search has
            // already dropped payments where it is null. The tolerance is fixed at
            // ToleranceJourRechercheEcheance, which is 10 days.
            List<EcheanceContrat> echeancesTrouves = EcheanceContratRules.RechercherEcheancesCorrespondantDate(echeances, date, EcheanceContratRules.ToleranceJourRechercheEcheance).Where(e => e.EcheanceComptable.StatutEcheanceContrat == statut).ToList();

            // A single match is required. With no match, or with several payments of that status
            // inside the window, the method returns null instead of picking one.
            if (echeancesTrouves != null && echeancesTrouves.Count == 1)
            {
                return echeancesTrouves[0];
            }

            return null;
        }

        #endregion date


        #region Comparer plusieurs entités

        /// <summary>
        /// Permet de comparer deux échéances par rapport à leur :
        /// - Date de facture
        /// - Date de début de période.
        /// - Date de fin de période
        /// </summary>
        /// <param name="dateFactureEcheance1">La date de facture de l'échéance à comparer.</param>
        /// <param name="dateDebutPeriodeEcheance1">La date de facture de la première période de l'échéance à comparer.</param>
        /// <param name="dateFinPeriodeEcheance1">La date de fin de fin de période de l'échéance à comparer.</param>
        /// <param name="dateFactureEcheance2">La date de facture de l'échéance cible de comparaison.</param>
        /// <param name="dateDebutPeriodeEcheance2">La date de facture de la première période de l'échéance cible de comparaison.</param>
        /// <param name="dateFinPeriodeEcheance2">La date de facture de la fin de période de l'échéance cible de comparaison.</param>
        /// <returns>Résultat de la comparaison
        /// Less than zero = First argument is less than the second
        /// Zero = First argument is equals to second
        /// Greater than zero = First argument is greater than the second.</returns>
        public static int ComparerEcheances(DateTime? dateFactureEcheance1, DateTime? dateDebutPeriodeEcheance1, DateTime? dateFinPeriodeEcheance1, DateTime? dateFactureEcheance2, DateTime? dateDebutPeriodeEcheance2, DateTime? dateFinPeriodeEcheance2)
        {
            // Invoice dates are checked for equality on the day only. If they differ, the order
            // comes from comparing the full values, and a null date sorts before any real date.
            if (!DateHelper.IsEqualTo(dateFactureEcheance1, dateFactureEcheance2, DateComparisonType.DateOnly))
            {
                return Nullable.Compare(dateFactureEcheance1, dateFactureEcheance2);
            }

            // The period start date is used only when the invoice dates fall on the same day.
            if (!DateHelper.IsEqualTo(dateDebutPeriodeEcheance1, dateDebutPeriodeEcheance2, DateComparisonType.DateOnly))
            {
                return Nullable.Compare(dateDebutPeriodeEcheance1, dateDebutPeriodeEcheance2);
            }

            // The arguments are given in reverse order, so among payments with the same invoice
            // and start dates, the one with the later period end sorts first.
            return Nullable.Compare(dateFinPeriodeEcheance2, dateFinPeriodeEcheance1);
        }
        #endregion Comparer plusieurs entités

        #region Calculer

        /// <summary>
        /// Cette méthode permet de calculer le montant total d'une échéance.
        /// </summary>
        /// <param name="loyer">Le montant du loyer.</param>
        /// <param name="prestations">Le montant des prestations.</param>
        /// <param name="utiliserTVA">La TVA doit-elle être comptabilisée.</param>
        /// <param name="tva">Le montant de la TVA.</param>
        /// <param name="assurance">Le montant du risque financier.</param>
        /// <param name="br">Le business result courant.</param>
        /// <returns>Le montant total.</returns>
        public static decimal CalculerMontantTotalEcheance(decimal loyer, decimal? prestations, bool utiliserTVA, decimal? tva, decimal? assurance, BusinessResult br)
        {
            // Prestations and assurance may be null. DecimalHelper.Add is given the nullable value
            // as it is. For example, a rent of 100, services of 20, VAT of 24 with utiliserTVA
            // set, and insurance of 5 give 149.
            decimal montantTotal = loyer;

            // ajout montant prestation annexes
            montantTotal = DecimalHelper.Add(montantTotal, prestations);

            // ajout montant TVA
            if (utiliserTVA)
            {
                montantTotal = DecimalHelper.Add(montantTotal, tva);
            }

            // ajout montant assurance
            montantTotal = DecimalHelper.Add(montantTotal, assurance);

            return montantTotal;
        }

        /// <summary>
        /// Cette méthode permet de calculer le montant d'un taux sur un montant donné.
        /// </summary>
        /// <param name="loyer">Le montant du loyer.</param>
        /// <param name="prestations">Le montant des prestations.</param>
        /// <param name="tauxTVA">Le montant du taux.</param>
        /// <param name="nbDecimalesArrondi">Le nombre de décimales pour l'arrondi du résultat.</param>
        /// <returns>Le montant du montant associé au taux.</returns>
        public static decimal? CalculerMontantTVA(decimal loyer, decimal? prestations, decimal? tauxTVA, int nbDecimalesArrondi)
        {
            // With no rate, the method returns null rather than zero, so the caller can tell "no
            // VAT" apart from "VAT of zero".
            if (tauxTVA.HasValue)
            {
                // VAT is based on rent plus services only. Insurance is never part of the base.
                // For example, a rent of 100, services of 20 and a 20 % rate give 24, assuming
                // AppliquerTauxMontant treats 20 as a percentage.
                decimal total = DecimalHelper.Add(loyer, prestations);
                // Rounding is applied once, to the final VAT amount, and not to the base.
                return DecimalExtensions.ArrondirMontant(ComptaRules.AppliquerTauxMontant(tauxTVA, total), nbDecimalesArrondi);
            }

            return null;
        }
        #endregion Calculer

        #region Tester si possible operation

        /// <summary>
        /// Cette méthode permet de tester si le statut est possible.
        /// </summary>
        /// <param name="statut">Le statut.</param>
        /// <param name="statutOrigine">Le statut d'origine.</param>
        /// <param name="br">Le business result à compléter.</param>
        public static void TesterPossibleChangerStatutEcheance(EnumStatutEcheanceContrat statut, EnumStatutEcheanceContrat statutOrigine, ref BusinessResult br)
        {
            // verification : changement du statut sur le même type de statut.
            if (statut == statutOrigine)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ChangementSurMemeStatut, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ChangementSurMemeStatut);
            }
        }

        /// <summary>
        /// Cette méthode permet de tester si il est possible de supprimer l'échéance.
        /// </summary>
        /// <param name="estComptabilisee">Est-ce que l'échéance est comptabilisée ?.</param>
        /// <param name="estCloseExercice">Est-ce que l'échéance est dans un exercice clotûré ?.</param>
        /// <param name="estViseeModule">Est-ce que l'échéance est une visé module ?.</param>
        /// <param name="estViseeEntite">Est-ce que l'échéance est une visé entité ?.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> oui si les conditions sont vrai pour la suppression sinon <see langword="false"/> pour la suppression.</returns>
        public static bool EstPossibleSupprimerEcheance(bool estComptabilisee, bool estCloseExercice, bool estViseeModule, bool estViseeEntite, ref BusinessResult br)
        {
            // Every check below runs even after one has failed, so br collects every reason that
            // blocks the deletion, not just the first.
            bool isPossible = true;

            // verification : si l'échéance est comptabilisée ou non.
            if (estComptabilisee)
            {
                // A payment that has been posted can never be deleted, whatever the other flags
                // say.
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.SuppressionComptabilisee, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.SuppressionComptabilisee);

                isPossible = false;
            }

            // verification : si l'échéance est visé module.
            if (estViseeModule)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.SuppressionVisaModule, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.SuppressionVisaModule);

                isPossible = false;
            }

            // verification : si l'échéance est visé entité.
            if (estViseeEntite)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.SuppressionVisaEntite, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.SuppressionVisaEntite);

                isPossible = false;
            }

            // verification : exercice clot
            if (estCloseExercice)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.SuppressionExerciceClot, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.SuppressionExerciceClot);

                isPossible = false;
            }

            return isPossible;
        }

        /// <summary>
        /// Cette méthode permet de tester si il est possible de modifier l'échéance.
        /// </summary>
        /// <param name="estCloseExercice">Est-ce que l'échéance est dans un exercice clotûré ?.</param>
        /// <param name="estViseeModule">Est-ce que l'échéance est une visé module ?.</param>
        /// <param name="estViseeEntite">Est-ce que l'échéance est une visé entité ?.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> oui si les conditions sont vrai pour la modification sinon <see langword="false"/> pour la modification.</returns>
        private static bool EstPossibleModifierEcheance(bool estCloseExercice, bool estViseeModule, bool estViseeEntite, ref BusinessResult br)
        {
            // As with deletion, all three checks are made so that br lists every reason that
            // blocks the change.
            bool isPossible = true;

            // verification : si l'échéance est visé module.
            if (estViseeModule)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationVisaModule, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationVisaModule);

                isPossible = false;
            }

            // verification : si l'échéance est visé entité.
            if (estViseeEntite)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationVisaEntite, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationVisaEntite);

                isPossible = false;
            }

            // verification : exercice clot
            if (estCloseExercice)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationExerciceClot, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationExerciceClot);

                isPossible = false;
            }

            return isPossible;
        }




        /// <summary>
        /// Cette méthode permet de tester si il est possible de modifier la date de la période de l'échéance.
        /// </summary>
        /// <param name="estCloseExercice">Est-ce que l'échéance est dans un exercice clotûré ?.</param>
        /// <param name="estViseeModule">Est-ce que l'échéance est une visé module ?.</param>
        /// <param name="estViseeEntite">Est-ce que l'échéance est une visé entité ?.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> oui si les conditions sont vrai pour la modification sinon <see langword="false"/> pour la modification.</returns>
        public static bool EstPossibleModifierDatePeriodeEcheance(bool estCloseExercice, bool estViseeModule, bool estViseeEntite, ref BusinessResult br)
        {
            // Changing the period dates is limited only by the closed year and the two approvals.
            // The status does not matter here.
            return EcheanceContratRules.EstPossibleModifierEcheance(estCloseExercice, estViseeModule, estViseeEntite, ref br);
        }

        /// <summary>
        /// Cette méthode permet de tester si il est possible de modifier le montant de l'échéance.
        /// </summary>
        /// <param name="estCloseExercice">Est-ce que l'échéance est dans un exercice clotûré ?.</param>
        /// <param name="estViseeModule">Est-ce que l'échéance est une visé module ?.</param>
        /// <param name="estViseeEntite">Est-ce que l'échéance est une visé entité ?.</param>
        /// <param name="statut">Le statut de l'échéance.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> oui si les conditions sont vrai pour la modification sinon <see langword="false"/> pour la modification.</returns>
        public static bool EstPossibleModifierMontantEcheance(bool estCloseExercice, bool estViseeModule, bool estViseeEntite, EnumStatutEcheanceContrat statut, ref BusinessResult br)
        {
            bool isPossible = true;
            // The result of the shared checks becomes the starting value. The status check below
            // can only turn it to false, never back to true.
            isPossible = EcheanceContratRules.EstPossibleModifierEcheance(estCloseExercice, estViseeModule, estViseeEntite, ref br);

            // verification : comptabilisée.
            if (statut == EnumStatutEcheanceContrat.EnCoursAttenduMoulinette || statut == EnumStatutEcheanceContrat.EnCoursAttenduManuel)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationComptabilisee, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationComptabilisee);

                isPossible = false;
            }

            return isPossible;
        }

        /// <summary>
        /// Cette méthode permet de tester si il est possible de modifier la date de facturation de l'échéance.
        /// </summary>
        /// <param name="estCloseExercice">Est-ce que l'échéance est dans un exercice clotûré ?.</param>
        /// <param name="estViseeModule">Est-ce que l'échéance est une visé module ?.</param>
        /// <param name="estViseeEntite">Est-ce que l'échéance est une visé entité ?.</param>
        /// <param name="statut">Le statut de l'échéance.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> oui si les conditions sont vrai pour la modification sinon <see langword="false"/> pour la modification.</returns>
        public static bool EstPossibleModifierDateFacture(bool estCloseExercice, bool estViseeModule, bool estViseeEntite, EnumStatutEcheanceContrat statut, ref BusinessResult br)
        {
            // Uses the same rules as an amount change: the shared checks, and then the block on
            // the two awaiting statuses.
            bool isPossible = EcheanceContratRules.EstPossibleModifierEcheance(estCloseExercice, estViseeModule, estViseeEntite, ref br);

            // verification : comptabilisée.
            if (statut == EnumStatutEcheanceContrat.EnCoursAttenduMoulinette || statut == EnumStatutEcheanceContrat.EnCoursAttenduManuel)
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationComptabilisee, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationComptabilisee);

                isPossible = false;
            }

            return isPossible;
        }
        #endregion Tester si possible operation

        #region Autre

        /// <summary>
        /// Cette méthode permet de déterminer si l'échéance appartient à un exercice ouvert.
        /// </summary>
        /// <param name="dateEcheance">La date de l'échéance.</param>
        /// <param name="exerciceCreationOuvert">Exercice de création ouvert.</param>
        /// <param name="dateFinDernierExerciceClos">La date de facturation de l'échéance à comparer.</param>
        /// <param name="provenance">0 : Création - 1 : Moulinette.</param>
        /// <param name="exerciceMoulinetteClos">Exercice moulinette clos.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> si l'échéance appartient à un exercice ouvert ; sinon, <see langword="false"/>.</returns>
        public static bool EstExerciceEcheanceOuvert(DateTime? dateEcheance, bool exerciceCreationOuvert, DateTime? dateFinDernierExerciceClos, EnumProvenanceContrat provenance, bool exerciceMoulinetteClos, ref BusinessResult br)
        {
            bool isOk = true;

            // For a payment from Moulinettes, only exerciceMoulinetteClos decides whether to stop
            // early. For any other source, only exerciceCreationOuvert does. The date check below
            // runs only when that early exit is not taken.
            if (provenance == EnumProvenanceContrat.MoulinetteDonnees)
            {
                if (!exerciceMoulinetteClos)
                {
                    return true;
                }
            }
            else
            {
                if (exerciceCreationOuvert)
                {
                    return true;
                }
            }

            // If either date is missing, the payment is treated as being in an open year and no
            // violation is added.
            if (!dateEcheance.HasValue || !dateFinDernierExerciceClos.HasValue)
            {
                return true;
            }

            // verification : date facturation <= date fin exercice
            if (DateHelper.IsLessThanOrEqualTo(dateEcheance, dateFinDernierExerciceClos, DateComparisonType.DateOnly))
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationExerciceClot, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationExerciceClot);

                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Cette méthode permet de déterminer si l'échéance est viseée module.
        /// </summary>
        /// <param name="dateEcheance">La date de l'échéance.</param>
        /// <param name="dateFinExerciceVisaModule">La date de facturation de l'échéance à comparer.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> si l'échéance est viseée module ; sinon, <see langword="false"/>.</returns>
        public static bool EstViseeModule(DateTime? dateEcheance, DateTime? dateFinExerciceVisaModule, ref BusinessResult br)
        {
            // The approval test returns true when the payment is approved, which blocks the
            // change. It also adds the violation to br in that case.
            bool isOk = false;

            // If either date is missing, the payment is not treated as approved.
            if (!dateEcheance.HasValue || !dateFinExerciceVisaModule.HasValue)
            {
                return false;
            }

            // verification : date facturation de l'échéance <= date fin exercice module
            if (DateHelper.IsLessThanOrEqualTo(dateEcheance.Value, dateFinExerciceVisaModule.Value, DateComparisonType.DateOnly))
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationVisaModule, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationVisaModule);

                isOk = true;
            }

            return isOk;
        }

        /// <summary>
        /// Cette méthode permet de déterminer si l'échéance est une viseée entité.
        /// </summary>
        /// <param name="dateEcheance">La date de l'échéance.</param>
        /// <param name="dateFinExerciceVisaContrat">La date de facturation de l'échéance à comparer.</param>
        /// <param name="br">Le business result à compléter.</param>
        /// <returns><see langword="true"/> si l'échéance est viseée entité ; sinon, <see langword="false"/>.</returns>
        public static bool EstViseeEntite(DateTime? dateEcheance, DateTime? dateFinExerciceVisaContrat, ref BusinessResult br)
        {
            // If either date is missing, the payment is not treated as approved at entity level
            // and br is left unchanged.
            if (!dateEcheance.HasValue || !dateFinExerciceVisaContrat.HasValue)
            {
                return false;
            }

            // verification : date facturation de l'échéance <= date Visa contrat
            if (DateHelper.IsLessThanOrEqualTo(dateEcheance.Value, dateFinExerciceVisaContrat.Value, DateComparisonType.DateOnly))
            {
                BusinessResultHelperCompta.AddViolation(
                    ref br, BusinessErrorKindsCompta.Contrats.EcheanceContrat.ModificationVisaEntite, BusinessViolationLevel.Error, EcheanceContratErrorsCodes.ModificationVisaEntite);
                return true;
            }

            return false;
        }
        #endregion Autre
    }
}
