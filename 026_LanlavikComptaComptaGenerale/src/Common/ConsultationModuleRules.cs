using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Règles pour le module Consultation
    /// </summary>
    public static class ConsultationModuleRules
    {
        /// <summary>
        /// Rechercher le plus proche radical d'un num de compte par rapport aux liste de radicaux existant
        /// </summary>
        /// <param name="compte">Numéro de compte dont rechercher le radical le plus proche</param>
        /// <param name="tailleCompteMaxi">Taille du compte maximale accepté</param>
        /// <param name="radicauxDossier">Liste des radicaux de la comptabilité en cours</param>
        /// <param name="radicauxEtalon">Liste des radicaux de l'étalon</param>
        /// <param name="radicauxBellatro">Liste des radicaux génériques</param>
        /// <param name="origineListe">Origine du radical retourné</param>
        /// <param name="br">Business Result contenant des erreurs éventuelles</param>
        /// <returns>La paire (radical, id)</returns>
        public static KeyValuePair<string, Guid>? RechercherRadicalCompteLePlusProche(this string compte, int tailleCompteMaxi, Dictionary<string, Guid> radicauxDossier, Dictionary<string, Guid> radicauxEtalon, Dictionary<string, Guid> radicauxBellatro, out EnumRadicalOrigine origineListe, out BusinessResult br)
        {
            // Both lookup overloads validate the same way: a length over tailleCompteMaxi is
            // reported first, and only otherwise is a null or empty account reported, so at most
            // one violation is added.
            br = new BusinessResult();
            origineListe = default(EnumRadicalOrigine);
            if (compte != null && compte.Length > tailleCompteMaxi)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteSuperieurTailleDossier, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteSuperieurTailleDossier, tailleCompteMaxi);
            }
            else if (compte == null || compte.Length == 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteVide, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteInferieur1Caractere);
            }

            // On any violation the out BusinessResult carries the error and the caller gets null;
            // origineListe stays at its default value.
            if (!br.IsSuccess)
            {
                return null;
            }

            // Complétion de 0 jusqu'à la taille maximale du compte
            compte = compte.PadRight(tailleCompteMaxi, '0');

            // Recherche du radical le plus proche en réduisant petit à petit le compte
            KeyValuePair<string, System.Guid>? result;
            // The padded account is shortened one character at a time from the right. For example,
            // "401" with tailleCompteMaxi 6 becomes "401000" and is tried as "401000", "40100",
            // "4010", "401", "40", "4".
            for (var radicalRecherche = string.Copy(compte); radicalRecherche.Length > 0; radicalRecherche = radicalRecherche.Substring(0, radicalRecherche.Length - 1))
            {
                // At each length the lists are tried in a fixed order: dossier, then étalon, then
                // generic. A longer match in a later list therefore wins over a shorter match in
                // the dossier list.
                result = RechercheRadical(radicauxDossier, radicalRecherche);
                if (result != null)
                {
                    origineListe = EnumRadicalOrigine.DOSSIER;
                    return result;
                }

                result = RechercheRadical(radicauxEtalon, radicalRecherche);
                if (result != null)
                {
                    origineListe = EnumRadicalOrigine.ETALON;
                    return result;
                }

                result = RechercheRadical(radicauxBellatro, radicalRecherche);
                if (result != null)
                {
                    origineListe = EnumRadicalOrigine.STANDARD;
                    return result;
                }
            }

            // Reached only when no prefix of any length exists in any of the three lists.
            return null;
        }

        /// <summary>
        /// Rechercher le plus proche radical d'un num de compte par rapport aux liste de radicaux existant
        /// </summary>
        /// <param name="compte">Numéro de compte dont rechercher le radical le plus proche</param>
        /// <param name="tailleCompteMaxi">Taille du compte maximale accepté</param>
        /// <param name="dictionnaireRadicaux">Liste des radicaux</param>
        /// <param name="br">Business Result contenant des erreurs éventuelles</param>
        /// <returns>Radical du compte</returns>
        public static KeyValuePair<string, Guid>? RechercherRadicalCompteLePlusProche(this string compte, int tailleCompteMaxi, Dictionary<string, Guid> dictionnaireRadicaux, out BusinessResult br)
        {
            br = new BusinessResult();

            if (compte != null && compte.Length > tailleCompteMaxi)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteSuperieurTailleDossier, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteSuperieurTailleDossier, tailleCompteMaxi);
            }
            else if (compte == null || compte.Length == 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteVide, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteInferieur1Caractere);
            }

            if (!br.IsSuccess)
            {
                return null;
            }

            // Unlike the three-list overload, this one does not pad the account with zeros, so the
            // search starts from the account exactly as typed.
            KeyValuePair<string, Guid>? result = null;
            var radicalRecherche = string.Copy(compte);
            // A do-while is safe here because validation has already guaranteed at least one
            // character.
            do
            {
                result = RechercheRadical(dictionnaireRadicaux, radicalRecherche);

                if (result != null)
                {
                    return result;
                }

                // Drop the last character and retry, down to a single character.
                radicalRecherche = radicalRecherche.Substring(0, radicalRecherche.Length - 1);
            }
            while (radicalRecherche.Length > 0);

            return null;
        }

        /// <summary>
        /// Permet de déterminer si un radical est présent dans un dictionnaire de radicaux
        /// </summary>
        /// <param name="radicaux">Dictionnaire de radicaux</param>
        /// <param name="compte">Radical à évaluer</param>
        /// <returns></returns>
        private static KeyValuePair<string, Guid>? RechercheRadical(Dictionary<string, Guid> radicaux, string compte)
        {            
            Guid idFaitGenerateurPapa;

            // A null dictionary counts as no match. An entry whose Guid is Guid.Empty is also
            // treated as absent, so such a radical never stops the search.
            if (radicaux != null && radicaux.TryGetValue(compte, out idFaitGenerateurPapa) && !idFaitGenerateurPapa.Equals(Guid.Empty))
            {
                return new KeyValuePair<string, Guid>(compte, idFaitGenerateurPapa);
            }

            return null;
        }

        /// <summary>
        /// Détermine si un compte doit être ignoré en fonction de la liste des radicaux à ignorer.
        /// Il suffit qu'un seul radical soit présent dans le compte pour que ce compte soit ignoré.
        /// </summary>
        /// <param name="compte">Numéro de compte à traiter</param>
        /// <param name="radicaux">Liste des radicaux</param>
        /// <returns>True si le compte est à ignorer, false sinon.</returns>
        public static bool EstRadicalAIgnorer(string compte, IEnumerable<string> radicaux)
        {
            // A null radical list means no account is ever ignored.
            if (radicaux != null)
            {
                foreach (var radical in radicaux)
                {
                    // Blank or whitespace-only radicals are skipped. The account itself must be
                    // non-empty whenever a non-blank radical is tested, otherwise
                    // CompteEmpruntFaitPartieDuRadical throws.
                    if (!string.IsNullOrEmpty(radical.Trim()) && CompteEmpruntFaitPartieDuRadical(compte, radical))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Vérifie que le numéro de compte emprunt fait partie du radical
        /// </summary>
        /// <param name="numeroCompteEmprunt">Numéro du compte emprunt</param>
        /// <param name="radicalCompte">Radical du compte</param>
        /// <returns>True si le numéro de compte fait partie du radical, False sinon</returns>
        /// <exception cref="System.ArgumentNullException">Levée si le numéro du compte ou si le radical du compte sont null ou vides</exception>
        public static bool CompteEmpruntFaitPartieDuRadical(string numeroCompteEmprunt, string radicalCompte)
        {
            if (string.IsNullOrEmpty(numeroCompteEmprunt))
            {
                throw new ArgumentNullException("numeroCompteEmprunt");
            }

            if (string.IsNullOrEmpty(radicalCompte))
            {
                throw new ArgumentNullException("radicalCompte");
            }

            // This is a prefix test: the account belongs to the radical only if it starts with it.
            // The match uses the current culture, not an ordinal comparison.
            return numeroCompteEmprunt.IndexOf(radicalCompte, StringComparison.CurrentCulture) == 0;
        }

        /// <summary>
        /// Indique si un compte est dans l'interval compte début et compte fin
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="compteDebut"></param>
        /// <param name="compteFin"></param>
        /// <returns></returns>
        public static bool CompteFaitPartieInterval(string compte, string compteDebut, string compteFin)
        {
            // Both bounds are inclusive, and the comparison is on strings under the current
            // culture, not on numbers. "41" therefore falls between "4" and "5".
            return
                String.Compare(compte, compteDebut, StringComparison.CurrentCulture) >= 0 &&
                String.Compare(compte, compteFin, StringComparison.CurrentCulture) <= 0;
        }

        /// <summary>
        /// Determine si l'échéance est une charge constatée d'avance ou une charge à payer.
        /// </summary>
        /// <param name="datePaiement">Date de paiement.</param>
        /// <param name="dateFinExercice">Date de fin de l'exercice.</param>
        /// <returns>Indique si c'est une charge constatée d'avance ou une charge à payer.</returns>
        private static bool EstChargeConstateeDavance(DateTime datePaiement, DateTime dateFinExercice)
        {
            // Only the date part is compared. A payment on the last day of the fiscal year, at any
            // time of day, still counts as a prepaid expense.
            return datePaiement.IsLessThanOrEqualTo(dateFinExercice, DateComparisonType.DateOnly);
        }

        /// <summary>
        /// Calcul d'un pourcentage sur un montant.
        ///     pourcentage = 50%
        ///     montant = 100€
        ///     résultat = 50€
        /// </summary>
        /// <param name="montant">Montant duquel on souhaite calculer un pourcentage.</param>
        /// <param name="pourcentage">Pourcentage souhaité.</param>
        /// <param name="nombreDecimales">Nombre de décimales.</param>
        /// <returns>Le résultat.</returns>
        public static decimal CalculerPourcentageDeMontant(decimal montant, decimal pourcentage, int nombreDecimales)
        {
            // The multiplication happens before the division by 100, and rounding is applied once
            // at the end. For example, 100 at 50% gives 50.
            return (montant * pourcentage / 100).ArrondirMontant(nombreDecimales);
        }

        /// <summary>
        /// Mise à jour de la durée de la sous-période.
        /// </summary>
        /// <param name="montant">Montant à appliquer à la proratisation.</param>
        /// <param name="dureeSousPeriode">Durée de la sous-période.</param>
        /// <param name="dureePeriode">Durée de la période complète.</param>
        /// <param name="estArrondiGere">Indique si l'arrondi est géré.</param>
        /// <param name="arrondi">Arrondi.</param>
        /// <param name="nombreDecimales">Nombre de décimales à prendre en compte.</param>
        /// <returns>Le montant de charge de l'exercice.</returns>
        private static decimal calculMontantChargeExercice(decimal montant, ref double dureeSousPeriode, double dureePeriode, bool? estArrondiGere, EnumArrondiMontant? arrondi, int nombreDecimales)
        {
            // Both durations are truncated to whole days before use, so fractional days coming
            // from time components are dropped.
            var duree = (int)dureeSousPeriode;
            var dureeIncrement = (int)dureePeriode;
            // The amount is multiplied before dividing, to keep decimal precision. For example,
            // 1200 over 92 of 365 days gives 302.465..., which becomes 302.47 with 2 decimals. A
            // zero-day échéance makes the divisor 0, and the decimal division throws.
            return ArrondirMontantSelonPreference(estArrondiGere, arrondi, nombreDecimales, montant * duree / dureeIncrement);
        }

        /// <summary>
        /// Arrondit un montant selon les préférences utilisateur
        /// </summary>
        /// <param name="estArrondiGere">Si l'arrondi doit être géré</param>
        /// <param name="arrondi">Arrondi à appliquer</param>
        /// <param name="nombreDecimales">Nombre de décimales</param>
        /// <param name="montant">Montant à arrondir</param>
        /// <returns>Le montant arrondi</returns>
        public static decimal ArrondirMontantSelonPreference(bool? estArrondiGere, EnumArrondiMontant? arrondi, int nombreDecimales, decimal montant)
        {
            // Unit rounding applies only when rounding is explicitly enabled and a unit is given.
            // In every other case, and for unit values not listed below, the amount is rounded to
            // nombreDecimales.
            if (estArrondiGere.HasValue && estArrondiGere == true)
            {
                if (arrondi.HasValue)
                {
                    switch (arrondi)
                    {
                        case EnumArrondiMontant.Centaine:
                            // CIEL-2623
                            return Lanlavik.Math.Round(default(Lanlavik.Math.RoundKind), montant / 100, 0) * 100;
                        case EnumArrondiMontant.Dizaine:
                            // CIEL-2623
                            return Lanlavik.Math.Round(default(Lanlavik.Math.RoundKind), montant / 10, 0) * 10;
                        case EnumArrondiMontant.UniteMonetaire:
                            return Lanlavik.Math.Round(default(Lanlavik.Math.RoundKind), montant, 0);
                    }
                }
            }

            return montant.ArrondirMontant(nombreDecimales);
        }

        /// <summary>
        /// Au sein d'un écheancier, calcul du nombre de jours entre l'échéance et l'échéance suivante.
        /// </summary>
        /// <param name="dateDebutEcheance">Date de début de l'échéance.</param>
        /// <param name="dateDebutEcheanceSuivante">Date de début de l'échéance suivante.</param>
        /// <returns>Nombre de jours courrus dans l'échéance.</returns>
        public static double calculNombreJoursDansEcheance(DateTime dateDebutEcheance, DateTime dateDebutEcheanceSuivante)
        {
            // TotalDays includes any time-of-day difference, so the result can be fractional. It
            // is negative when the dates are reversed.
            return dateDebutEcheanceSuivante.Subtract(dateDebutEcheance).TotalDays;
        }

        /// <summary>
        /// Permet de calculer une charge constatée d'avance ou à payer
        /// Si la date de paiement est antérieure ou égale à la date du dernier jour de l'exercice alors
        /// le montant résultat sera une charge d'avance.
        /// </summary>
        /// <param name="dateDebutEcheance">Date de début de l'échéance</param>
        /// <param name="dateDebutEcheanceSuivante">Date de début de l'échéance suivante.</param>
        /// <param name="dateFinExercice">Date de la fin de l'exercice</param>
        /// <param name="datePaiement">Date prévue de paiement.</param>
        /// <param name="montantEcheance">Montant de l'échéance</param>
        /// <param name="estChargeConstateeDAvance">L'échéance correspond à une charge à payer ou à une charge d'avance</param>
        /// <param name="br">Business Results contenant les erreurs éventuelles</param>
        /// <param name="EstArrondiGere">Indique si l'arrondi est géré.</param>
        /// <param name="arrondi">Arrondi défini.</param>
        /// <param name="nombreDecimales">Nombre de décimales défini dans la préférence "Nombre de décimales des montants" du dossier courant.</param>
        /// <returns>Montant calculé prorata temporis arrondi par défaut à 2 décimales</returns>
        public static decimal? CalculerCharge(DateTime dateDebutEcheance, DateTime dateDebutEcheanceSuivante, DateTime dateFinExercice, DateTime datePaiement, decimal montantEcheance, bool? EstArrondiGere, EnumArrondiMontant? arrondi, int nombreDecimales, out bool? estChargeConstateeDAvance, out BusinessResult br)
        {
            return CalculerCharge(dateDebutEcheance, dateDebutEcheanceSuivante, dateFinExercice, datePaiement, montantEcheance, EstArrondiGere, arrondi, nombreDecimales, out estChargeConstateeDAvance, out _, out _, out br);
        }

        /// <summary>
        /// Permet de calculer une charge constatée d'avance ou à payer
        /// Si la date de paiement est antérieure ou égale à la date du dernier jour de l'exercice alors
        /// le montant résultat sera une charge d'avance.
        /// </summary>
        /// <param name="dateDebutEcheance">Date de début de l'échéance</param>
        /// <param name="dateDebutEcheanceSuivante">Date de début de l'échéance suivante.</param>
        /// <param name="dateFinExercice">Date de la fin de l'exercice</param>
        /// <param name="datePaiement">Date prévue de paiement.</param>
        /// <param name="montantEcheance">Montant de l'échéance</param>
        /// <param name="estArrondiGere">Indique si l'arrondi est géré.</param>
        /// <param name="arrondi">Arrondi défini.</param>
        /// <param name="nombreDecimales">Nombre de décimales défini dans la préférence "Nombre de décimales des montants" du dossier courant.</param>
        /// <param name="estChargeConstateeDAvance">L'échéance correspond à une charge à payer ou à une charge d'avance</param>
        /// <param name="nombreJoursEcheance">Out : nombre de jours entre l'échéance et l'échéance suivante</param>
        /// <param name="nombreJoursPeriode">Out : période en nb de jours</param>
        /// <param name="br">Business Results contenant les erreurs éventuelles</param>
        /// <returns>Montant calculé prorata temporis arrondi par défaut à 2 décimales</returns>
        public static decimal? CalculerCharge(DateTime dateDebutEcheance, DateTime dateDebutEcheanceSuivante, DateTime dateFinExercice, DateTime datePaiement, decimal montantEcheance, bool? estArrondiGere, EnumArrondiMontant? arrondi, int nombreDecimales, out bool? estChargeConstateeDAvance, out double nombreJoursEcheance, out double nombreJoursPeriode, out BusinessResult br)
        {
            // The out values are reset first, so that on a validation error the caller sees null
            // and zero days rather than stale values.
            estChargeConstateeDAvance = null;
            nombreJoursEcheance = 0;
            nombreJoursPeriode = 0;
            br = new BusinessResult();
            // The next échéance must not start before the current one. Equal dates pass this
            // check.
            if (dateDebutEcheanceSuivante.CompareTo(dateDebutEcheance) < 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.DateEcheance1SuperieureDateEcheance2, BusinessViolationLevel.Error, ConsultationModuleCodes.DateEcheance1SuperieurDateEcheance2, dateDebutEcheance.ToShortDateString(), dateDebutEcheanceSuivante.ToShortDateString());
            }

            // Rejects an échéance that does not contain the fiscal year end. Both checks can add a
            // violation in the same call.
            if (dateDebutEcheance.CompareTo(dateFinExercice) > 0 || dateFinExercice.CompareTo(dateDebutEcheanceSuivante) >= 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.DateFinExerciceDoitEtreCompriseEntreDeuxDatesEcheances, BusinessViolationLevel.Error, ConsultationModuleCodes.DateFinExerciceDoitEtreCompriseEntreDeuxDatesEcheances, dateFinExercice.ToShortDateString(), dateDebutEcheance.ToShortDateString(), dateDebutEcheanceSuivante.ToShortDateString());
            }

            if (!br.IsSuccess)
            {
                return null;
            }

            // The payment date alone decides the kind of charge. On or before the year end, the
            // remainder goes to the next year as a prepaid expense; after it, the elapsed part
            // becomes an accrued expense.
            if (EstChargeConstateeDavance(datePaiement, dateFinExercice))
            {
                estChargeConstateeDAvance = true;
                return CalculerChargeConstateeDAvance(dateDebutEcheance, dateDebutEcheanceSuivante, dateFinExercice, datePaiement, montantEcheance, estArrondiGere, arrondi, nombreDecimales, out nombreJoursEcheance, out nombreJoursPeriode);
            }

            estChargeConstateeDAvance = false;
            return CalculerChargeAPayer(dateDebutEcheance, dateDebutEcheanceSuivante, dateFinExercice, datePaiement, montantEcheance, estArrondiGere, arrondi, nombreDecimales, out nombreJoursEcheance, out nombreJoursPeriode);
        }

        /// <summary>
        /// Calcul d'une charge constatée d'avance :
        /// Principe :
        /// - On calcule le nombre de jours entre l'échéance et l'échéance suivante
        /// - On calcule le nombre de jours entre la date de fin d'exercice et la date de debut de l'échéance suivante, cette durée correspond à l'exercice suivant où sera constaté la charge constatée d'avance.
        /// - La charge constatée d'avance se calcul de la manière suivante (montant d'échéance / nombre de jours d'échéance) * nombre de jours de la période qui sera à l'exercice suivant
        /// </summary>
        /// <param name="dateDebutEcheance">Date de début de l'échéance.</param>
        /// <param name="dateDebutEcheanceSuivante">Date de début de l'échéance suivante.</param>
        /// <param name="dateFinExercice">Date de la fin de l'exercice.</param>
        /// <param name="datePaiement">Date de paiement</param>
        /// <param name="montantEcheance">Montant de l'échéance.</param>
        /// <param name="estArrondiGere">Indique si l'arrondi est géré.</param>
        /// <param name="arrondi">Types d'unités associées à l'arrondi.</param>
        /// <param name="nombreDecimales">Nombre de décimales défini dans la préférence "Nombre de décimales des montants" du dossier courant.</param>
        /// <param name="nombreJoursEcheance">Out : nombre de jours entre l'échéance et l'échéance suivante</param>
        /// <param name="nombreJoursPeriode">Out : période en nb de jours</param>
        /// <returns>Montant de la charge constatée d'avance.</returns>
        private static decimal CalculerChargeConstateeDAvance(DateTime dateDebutEcheance, DateTime dateDebutEcheanceSuivante, DateTime dateFinExercice, DateTime datePaiement, decimal montantEcheance, bool? estArrondiGere, EnumArrondiMontant? arrondi, int nombreDecimales, out double nombreJoursEcheance, out double nombreJoursPeriode)
        {
            nombreJoursEcheance = dateDebutEcheanceSuivante.Subtract(dateDebutEcheance).TotalDays;
            DateTime dateFinexercicePlus1Jour = dateFinExercice.AddDays(1);
            // The days counted are those from the day after the year end up to the next échéance.
            // For example, an échéance from 1 Dec to 1 Mar (90 days, non-leap year) with a year
            // end on 31 Dec gives 59 days, so 900 becomes 590.
            nombreJoursPeriode = dateDebutEcheanceSuivante.Subtract(dateFinexercicePlus1Jour).TotalDays;
            return calculMontantChargeExercice(montantEcheance, ref nombreJoursPeriode, nombreJoursEcheance, estArrondiGere, arrondi, nombreDecimales);
        }

        /// <summary>
        /// Calcul d'une charge à payer :
        /// Principe :
        /// - Calcul du nombre de jours entre la date de l'échéance et la date de début de l'échéance suivante. (dateDebutEcheanceSuivante - dateDebutEcheance)
        /// - Calcul du nombre de jours entre la date de début d'échéance et la date de fin de l'exercice. (dateFinExercice - dateDebutEcheance + 1)
        /// - La charge un payer se calcul de la manière suivante (montant d'échéance / nombre de jours de l'échéance) * nombre de jours de la période qui sera à l'exercice en cours
        /// </summary>
        /// <param name="dateDebutEcheance">Date de début de l'échéance.</param>
        /// <param name="dateDebutEcheanceSuivante">Date de début de l'échéance suivante.</param>
        /// <param name="dateFinExercice">Date de la fin de l'exercice.</param>
        /// <param name="datePaiement">Date de paiement</param>
        /// <param name="montantEcheance">Montant de l'échéance.</param>
        /// <param name="arrondi">Types d'unités associées à l'arrondi.</param>
        /// <param name="estArondiGere">Indique si l'arrondi est géré.</param>
        /// <param name="nombreDecimales">Nombre de décimales défini dans la préférence "Nombre de décimales des montants" du dossier courant.</param>
        /// <param name="nombreJoursEcheance">Out : nombre de jours entre l'échéance et l'échéance suivante</param>
        /// <param name="nombreJoursPeriode">Out : période en nb de jours</param>
        /// <returns>Montant de la charge à payer.</returns>
        private static decimal CalculerChargeAPayer(DateTime dateDebutEcheance, DateTime dateDebutEcheanceSuivante, DateTime dateFinExercice, DateTime datePaiement, decimal montantEcheance, bool? estArondiGere, EnumArrondiMontant? arrondi, int nombreDecimales, out double nombreJoursEcheance, out double nombreJoursPeriode)
        {
            nombreJoursEcheance = dateDebutEcheanceSuivante.Subtract(dateDebutEcheance).TotalDays;
            // The days counted run from the échéance start up to and including the year end. With
            // the same example, that is 31 days, so 900 becomes 310. This complements the prepaid
            // split, and 590 + 310 = 900.
            nombreJoursPeriode = dateFinExercice.Subtract(dateDebutEcheance).TotalDays + 1;
            return calculMontantChargeExercice(montantEcheance, ref nombreJoursPeriode, nombreJoursEcheance, estArondiGere, arrondi, nombreDecimales);
        }

        /// <summary>
        /// Détermine la date de début et la date de fin de la plage de dates d'un filtre courant.
        /// </summary>
        /// <param name="exercices">Liste des exercices composants la période.</param>
        /// <param name="dateSituation">Date de situation.</param>
        /// <param name="dateExerciceDefautDebut">Date de début de l'exercice où se trouve la Date situation.</param>
        /// <param name="dateExerciceDefautFin">Date de fin de l'exercice où se trouve la Date situation.</param>
        /// <param name="dateDebut">Date de début du filtre.</param>
        /// <param name="dateFin">Date de fin du filtre.</param>
        public static void DeterminerDateConsultation(IEnumerable<Exercice> exercices, DateTime? dateSituation, DateTime dateExerciceDefautDebut, DateTime dateExerciceDefautFin, out DateTime dateDebut, out DateTime dateFin)
        {
            // Closed fiscal years are left out, so a situation date that falls in a closed year
            // falls back to the default bounds.
            var exercicesOuverts = exercices.Where(e => e.EtatExerciceId != EtatExercice.Clos).OrderBy(e => e.DtDeb);
            if (dateSituation != null)
            {
                Exercice exerciceSituation = ExerciceRules.ObtenirExercice(exercicesOuverts, dateSituation.Value);
                if (exerciceSituation != null)
                {
                    // The range runs from the start of the year containing the situation date up
                    // to the situation date itself, not to the end of that year.
                    dateDebut = exerciceSituation.DtDeb;
                    dateFin = dateSituation.Value;
                }
                else
                {
                    dateDebut = dateExerciceDefautDebut;
                    dateFin = dateExerciceDefautFin;
                }
            }
            else
            {
                dateDebut = dateExerciceDefautDebut;
                dateFin = dateExerciceDefautFin;
            }
        }

        /// <summary>
        /// Détermine l'exercice qui sélectionné dans la liste des exercices pour la période choisie.
        /// </summary>
        /// <param name="exercices">Liste des exercices.</param>
        /// <param name="dateSituation">Date de situation.</param>
        /// <param name="dateDebutFiltre">Date de début du filtre.</param>
        /// <param name="dateFinFiltre">Date de fin du filtre.</param>
        /// <returns></returns>
        public static Exercice DeterminerExerciceSelection(IEnumerable<Exercice> exercices, DateTime? dateSituation, DateTime dateDebutFiltre, DateTime dateFinFiltre)
        {
            // When the filter ends on the situation date, the year must start on the filter start
            // and still cover the situation date. Otherwise the filter must match a year's bounds
            // exactly.
            if (dateSituation != null && dateSituation.Value.IsEqualTo(dateFinFiltre, DateComparisonType.DateOnly))
            {
                return exercices.Where(e => e.DtDeb.IsEqualTo(dateDebutFiltre, DateComparisonType.DateOnly) &&
                                      e.DtFin.IsGreaterThanOrEqualTo(dateSituation.Value, DateComparisonType.DateOnly))
                                      .OrderBy(e => e.DtDeb)
                                      .FirstOrDefault();
            }
            else
            {
                return exercices
                    .Select(exe => exe)
                    .FirstOrDefault(exe => ExerciceRules.VerifierIntervalIdentique(exe, dateDebutFiltre, dateFinFiltre));
            }
        }

        /// <summary>
        /// Determine les dates de controle des montants des comptes (Date Debut et Date Fin)
        /// </summary>        
        /// <param name="exercices">Liste des exercices</param>
        /// <param name="dateDebutFiltre">Date debut du filtre des ecritures</param>
        /// <param name="dateFinFiltre">Date fin du filtre des ecritures</param>
        /// <param name="dateSituation">Date de situation. Null si pas d'ecart sur la situation</param>
        /// <returns>
        /// Comparaison des ecarts sur la Date situation : 
        /// - Si l'utilisateur a saisit une date qui ne correspond pas a la borne de fin du filtre (mais correspond a une date de situation) on prend cette date comme borne fin des controles
        /// - Sinon on determine la borne de fin de l'exercice correspondant (ou est la date de fin du filtre)
        /// </returns>
        public static IntervalDate DeterminerDatesControleDesEcarts(IEnumerable<Exercice> exercices, DateTime dateDebutFiltre, DateTime dateFinFiltre, DateTime? dateSituation)
        {
            var intervalCompleDates = new IntervalDate();

            // The filter dates are kept as they are when no fiscal year contains the filter end.
            intervalCompleDates.DateDebut = dateDebutFiltre;
            intervalCompleDates.DateFin = dateFinFiltre;

            // Recherche de l'exercice correspondant a la date de Fin du filtre
            Exercice exercice = ExerciceRules.ObtenirExercice(exercices, dateFinFiltre);

            if (exercice != null)
            {
                // Prise en compte de la borne de debut de l'exercice
                intervalCompleDates.DateDebut = exercice.DtDeb;

                // Si la date de fin de l'exercice correspond a la date de fin on controle sur la date de situation
                // Sinon on prend la date de fin de l'exercice comme date de fin de controle
                if (dateSituation != null && dateFinFiltre.IsEqualTo(dateSituation, DateComparisonType.DateOnly))
                {
                    // Si la date de situation est differente de la fin de l'exercice on prend cette date comme date de fin de controle
                    intervalCompleDates.DateFin = dateFinFiltre;
                }
                else
                {
                    // On prend la date de fin de l'exercice comme date de fin de controle
                    intervalCompleDates.DateFin = exercice.DtFin;
                }
            }

            return intervalCompleDates;
        }

        /// <summary>
        /// Permet de comparer un numéro d'une entité de l'interface avec le numéro de comptabilité
        /// Exemple 
        ///     Numéro comptabilité : "00"
        ///     Numéro entité : "00"
        ///     Résultat : True
        /// 
        ///     Numéro comptabilité : "00"
        ///     Numéro entité : "0000"
        ///     Résultat : True
        /// 
        ///     Numéro comptabilité : "00"
        ///     Numéro entité : "00AB"
        ///     Résultat : True
        /// </summary>
        /// <param name="numeroEntite">Numéro de l'entité</param>
        /// <param name="numeroCompta">Numéro de compta</param>
        /// <param name="autoriserNull"></param>
        /// <returns>True si les numéros correspondent. False</returns>
        public static bool ComparerNumeroAvecComptabilite(string numeroEntite, string numeroCompta, bool autoriserNull)
        {
            // An empty accounting number matches everything when null is allowed, and matches
            // nothing otherwise.
            if (autoriserNull && string.IsNullOrEmpty(numeroCompta))
            {
                return true;
            }

            if (!autoriserNull && string.IsNullOrEmpty(numeroCompta))
            {
                return false;
            }

            string parent = string.Empty;
            if (numeroEntite != null)
            {
                parent = numeroEntite;
            }

            // Comparaison du numéro de comptabilité avec les numéros des entités de l'interface
            return parent.ToUpper().Contains(numeroCompta.ToUpper());
        }

        /// <summary>
        /// Retourne, si le compte en parametre est a Null le Compte de remplacement sinon le Compte inchangé
        /// </summary>
        /// <param name="compteRemplacement">Compte de remplacement</param>
        /// <param name="compte">Compte à verifier</param>
        /// <param name="tailleCompte">Taille du compte</param>
        public static string CompteDeRemplacementSiInexistant(string compteRemplacement, string compte, int tailleCompte)
        {
            // A non-empty account is returned untouched, even when it is longer than tailleCompte;
            // only the replacement account is truncated.
            if (string.IsNullOrEmpty(compte))
            {
                if (string.IsNullOrEmpty(compteRemplacement))
                {
                    return null;
                }

                // Si le compte est superieur à la taille de la compta, alors on le reduit aux champs
                // le nombre de carecteres attendus.
                if (compteRemplacement.Length > tailleCompte)
                {
                    compteRemplacement = compteRemplacement.Substring(0, tailleCompte);
                }

                return compteRemplacement;
            }

            return compte;
        }

        /// <summary>
        /// Vérifie que le transfert des écritures est possible
        /// </summary>
        /// <param name="enumTypeVisa"></param>
        /// <param name="isExerciceVise"></param>
        /// <returns></returns>
        public static BusinessResult VerifierTransfertEcriturePossible(EnumTypeVisa enumTypeVisa , bool isExerciceVise)
        {
            var br = new BusinessResult();

            // Both conditions are checked independently, so a single result can carry two
            // violations.
            if (isExerciceVise)
            {
                // Message : "Erreur: Le transfert est impossible. L'exercice est visé."
                br.Violations.Add(BusinessErrorKindsCompta.Ecriture.TransfertEcritureImpossible, BusinessViolationLevel.Error, ConsultationModuleCodes.TransfertEcritureImpossibleExerciceVise);
            }

            if (enumTypeVisa == EnumTypeVisa.VisaModule)
            {
                // Message : "Erreur: Le transfert est impossible : la pose de visa du module n'est pas autorisée car elle rendrait impossible le transfert de certaines écritures."
                br.Violations.Add(BusinessErrorKindsCompta.Ecriture.TransfertEcritureImpossible, BusinessViolationLevel.Error, ConsultationModuleCodes.TransfertEcritureImpossibleVisaModulePose);
            }

            return br;
        }

        /// <summary>
        /// Vérifie que l'annulation du transfert des écritures est possible
        /// </summary>
        /// <param name="enumTypeVisa"></param>
        /// <param name="isExerciceVise"></param>
        /// <returns></returns>
        public static BusinessResult VerifierAnnulationTransfertEcriturePossible(EnumTypeVisa enumTypeVisa, bool isExerciceVise)
        {
            var br = new BusinessResult();

            // Both conditions are checked independently, so a single result can carry two
            // violations.
            if (isExerciceVise)
            {
                // Message : "Erreur: L'annulation du transfert est impossible. L'exercice est visé."
                br.Violations.Add(BusinessErrorKindsCompta.Ecriture.AnnulationTransfertEcritureImpossible, BusinessViolationLevel.Error, ConsultationModuleCodes.AnnulationTransfertEcritureImpossibleExerciceVise);
            }

            if (enumTypeVisa == EnumTypeVisa.VisaModule)
            {
                // Message : "Erreur: L'annulation du transfert est impossible : la pose de visa du module n'est pas autorisée car elle rendrait impossible l'annulation du transfert de certaines écritures."
                br.Violations.Add(BusinessErrorKindsCompta.Ecriture.AnnulationTransfertEcritureImpossible, BusinessViolationLevel.Error, ConsultationModuleCodes.AnnulationTransfertEcritureImpossibleVisaModulePose);
            }

            return br;
        }

        /// <summary>
        /// Verifie qu'il est possible de saisir la date de situation
        /// </summary>
        /// <param name="enumTypeVisa">Type de visa courant</param>
        public static BusinessResult VerifierSaisieDateSituationPossible(EnumTypeVisa enumTypeVisa)
        {
            var br = new BusinessResult();

            if (enumTypeVisa == EnumTypeVisa.VisaModule)
            {
                // Message : "Il n'est pas possible de saisir la date de situation car un visa module a été posé. Vous devez d'abord déposer le visa du module."
                br.Violations.Add(BusinessErrorKindsCompta.Common.SaisieDateSituationImpossibleModuleVise, BusinessViolationLevel.Error, ConsultationModuleCodes.SaisieDateSituationImpossibleModuleVise);
            }

            return br;
        }        

        /// <summary>
        /// Vérifie qu'il est possible de poser un visa de module en fonction du type de visa courant et de l'exercice
        /// </summary>
        /// <param name="enumTypeVisaCourant">Type de visa sélectionné dans l'interface</param>
        /// <param name="exercice">Exercice</param>
        /// <param name="periodeExercice">Periode de l'exercice</param>
        /// <param name="dateDebut">Date début du filtre</param>
        /// <param name="dateFin">Date fin du filtre</param>
        public static BusinessResult VerifierPoseVisaModulePossible(EnumTypeVisa enumTypeVisaCourant, Exercice exercice, Periode periodeExercice, DateTime dateDebut, DateTime dateFin)
        {
            // The period check comes first and returns early. When it fails, periodeExercice is
            // never read.
            var br = VerifierPoseVisaModulePossibleSelonPeriodeFiltre(exercice, dateDebut, dateFin);

            if (br.HasViolations())
            {
                return br;
            }
            
            // periodeExercice is dereferenced only when the current visa is a module visa.
            if (enumTypeVisaCourant == EnumTypeVisa.VisaModule && PeriodeRules.EstPeriodeVise(periodeExercice))
            {
                // On ne peut pas sélectionner le filtre : que le visa du module 
                br.Violations.Add(BusinessErrorKindsCompta.Common.DeposeVisaModuleAvecExerciceViseInterdit, BusinessViolationLevel.Error, ConsultationModuleCodes.DeposeVisaModuleImpossibleExerciceVise);
            }

            return br;
        }        

        /// <summary>
        /// Vérifie qu'il est possible de poser un visa de module en fonction de la période
        /// </summary>
        /// <param name="exercice">Exercice</param>
        /// <param name="dateDebut">Date début du filtre</param>
        /// <param name="dateFin">Date fin du filtre</param>
        public static BusinessResult VerifierPoseVisaModulePossibleSelonPeriodeFiltre(Exercice exercice, DateTime dateDebut, DateTime dateFin)
        {
            var br = new BusinessResult();

            // The filter must match the fiscal year's bounds exactly, by date only. A missing year
            // or one without an id fails in the same way.
            if (exercice == null || exercice.Id.IsNullOrEmpty() || !dateDebut.IsEqualTo(exercice.DtDeb, DateComparisonType.DateOnly) || !dateFin.IsEqualTo(exercice.DtFin, DateComparisonType.DateOnly))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.DateHorsExercices, BusinessViolationLevel.Error, "ComptaGenerale.Common.ConsultationModule.GestionVisaModuleInterditPeriodeIncorrecte");
                return br;
            }

            return br;
        }

        /// <summary>
        /// Vérifie qu'il est possible de poser un visa d'entité en fonction de la période
        /// </summary>   
        /// <param name="isDatesConsultationHorsExercice">Indique si les dates de consultation est en dehors de l'exercice(s) et donc ne coincide pas avec l'exercice correspondant</param>
        public static BusinessResult VerifierPoseVisaEntitePossible(bool isDatesConsultationHorsExercice)
        {
            var br = new BusinessResult();

            if (isDatesConsultationHorsExercice)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.DateHorsExercices, BusinessViolationLevel.Error, "ComptaGenerale.Common.ConsultationModule.PoseVisaEntiteInterditPeriodeIncorrecte");
            }

            return br;
        }

        /// <summary>
        /// Verifie s'il y a des enums de remplacement si l'enum de la base/dossier n'est pas renseignée
        /// </summary>
        /// <param name="enumRadical">Valeur de l'enum radical (celui de la base/long-tbl)</param>
        /// <param name="enumDossier">Valeur de l'enum dossier</param>
        /// <returns>Retourne l'enum de remplacement si il est renseigné sinon l'enum radical</returns>
        public static T EnumereDeRemplacementSiInexistant<T>(T enumRadical, T? enumDossier)
         where T : struct
        {
            // A dossier value, when present, always overrides the radical value.
            if (enumDossier.HasValue)
            {
                return enumDossier.Value;
            }

            return enumRadical;
        }
    }
}
