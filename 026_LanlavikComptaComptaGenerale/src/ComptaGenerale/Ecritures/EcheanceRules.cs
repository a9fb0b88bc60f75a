using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static class EcheanceRules
    {
        #region Calcul echeance

        /// <summary>
        /// Calcule la date d'échéance en fonction des paramètres d'échéance saisie du compte
        /// </summary>
        /// <param name="dateDepart">Date de départ pour le calcul de l'échéance : la date de la pièce (sous réserve du type d'échéance saisie du compte)</param>
        /// <param name="compte">Compte</param>
        /// <returns>Date d'échéance calculée</returns>
        public static DateTime? CalculerDateEcheance(DateTime? dateDepart, Compte compte)
        {
            DateTime? dateEcheance = null;

            // An account with no delay type gives a null due date.
            if (compte.CompteParamSaisie.TypeDelaiRgltId.HasValue)
            {
                switch (compte.CompteParamSaisie.TypeDelaiRgltId.Value)
                {
                    case TypeDelaiRglt.Date:
                        dateEcheance = AjouterDelaiADate(compte.CompteParamSaisie.UniteDelaiApresDtFactureId, compte.CompteParamSaisie.DelaiApresDtFacture, dateDepart);
                        break;
                    // Decade terms round the shifted date up to the next decade end (the 10th, the
                    // 20th or the 30th), then add the second delay counted from that decade end.
                    // For example, 25 March becomes 30 March, and 31 March becomes 10 April.
                    case TypeDelaiRglt.Decade:
                        dateEcheance = AjouterDelaiADate(compte.CompteParamSaisie.UniteDelaiApresDtFactureId, compte.CompteParamSaisie.DelaiApresDtFacture, dateDepart);
                        // A null start date reaches this line unchanged and gives a null due date,
                        // as with the other delay types.
                        if (!dateEcheance.HasValue) break;
                        if (dateEcheance.Value.Day <= 10)
                        {
                            // The time of day is carried over so that only the day changes.
                            dateEcheance = new DateTime(dateEcheance.Value.Year, dateEcheance.Value.Month, 10, dateEcheance.Value.Hour, dateEcheance.Value.Minute, dateEcheance.Value.Second, dateEcheance.Value.Millisecond);
                        }
                        else if (dateEcheance.Value.Day <= 20)
                        {
                            dateEcheance = new DateTime(dateEcheance.Value.Year, dateEcheance.Value.Month, 20, dateEcheance.Value.Hour, dateEcheance.Value.Minute, dateEcheance.Value.Second, dateEcheance.Value.Millisecond);
                        }
                        else if (dateEcheance.Value.Day <= 30)
                        {
                            // February has fewer than 30 days, so days 21 to 29 clamp to its last
                            // day. For example, 25 February 2023 becomes 28 February.
                            if (DateTime.DaysInMonth(dateEcheance.Value.Year, dateEcheance.Value.Month) < 30)
                                dateEcheance = new DateTime(dateEcheance.Value.Year, dateEcheance.Value.Month, DateTime.DaysInMonth(dateEcheance.Value.Year, dateEcheance.Value.Month), dateEcheance.Value.Hour, dateEcheance.Value.Minute, dateEcheance.Value.Second, dateEcheance.Value.Millisecond);
                            else
                                dateEcheance = new DateTime(dateEcheance.Value.Year, dateEcheance.Value.Month, 30, dateEcheance.Value.Hour, dateEcheance.Value.Minute, dateEcheance.Value.Second, dateEcheance.Value.Millisecond);
                        }
                        else if (dateEcheance.Value.Month == 12)
                        {
                            dateEcheance = new DateTime(dateEcheance.Value.Year + 1, 1, 10, dateEcheance.Value.Hour, dateEcheance.Value.Minute, dateEcheance.Value.Second, dateEcheance.Value.Millisecond);
                        }
                        else
                        {
                            dateEcheance = new DateTime(dateEcheance.Value.Year, dateEcheance.Value.Month + 1, 10, dateEcheance.Value.Hour, dateEcheance.Value.Minute, dateEcheance.Value.Second, dateEcheance.Value.Millisecond);
                        }
                        // The second delay counts from the decade end, not from the start date.
                        dateEcheance = AjouterDelaiADate(compte.CompteParamSaisie.UniteDelaiApresFinDecadeId, compte.CompteParamSaisie.DelaiApresFinDecade, dateEcheance);
                        break;
                    // End-of-month terms add the invoice delay, jump to the last day of that
                    // month, then add the second delay.
                    case TypeDelaiRglt.FinDeMois:
                        dateEcheance = AjouterDelaiADate(compte.CompteParamSaisie.UniteDelaiApresDtFactureId, compte.CompteParamSaisie.DelaiApresDtFacture, dateDepart);
                        dateEcheance = DateTimeHelper.GetLastDayOfMonthDate(dateEcheance);
                        dateEcheance = AjouterDelaiADate(compte.CompteParamSaisie.UniteDelaiApresFinDecadeId, compte.CompteParamSaisie.DelaiApresFinDecade, dateEcheance);
                        break;
                }
            }

            return dateEcheance;
        }

        /// <summary>
        /// Ajoute un delai ( au sens : nombre de jours ou nombre de mois ) à une date
        /// </summary>
        /// <param name="unite">unité du delai : jour ou mois</param>
        /// <param name="delai">nombre de jours ou de mois à ajouter</param>
        /// <param name="date">Date à laquelle on ajoute le délai</param>
        /// <returns>Date nouvellement calculée ou date initiale inchangée pour des paramètres incorrects</returns>
        private static DateTime? AjouterDelaiADate(UniteDelaiRglt? unite, int delai, DateTime? date)
        {
            DateTime? date2 = date;
            if (date != null)
            {
                // A null or unrecognised unit leaves the date unchanged, so a missing unit means
                // no delay rather than an error.
                if (unite == UniteDelaiRglt.Jour)
                {
                    date2 = date.Value.AddDays(delai);
                }
                else if (unite == UniteDelaiRglt.Mois)
                {
                    // AddMonths clamps to the end of the target month. For example, 31 January
                    // plus 1 month gives 28 or 29 February.
                    date2 = date.Value.AddMonths(delai);
                }
            }

            return date2;
        }
        #endregion calcul échéance

        #region Contrôle & Validation

        /// <summary>
        /// Controle le type de règlement d'une échéance modifiée
        /// </summary>
        /// <remarks>    
        /// Message d'erreurs :
        /// Code                                                                 Description
        /// ------------------------------------------------------------         -----------
        /// ComptaGenerale.Ecritures.EcrituresErrors.EcheanceRgltNonModifiable   Le type de règlement de l'échéance n'est pas modifiable une fois l'échéance créée en base.
        /// </remarks> 
        /// <param name="echeanceBase">Echéance existante en base</param>
        /// <param name="echeanceModifiee">Echéance modifiée</param>
        /// <param name="fournisseurDonneesEcrzenmeDexble">Référence vers l'objet qui permet aux règles d'accéder aux données</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult ControlerTypeRgltEcheanceModifiee(EcheanceMouvement echeanceBase, EcheanceMouvement echeanceModifiee, IFournisseurDonneesEcritureComptable fournisseurDonneesEcrzenmeDexble)
        {
            var resultat = new BusinessResult();

            // The check applies only when both the stored and the modified installment have a
            // status other than NonRegle. In every other case it returns an empty result.
            if (echeanceBase != null && echeanceModifiee != null && echeanceBase.StatutReglement != StatutReglementEcheance.NonReglee && echeanceModifiee.StatutReglement != StatutReglementEcheance.NonReglee)
            {
                BusinessResult<List<ModeReglementCO>> modesRegelments = fournisseurDonneesEcrzenmeDexble.ChargerListeModeReglement(echeanceModifiee.DossierId);
                // Merging keeps the loading errors in the result. An empty list skips the type
                // comparison without adding an error.
                resultat.Merge(modesRegelments);
                if (modesRegelments.IsSuccess && !modesRegelments.Value.IsNullOrEmpty())
                {
                    //Contrôle du type de règlement
                    TypeReglement? nouveauType = TypeReglement.Aucun;
                    TypeReglement? ancienType = TypeReglement.Aucun;
                    // An empty payment mode id keeps TypeReglement.Aucun, so clearing the mode
                    // counts as a type change unless the other side's mode type is Aucun as well.
                    if (!echeanceBase.ModeReglementId.IsNullOrEmpty())
                    {
                        ModeReglementCO modeEcheanceModifiee = modesRegelments.Value.FirstOrDefault(m => m.Id.IsEqual(echeanceBase.ModeReglementId));
                        if (modeEcheanceModifiee != null)
                        {
                            nouveauType = modeEcheanceModifiee.TypeReglement;
                        }
                    }
                    if (!echeanceModifiee.ModeReglementId.IsNullOrEmpty())
                    {
                        ModeReglementCO modeEcheanceBase = modesRegelments.Value.FirstOrDefault(m => m.Id.IsEqual(echeanceModifiee.ModeReglementId));
                        if (modeEcheanceBase != null)
                        {
                            ancienType = modeEcheanceBase.TypeReglement;
                        }
                    }

                    // The comparison is symmetric, so it does not matter which variable holds
                    // which installment's type. Any difference adds the EcheanceRgltNonModifiable
                    // error.
                    if (nouveauType != ancienType)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification, "ComptaGenerale.Ecritures.EcrituresErrors.EcheanceRgltNonModifiable");
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Détermine si une échéance est liée à un réglement fournisseur
        /// </summary>
        /// <param name="noRgltEcheance">Numéro de règlement de l'échéance </param>
        /// <returns> true si l'échéance est liée à un règlement réalisé depuis les fournisseurs, sinon false </returns>
        public static bool EstEcheanceLieeRgltFournisseur(string noRgltEcheance)
        {
            // Any non-blank settlement number counts as a link to a supplier settlement.
            return !string.IsNullOrWhiteSpace(noRgltEcheance);
        }

        /// <summary>
        /// Cette règle vérifie si le montant d'un mouvement correspond à au cumul des montants du mouvement
        /// </summary>
        /// <param name="montantMouvementDebit"> Montant du mouvement débit </param>
        /// <param name="montantMouvementCredit"> Montant du mouvement crédit </param>
        /// <param name="echeancesMvt"> Échéances du mouvement </param>
        /// <returns> Vrai, si le montant respecte les critères, sinon faux </returns>
        public static BusinessResult EstTotalEcheancesMouvementCoherent(decimal? montantMouvementDebit, decimal? montantMouvementCredit, IEnumerable<IEcheanceMouvement> echeancesMvt)
        {
            decimal? montantMouvement = null;
            // When both amounts are present, a zero debit means the credit is used. For example,
            // debit 0 and credit 150 give 150. A non-zero debit always takes precedence.
            if (montantMouvementDebit.HasValue && montantMouvementCredit.HasValue)
            {
                montantMouvement = montantMouvementDebit.Value == decimal.Zero ? montantMouvementCredit.Value : montantMouvementDebit.Value;
            }
            else
            {
                // When only one amount is present, that one is used. When neither is, the amount
                // stays null.
                montantMouvement = montantMouvementDebit ?? montantMouvementCredit;
            }

            return EstTotalEcheancesMouvementCoherent(montantMouvement, echeancesMvt);
        }

        /// <summary>
        /// Cette règle vérifie si le montant d'un mouvement correspond à au cumul des montants du mouvement
        /// </summary>
        /// <param name="montantMouvement"> Montant du mouvement </param>
        /// <param name="echeancesMvt"> Échéances du mouvement </param>
        /// <returns> Vrai, si le montant respecte les critères, sinon faux </returns>
        public static BusinessResult EstTotalEcheancesMouvementCoherent(decimal? montantMouvement, IEnumerable<IEcheanceMouvement> echeancesMvt)
        {
            var resultatVerification = new BusinessResult();

            // A null or empty installment list adds no error, whatever the movement amount.
            if (echeancesMvt != null && echeancesMvt.HasElement())
            {
                decimal? totalEcheancesMvt = null;
                foreach (IEcheanceMouvement echeAmount in echeancesMvt)
                {
                    totalEcheancesMvt = (totalEcheancesMvt ?? 0) + echeAmount.Montant;
                }

                if (totalEcheancesMvt != null)
                {
                    // A missing movement amount counts as a mismatch as soon as at least one
                    // installment exists. The total must equal the movement amount as
                    // DecimalHelper compares them.
                    if (!montantMouvement.HasValue || !DecimalHelper.Equals(montantMouvement, totalEcheancesMvt))
                    {
                        resultatVerification.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CumulMontantEcheance");
                    }
                }
            }

            return resultatVerification;
        }

        /// <summary>
        /// Recherche et retourne parmi les Infos de base du Mvt celui qui est renseigné ( montant crédit ou montant débit)
        /// </summary>
        /// <param name="mvtInfosBase">Informations de bases d'un mouvement</param>
        /// <returns>retourne le montant crédit ou le montant débit</returns>
        public static decimal DonnerMontantEcheance(IMvtInfosBase mvtInfosBase)
        {
            decimal montant = 0;

            // Here the credit takes precedence, the reverse of the total check: a non-zero credit
            // wins, and a zero credit falls back to the debit. If both are absent, the result is
            // 0.
            if (mvtInfosBase.MontantCredit.HasValue)
            {
                if (mvtInfosBase.MontantDebit.HasValue)
                {
                    montant = mvtInfosBase.MontantCredit.Value != 0 ? mvtInfosBase.MontantCredit.Value : mvtInfosBase.MontantDebit.Value;
                }
                else
                {
                    montant = mvtInfosBase.MontantCredit.Value;
                }
            }
            else
            {
                if (mvtInfosBase.MontantDebit.HasValue)
                {
                    montant = mvtInfosBase.MontantDebit.Value;
                }
            }

            return montant;
        }

        /// <summary>
        /// Vérifie les les échéances de la collection de mouvements
        /// </summary>
        /// <param name="mouvements">Mouvements</param>
        /// <returns>Résultat de la vérification (EstValide = true si toutes les échéances sont valides, par exemple montant des échéances total montant des mouvements, false sinon)</returns>
        public static BusinessResult ControlerEcheancesMontantMouvements(IEnumerable<Mouvement> mouvements)
        {
            var resultatValidation = new BusinessResult();

            if (mouvements != null && mouvements.HasElement())
            {
                foreach (Mouvement mouvementCourant in mouvements)
                {
                    // A movement without base info or without an installment list is skipped, not
                    // reported.
                    if (mouvementCourant.MvtInfosBase != null && mouvementCourant.ListeEcheanceMouvement != null)
                    {
                        resultatValidation.Merge(EstTotalEcheancesMouvementCoherent(mouvementCourant.MvtInfosBase.MontantDebit, mouvementCourant.MvtInfosBase.MontantCredit, mouvementCourant.ListeEcheanceMouvement));
                        // The result accumulates across movements, so the loop stops at the first
                        // movement whose installments fail. Only that movement's error is
                        // reported.
                        if (!resultatValidation.IsSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return resultatValidation;
        }

        #endregion Contrôle & Validation
    }
}
