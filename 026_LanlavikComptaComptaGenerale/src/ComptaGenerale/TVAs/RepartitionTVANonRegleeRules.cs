using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe contenant règles fonctionnelles - répartition des lignes NR manuelles
    /// </summary>
    public static class RepartitionTVANonRegleeRules
    {
        #region Calculs montants / pourcentage

        public static decimal CalculerMontantARepartir(decimal montantTTC, decimal montantAutre)
        {
            // The amount to spread is the TTC minus the other amount, rounded to 2 decimals. For
            // example, 150.00 - 30.00 = 120.00.
            return (montantTTC - montantAutre).Round(2);
        }

        public static decimal CalculerMontantTTCLigneModifPourcent(decimal montantARepartir, decimal pourcentLigne)
        {
            // Applies a percentage to the amount to spread. For example, 120.00 * 25 / 100 =
            // 30.00. The result keeps the sign of the amount, so a negative percentage gives a
            // negative TTC.
            return (montantARepartir * pourcentLigne / 100).Round(2);
        }

        public static decimal CalculerPourcentTTCLigneModifTTC(decimal montantARepartir, decimal montantTTCLigne)
        {
            // A zero amount to spread yields 0% instead of dividing by zero. The share keeps 5
            // decimals, so 30.00 of 120.00 gives 25.00000 and 10.00 of 30.00 gives 33.33333.
            return (montantARepartir == decimal.Zero) ? 0 : (montantTTCLigne * 100 / montantARepartir).Round(5);
        }

        public static decimal CalculerMontantHTLigneModifTTC(decimal montantTTCLigne, decimal tauxTVALigne)
        {
            // HT is the TTC amount divided by (1 + rate / 100), rounded to 2 decimals. For
            // example, 120.00 at a rate of 20 gives 100.00. A null or zero rate passed in by
            // callers gives HT equal to TTC.
            return (montantTTCLigne / (1 + tauxTVALigne / 100)).Round(2);
        }

        public static decimal CalculerMontantTVALigneModifTTC(decimal montantTTCLigne, decimal montantHTLigne)
        {
            // TVA is what remains of TTC once HT is taken off, so HT + TVA always adds back to
            // TTC. For example, 120.00 - 100.00 = 20.00.
            return (montantTTCLigne - montantHTLigne).Round(2);
        }

        public static decimal CalculerMontantRestantARepartir(decimal? montantARepartirDebit, decimal? montantARepartirCredit, decimal? montantDejaRepartiDebit, decimal? montantDejaRepartiCredit)
        {
            decimal montantRepartir = default(decimal);

            if (montantARepartirDebit.HasValue)
            {
                // The remainder is the debit total to spread minus what has already been spread,
                // taken as debit minus credit. For example, 100.00 - (60.00 - 10.00) = 50.00. When
                // neither total has a value, the result is 0.
                montantRepartir = montantARepartirDebit.Value - (montantDejaRepartiDebit.GetValueOrDefault() - montantDejaRepartiCredit.GetValueOrDefault());
            }
            else if (montantARepartirCredit.HasValue)
            {
                // Mirror of the debit case with credit as the positive side. For example, 100.00 -
                // (60.00 - 10.00) = 50.00.
                montantRepartir = montantARepartirCredit.Value - (montantDejaRepartiCredit.GetValueOrDefault() - montantDejaRepartiDebit.GetValueOrDefault());
            }

            return montantRepartir.Round(2);
        }

        #endregion Calculs montants / pourcentage

        #region Méthodes d'analyse

        /// <summary>
        /// Détermine si fonctionnalité de répartition de ligne non réglée est autorisée pour le mode de traitement saisi
        /// </summary>
        /// <param name="modeTraitement">Mode de traitement de la ligne, en cas de filtre sur tous les modes (ex: recherche), valeur null</param>
        /// <returns>True si fonctionnalité autorisée, false sinon</returns>
        public static bool EstRepartitionAccessiblePourModeDeTraitement(ModeTraitementEncais? modeTraitement)
        {
            // Null stands for a filter across all modes, as in a search, and is always allowed.
            // Only the three listed modes allow spreading.
            return (modeTraitement == null
                || modeTraitement == ModeTraitementEncais.ModeEncaissement
                || modeTraitement == ModeTraitementEncais.ModeDebit
                || modeTraitement == ModeTraitementEncais.ModeTVASurEncaissementRecettes);
        }

        #endregion Méthodes d'analyse

        #region Méthodes de contrôle

        /// <summary>
        /// Contrôles de saisie de la ligne NR partielle : présence code TVA
        /// </summary>
        /// <param name="ligne">Ligne NR partielle / Répartition à contrôler</param>
        /// <returns>True si la saisie est conforme et autorise l'enregistrement, false sinon</returns>
        public static BusinessResult ControlerCodeTVARenseigne(LigneTVANonRegleeDetail ligne)
        {
            BusinessResult result = new BusinessResult();

            if (ligne.TvaId.IsNullOrEmpty())
            {
                result.AddError(() => ligne,
                                BusinessErrorKindsCompta.TVA.CodeTVAObligatoire, TVAErrorsCodes.CodeTVAObligatoire);
            }

            return result;
        }

        /// <summary>
        /// Contrôles de saisie de la répartition : montants TTC équilibrés
        /// </summary>
        /// <param name="repartition">Répartition / Eclatement à contrôler</param>
        /// <returns>True si la saisie est conforme et autorise l'enregistrement, false sinon</returns>
        public static BusinessResult ControlerRepartitionEquilibree(LigneTVANonReglee repartition, decimal montantARepartir, decimal sommeMontantRepartis)
        {
            BusinessResult result = new BusinessResult();

            // The comparison is exact, with no tolerance, so rounding gaps between lines fail this
            // check.
            if (montantARepartir != sommeMontantRepartis)
            {
                result.AddError(() => repartition,
                                BusinessErrorKindsCompta.TVA.RepartitionTTCMontantARepartir, TVAErrorsCodes.RepartitionTTCMontantARepartir,
                                sommeMontantRepartis.ToStringMontantFormate(2), montantARepartir.ToStringMontantFormate(2));
            }

            return result;
        }

        /// <summary>
        /// Contrôles de saisie de la répartition : lignes détail TTC équilibrées
        /// </summary>
        /// <param name="ligne">Eclatement / Détail de la répartition à contrôler</param>
        /// <returns>True si la saisie est conforme et autorise l'enregistrement, false sinon</returns>
        public static BusinessResult ControlerLigneRepartitionEquilibree(LigneTVANonRegleeDetail ligne)
        {
            BusinessResult result = new BusinessResult();

            // Each amount is netted as debit minus credit, and a missing side counts as zero.
            decimal montantTTCLigne = ligne.MontantTTCDebit.GetValueOrDefault() - ligne.MontantTTCCredit.GetValueOrDefault();
            decimal montantHTLigne = ligne.MontantHTDebit.GetValueOrDefault() - ligne.MontantHTCredit.GetValueOrDefault();
            decimal montantTVALigne = ligne.MontantTvaDebit.GetValueOrDefault() - ligne.MontantTvaCredit.GetValueOrDefault();

            if (!EstLigneRepartitionEquilibree(montantTTCLigne, montantHTLigne, montantTVALigne))
            {
                result.AddError(() => ligne,
                    BusinessErrorKindsCompta.TVA.RepartitionTVANonRegleeMontantTTC, TVAErrorsCodes.RepartitionTVANonRegleeMontantTTC);
            }

            return result;
        }

        /// <summary>
        /// Vérifie si les montants de la ligne de répartition sont équilibrés
        /// </summary>
        /// <param name="montantTTCLigne">Montant TTC de la ligne de répartition</param>
        /// <param name="montantHTLigne">Montant HT de la ligne de répartition</param>
        /// <param name="montantTVALigne">Montant TVA de la ligne de répartition</param>
        /// <returns>True si la ligne est équilibrée, false sinon</returns>
        private static bool EstLigneRepartitionEquilibree(decimal montantTTCLigne, decimal montantHTLigne, decimal montantTVALigne)
        {
            // A TTC amount on one side is balanced by HT and TVA on the opposite side, so the net
            // TTC must equal minus the net HT plus TVA. For example, TTC debit 120.00 with HT
            // credit 100.00 and TVA credit 20.00 gives 120.00 == -(-100.00 - 20.00).
            return montantTTCLigne == (decimal.MinusOne * (montantHTLigne + montantTVALigne)).Round(2);
        }

        /// <summary>
        /// Contrôles de saisie de la répartition : montant à répartir zéro interdit
        /// </summary>
        /// <param name="repartition">Ligne NR partielle / Répartition</param>
        /// <param name="montantAutreDebitSaisi">Montant de l'autre colonne saisi pour l'affectation des montants</param>
        /// <param name="montantAutreCreditSaisi">Montant de l'autre colonne saisi pour l'affectation des montants</param>
        /// <returns>True si la saisie est conforme et autorise l'enregistrement, false sinon</returns>
        public static BusinessResult ControlerMontantARepartirAZero(LigneTVANonReglee repartition, decimal? montantAutreDebitSaisi, decimal? montantAutreCreditSaisi)
        {
            BusinessResult result = new BusinessResult();

            // The TTC debit decides the side. When it is null, the TTC credit is read directly.
            decimal montantRepartir = repartition.MontantTTCDebit != null ? repartition.MontantTTCDebit.Value + (montantAutreDebitSaisi ?? default(decimal) - montantAutreCreditSaisi ?? default(decimal)) :
                                                                            repartition.MontantTTCCredit.Value + (montantAutreCreditSaisi ?? default(decimal) - montantAutreDebitSaisi ?? default(decimal));
            // A net of exactly zero is rejected, so nothing is spread from an empty amount.
            if (montantRepartir == decimal.Zero)
            {
                result.AddError(() => repartition,
                                BusinessErrorKindsCompta.TVA.MontantRepartirZeroInterdit, TVAErrorsCodes.MontantRepartirZeroInterdit);
            }

            return result;
        }

        /// <summary>
        /// Contrôles de saisie de la répartition : couple code/taux unique
        /// </summary>
        /// <param name="listeEclatement">Liste des éclatements de la répartition, contenant l'éclatement courant</param>
        /// <param name="ligneCourante">Eclatement courant de la répartition</param>
        /// <param name="tva">Entité TVA</param>
        /// <returns>True si la saisie est conforme et autorise l'enregistrement, false sinon</returns>
        public static BusinessResult ControlerCoupleCodeTauxTVAUnique(List<LigneTVANonRegleeDetail> listeEclatement, LigneTVANonRegleeDetail ligneCourante, TVA tva)
        {
            BusinessResult result = new BusinessResult();

            if (!ligneCourante.TvaId.IsNullOrEmpty())
            {
                List<Guid> tvaIds = new List<Guid>();
                List<decimal?> tvaTaux = new List<decimal?>();

                foreach (var eclatement in listeEclatement)
                {
                    if (ReferenceEquals(eclatement, ligneCourante))
                    {
                        continue;
                    }

                    tvaIds.Add(eclatement.TvaId);
                    tvaTaux.Add(eclatement.TauxTva);
                }

                // The pair check covers every other line in the list as given. A line whose code is
                // empty is never checked.
                if (!EstCoupleCodeTauxTVAUniquePourRepartition(tvaIds, tvaTaux, ligneCourante.TvaId, ligneCourante.TauxTva))
                {
                    string tauxTVAString = string.Empty;

                    // A null rate shows as an empty string in the message. Otherwise the rate
                    // appears with 2 decimals.
                    if (ligneCourante.TauxTva != null)
                    {
                        tauxTVAString = ligneCourante.TauxTva.Value.ToStringMontantFormate(2).Trim();
                    }

                    result.AddError(() => ligneCourante,
                                    BusinessErrorKindsCompta.TVA.CoupleCodeTauxTVAPasUnique,
                                    TVAErrorsCodes.CoupleCodeTauxTVAPasUnique,
                                    tva.Code.Trim(),
                                    tauxTVAString);
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle si le couple code TVA/taux prêsent dans la liste des éclatements pour la répartition est unique
        /// </summary>
        /// <param name="tvaIds">Liste des codes TVA</param>
        /// <param name="tvaTaux">Liste des taux TVA</param>
        /// <param name="tvaId">Code TVA à controler</param>
        /// <param name="tauxTVA">Taux TVA eclatement courant</param>
        /// <returns>True si le couple est bien unique, false sinon</returns>
        private static bool EstCoupleCodeTauxTVAUniquePourRepartition(List<Guid> tvaIds, List<decimal?> tvaTaux, Guid tvaId, decimal? tauxTVA)
        {
            if (tvaIds.HasElement())
            {
                // The first line whose code and rate both match ends the search. An empty list
                // counts as unique.
                for (int i = 0; i < tvaIds.Count; ++i)
                {
                    // Both lists are filled in the same loop, so index i refers to the same line
                    // in each.
                    if (tvaIds[i].IsEqual(tvaId) && DecimalHelper.Equals(tvaTaux[i], tauxTVA))
                    {
                        return false; // Le couple est en double
                    }
                }
            }

            return true;
        }

        #endregion Méthodes de contrôle

        #region Méthodes métier

        /// <summary>
        /// Mise à jour de la répartition - montant à répartir et montant de l'autre colonne
        /// </summary>
        /// <param name="repartition">Ligne NR partielle / Répartition à mettre à jour</param>
        /// <param name="propertyMontantAutreDebit">True si méthode appelée depuis propriété MontantAutreDebit, false si méthode appelée depuis propriété MontantAutreCredit</param>
        /// <param name="montantAutreSaisi">Montant saisi pour l'autre colonne</param>
        /// <param name="miseAjourRepartitions">True pour recalculer les répartitions, false sinon</param>
        public static void MettreAJourMontantARepartir(LigneTVANonReglee repartition, bool propertyMontantAutreDebit, decimal montantAutreSaisi, bool miseAjourRepartitions)
        {
            decimal montantARepartir = default(decimal);
            decimal montantAutre = default(decimal);

            if (propertyMontantAutreDebit)
            {
                // The amount entered counts on the debit side, and the credit "other" column is
                // cleared, so only one "other" column is ever set.
                montantARepartir = repartition.MontantTTCDebit.GetValueOrDefault() + montantAutreSaisi;
                montantAutre = repartition.MontantTTCCredit.GetValueOrDefault();

                repartition.MontantAutreCredit = null;
            }
            else
            {
                // The amount entered counts on the credit side, and the debit "other" column is
                // cleared.
                montantARepartir = repartition.MontantTTCDebit.GetValueOrDefault();
                montantAutre = repartition.MontantTTCCredit.GetValueOrDefault() + montantAutreSaisi;

                repartition.MontantAutreDebit = null;
            }

            // Only the net difference is kept, on the larger side. Equal totals fall to the else
            // branch and give a credit of 0, not null.
            if (montantARepartir > montantAutre)
            {
                repartition.MontantARepartirDebit = montantARepartir - montantAutre;
                repartition.MontantARepartirCredit = null;
            }
            else
            {
                repartition.MontantARepartirDebit = null;
                repartition.MontantARepartirCredit = montantAutre - montantARepartir;
            }

            // The line amounts are recomputed from their stored percentages only when the caller
            // asks. Otherwise they keep their previous TTC.
            if (miseAjourRepartitions)
            {
                MettreAJourLignesRepartition(repartition);
            }
        }

        /// <summary>
        /// Mise à jour du montant TTC de la ligne - répartition suivant le pourcentage à répartir
        /// </summary>
        /// <param name="repartition">Ligne NR partielle / Répartition à mettre à jour</param>
        private static void MettreAJourLignesRepartition(LigneTVANonReglee repartition)
        {
            // Mise à jour du montant TTC de chaque ligne
            if (repartition.ListeEclatement != null)
            {
                // Each line keeps its percentage, and its TTC, HT and TVA follow the new total to
                // spread.
                foreach (var eclatement in repartition.ListeEclatement)
                {
                    MettreAJourMontantTTCLigne(eclatement, repartition.MontantARepartirDebit, repartition.MontantARepartirCredit, eclatement.PourcentageRepartition);
                }
            }
        }

        /// <summary>
        /// Mise à jour HT et TVA d'une ligne de répartition par saisie taux TVA
        /// </summary>
        /// <param name="ligne">Ligne détail / Eclatement de la répartition à mettre à jour</param>
        /// <param name="tauxTVASaisi">Taux saisi</param>
        public static void MettreAJourEclatementHTTVAParTaux(LigneTVANonRegleeDetail ligne, decimal? tauxTVASaisi)
        {
            // HT and TVA always go on the side opposite the TTC. When neither TTC side is set, the
            // debit branch below runs on zero and produces zero credit HT and TVA.
            if (ligne.MontantTTCCredit != null)
            {
                ligne.MontantHTDebit = CalculerMontantHTLigneModifTTC(ligne.MontantTTCCredit.Value, tauxTVASaisi.GetValueOrDefault());
                ligne.MontantTvaDebit = CalculerMontantTVALigneModifTTC(ligne.MontantTTCCredit.Value, ligne.MontantHTDebit.GetValueOrDefault());
                ligne.MontantHTCredit = null;
                ligne.MontantTvaCredit = null;
            }
            else
            {
                ligne.MontantHTCredit = CalculerMontantHTLigneModifTTC(ligne.MontantTTCDebit.GetValueOrDefault(), tauxTVASaisi.GetValueOrDefault());
                ligne.MontantTvaCredit = CalculerMontantTVALigneModifTTC(ligne.MontantTTCDebit.GetValueOrDefault(), ligne.MontantHTCredit.GetValueOrDefault());
                ligne.MontantHTDebit = null;
                ligne.MontantTvaDebit = null;
            }
        }

        /// <summary>
        /// Mise à jour HT et TVA de la ligne de répartition par saisie TTC
        /// </summary>
        /// <param name="ligne">Ligne détail / Eclatement de la répartition à mettre à jour</param>
        /// <param name="propertyMontantTTCDebit">True si méthode appelée depuis propriété MontantTTCDebit, false si méthode appelée depuis propriété MontantTTCCredit</param>
        /// <param name="montantTTCSaisi">Montant TTC saisi</param>
        public static void MettreAJourEclatementHTTVAParTTC(LigneTVANonRegleeDetail ligne, bool propertyMontantTTCDebit, decimal? montantTTCSaisi)
        {
            // A null TTC leaves the line untouched, including any earlier HT and TVA values.
            if (montantTTCSaisi != null)
            {
                if (propertyMontantTTCDebit)
                {
                    // A TTC entered on the debit side produces HT and TVA on the credit side. The
                    // other three columns are then cleared so that each amount sits on one side
                    // only.
                    decimal montantHT = CalculerMontantHTLigneModifTTC(montantTTCSaisi.Value, ligne.TauxTva.GetValueOrDefault());
                    ligne.MontantHTCredit = montantHT;
                    ligne.MontantTvaCredit = CalculerMontantTVALigneModifTTC(montantTTCSaisi.Value, montantHT);
                    ligne.MontantTTCCredit = null;
                    ligne.MontantHTDebit = null;
                    ligne.MontantTvaDebit = null;
                }
                else
                {
                    // Mirror case: a TTC on the credit side puts HT and TVA on the debit side.
                    decimal montantHT = CalculerMontantHTLigneModifTTC(montantTTCSaisi.Value, ligne.TauxTva.GetValueOrDefault());
                    ligne.MontantHTDebit = montantHT;
                    ligne.MontantTvaDebit = CalculerMontantTVALigneModifTTC(montantTTCSaisi.Value, montantHT);
                    ligne.MontantTTCDebit = null;
                    ligne.MontantHTCredit = null;
                    ligne.MontantTvaCredit = null;
                }
            }
        }

        /// <summary>
        /// Mise à jour d'une ligne NR partielle - pourcentage de répartition par montant TTC
        /// </summary>
        /// <param name="ligne">Ligne détail / Eclatement de la répartition à mettre à jour</param>
        /// <param name="montantARepartirDebit">Montant TTC restant à répartir débit</param>
        /// <param name="montantARepartirCredit">Montant TTC restant à répartir crédit</param>
        /// <param name="montantTTCDebitSaisi">Montant TTC saisi débit</param>
        /// <param name="montantTTCCreditSaisi">Montant TTC saisi crédit</param>
        public static void MettreAJourPourcentageRepartition(LigneTVANonRegleeDetail ligne, decimal? montantARepartirDebit, decimal? montantARepartirCredit, decimal? montantTTCDebitSaisi, decimal? montantTTCCreditSaisi)
        {
            decimal amountTorepart = default(decimal);
            decimal amountLine = default(decimal);

            // When neither entered amount has a value, both stay zero and the share becomes 0.
            if (montantTTCDebitSaisi != null)
            {
                // When the line is entered on debit but the amount to spread is on credit, the
                // amount is negated, so the share comes out negative. For example, a line of 30.00
                // debit against 120.00 credit gives -25.00000.
                amountTorepart = montantARepartirDebit != null ? montantARepartirDebit.GetValueOrDefault() :
                                                                 decimal.MinusOne * montantARepartirCredit.GetValueOrDefault();
                amountLine = montantTTCDebitSaisi.Value;
            }
            else if (montantTTCCreditSaisi != null)
            {
                // Mirror case for a line entered on credit against an amount to spread on debit.
                amountTorepart = montantARepartirCredit != null ? montantARepartirCredit.GetValueOrDefault() :
                                                                  decimal.MinusOne * montantARepartirDebit.GetValueOrDefault();
                amountLine = montantTTCCreditSaisi.Value;
            }

            var pourcentage = CalculerPourcentTTCLigneModifTTC(amountTorepart, amountLine);

            ligne.PourcentageRepartition = pourcentage.Round(5);
        }

        /// <summary>
        /// Mise à jour d'une ligne NR partielle - montant TTC de la ligne par pourcentage
        /// </summary>
        /// <param name="ligne">Ligne détail / Eclatement de la répartition à mettre à jour</param>
        /// <param name="montantARepartirDebit">Montant TTC restant à répartir débit</param>
        /// <param name="montantARepartirCredit">Montant TTC restant à répartir crédit</param>
        /// <param name="pourcentageRepartition">Pourcentage de répartition saisi</param>
        public static void MettreAJourMontantTTCLigne(LigneTVANonRegleeDetail ligne, decimal? montantARepartirDebit, decimal? montantARepartirCredit, decimal pourcentageRepartition)
        {
            // The percentage is applied to whichever total to spread has a value, with debit
            // checked first.
            decimal montantTTC = CalculerMontantTTCLigneModifPourcent(montantARepartirDebit != null ? montantARepartirDebit.GetValueOrDefault() : montantARepartirCredit.GetValueOrDefault(), pourcentageRepartition);

            if (montantARepartirDebit != null)
            {
                // A negative result moves the line to the opposite side as a positive amount. For
                // example, -30.00 against a debit total becomes 30.00 credit.
                if (montantTTC < decimal.Zero)
                {
                    ligne.MontantTTCCredit = decimal.MinusOne * montantTTC;
                    ligne.MontantTTCDebit = null;
                }
                else
                {
                    ligne.MontantTTCDebit = montantTTC;
                    ligne.MontantTTCCredit = null;
                }
            }
            else
            {
                if (montantTTC < decimal.Zero)
                {
                    ligne.MontantTTCDebit = decimal.MinusOne * montantTTC;
                    ligne.MontantTTCCredit = null;
                }
                else
                {
                    ligne.MontantTTCCredit = montantTTC;
                    ligne.MontantTTCDebit = null;
                }
            }

            // True when the line ended up on debit. HT and TVA are then recomputed on the opposite
            // side from the TTC just set.
            bool propertyMontantTTCDebitEmpty = ligne.MontantTTCDebit != null;
            decimal? montantTTC2 = propertyMontantTTCDebitEmpty ? ligne.MontantTTCDebit : ligne.MontantTTCCredit;

            MettreAJourEclatementHTTVAParTTC(ligne, propertyMontantTTCDebitEmpty, montantTTC2);
        }

        /// <summary>
        /// Initialisation des montants et pourcentage de répartition d'une nouvelle ligne de répartition pour la répartition
        /// </summary>
        /// <param name="ligne">Ligne détail / Eclatement de la répartition à mettre à jour</param>
        /// <param name="montantARepartirDebit">Montant TTC restant à répartir Débit</param>
        /// <param name="montantARepartirCredit">Montant TTC restant à répartir Crédit</param>
        /// <param name="montantDejaRepartiDebit">Montant TTC déjà réparti Débit</param>
        /// <param name="montantDejaRepartiCredit">Montant TTC déjà réparti Crédit</param>
        public static void InitialiserNouvelleLigneRepartition(LigneTVANonRegleeDetail ligne, decimal? montantARepartirDebit, decimal? montantARepartirCredit, decimal? montantDejaRepartiDebit, decimal? montantDejaRepartiCredit)
        {
            // A new line takes whatever is left to spread, so adding it brings the total to
            // balance. Its share is then worked out against the full total. For example, 50.00 of
            // 100.00 gives 50.00000.
            decimal montantRepartir = CalculerMontantRestantARepartir(montantARepartirDebit, montantARepartirCredit, montantDejaRepartiDebit, montantDejaRepartiCredit);
            decimal montantTotalARepartir;

            if (montantARepartirDebit.HasValue)
            {
                ligne.MontantTTCDebit = montantRepartir;
                montantTotalARepartir = montantARepartirDebit.Value;
            }
            else
            {
                ligne.MontantTTCCredit = montantRepartir;
                // When neither total has a value, the line takes 0 on credit with a 0% share.
                montantTotalARepartir = montantARepartirCredit.GetValueOrDefault();
            }

            ligne.PourcentageRepartition = CalculerPourcentTTCLigneModifTTC(montantTotalARepartir, montantRepartir);
            // A new line starts with no code and no rate. The code check then reports it until a
            // code is chosen, and the code/rate pair check skips it.
            ligne.TvaId = Guid.Empty;
            ligne.TauxTva = null;

            // HT and TVA are left empty until a rate is entered.
            ligne.MontantHTDebit = null;
            ligne.MontantHTCredit = null;
            ligne.MontantTvaDebit = null;
            ligne.MontantTvaCredit = null;
        }

        /// <summary>
        /// Calcul HT, TVA après saisie du TTC de l'éclatement
        /// </summary>
        /// <param name="ligneTVANonReglee">Répartition en cours</param>
        public static void MettreAJourMontantTTCAvecHTetTVA(LigneTVANonReglee ligneTVANonReglee)
        {
            // Every line is put on the same side as the total to spread.
            bool propertyMontantARepartirDebit = ligneTVANonReglee.MontantARepartirDebit != null;

            foreach (var eclatement in ligneTVANonReglee.ListeEclatement)
            {
                MettreAJourMontantTTCAvecHTetTVA(eclatement, propertyMontantARepartirDebit);
            }
        }

        /// <summary>
        /// Calcul HT, TVA après saisie du TTC de l'éclatement
        /// </summary>
        /// <param name="eclatement">Répartition en cours</param>
        public static void MettreAJourMontantTTCAvecHTetTVA(LigneTVANonRegleeDetail eclatement, bool propertyMontantARepartirDebit)
        {
            if (propertyMontantARepartirDebit)
            {
                // TTC is rebuilt from the opposite columns as credit HT + TVA minus debit HT +
                // TVA. The side used follows the side of the total to spread, not the side the
                // line was on.
                eclatement.MontantTTCDebit = eclatement.MontantHTCredit.GetValueOrDefault() + eclatement.MontantTvaCredit.GetValueOrDefault() - eclatement.MontantHTDebit.GetValueOrDefault() - eclatement.MontantTvaDebit.GetValueOrDefault();
                eclatement.MontantTTCCredit = null;
            }
            else
            {
                // Mirror case for a total to spread on credit.
                eclatement.MontantTTCCredit = eclatement.MontantHTDebit.GetValueOrDefault() + eclatement.MontantTvaDebit.GetValueOrDefault() - eclatement.MontantHTCredit.GetValueOrDefault() - eclatement.MontantTvaCredit.GetValueOrDefault();
                eclatement.MontantTTCDebit = null;
            }
        }

        #endregion Méthodes métier
    }
}
