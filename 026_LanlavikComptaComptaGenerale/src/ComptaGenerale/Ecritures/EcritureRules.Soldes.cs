using System;
using System.Linq;
using System.Text;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class EcritureRules
    {
        #region methodes publiques

        /// <summary>
        /// Montant total non affecté de l'écriture
        /// </summary>
        /// <param name="montantDebit">Montant du débit</param>
        /// <param name="montantCredit">Montant du crédit</param>
        /// <param name="montantDebitContrepartie">Montant du débit de la contrepartie</param>
        /// <param name="montantCreditContrepartie">Montant du crédit de la contrepartie</param>
        /// <param name="nombreDecimalAffichee">Précision</param>
        /// <returns>Si positif, indique le crédit, si négatif, indique le débit</returns>
        public static string DonnerTotalRestantASaisir(decimal? montantDebit, decimal? montantCredit, decimal? montantDebitContrepartie, decimal? montantCreditContrepartie,
            int nombreDecimalAffichee)
        {
            // Missing amounts count as zero, so a line holding only a debit or only a credit still
            // adds up.
            decimal montantDebitTemp = montantDebit ?? decimal.Zero;
            decimal montantCreditTemp = montantCredit ?? decimal.Zero;
            decimal montantDebitContrepartieTemp = montantDebitContrepartie ?? decimal.Zero;
            decimal montantCreditContrepartieTemp = montantCreditContrepartie ?? decimal.Zero;

            // The result is the net of debit minus credit across the line and its counterpart. For
            // example, debit 100 on the line and credit 30 on the counterpart gives 70.
            decimal montantTotal = montantDebitContrepartieTemp - montantCreditContrepartieTemp + (montantDebitTemp - montantCreditTemp);

            // The net amount is turned into a credit or debit label. A zero net returns an empty
            // string, which means nothing is left to enter.
            return ObtenirMontantArrondiAvecPrefixDebitCredit(montantTotal, nombreDecimalAffichee);
        }

        /// <summary>
        /// Obtenir un montant arrondi avec un préfixe de débit ou de crédit si le montant est positif/négatif
        /// </summary>
        /// <param name="montant">Montant concerné</param>
        /// <param name="nombreDecimalAAffichee">Précision du montant</param>
        /// <returns>Montant arrondi précédé du mot crédit/débit suivant le cas</returns>
        private static string ObtenirMontantArrondiAvecPrefixDebitCredit(decimal montant, int nombreDecimalAAffichee)
        {
            string prefixMontantSolde = string.Empty;

            // A positive net uses the credit resource. A negative net uses the debit resource with
            // the sign flipped, so the displayed amount is always positive. For example, -70 is
            // shown as a debit of 70.
            if (montant > decimal.Zero)
            {
                prefixMontantSolde = ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureCredit",
					montant.ArrondirMontant(nombreDecimalAAffichee).ToStringMontantFormate(
                        nombreDecimalAAffichee));
            }
            else if (montant < decimal.Zero)
            {
                prefixMontantSolde = ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureDebit",
					(decimal.MinusOne * montant).ArrondirMontant(nombreDecimalAAffichee).ToStringMontantFormate(
                        nombreDecimalAAffichee));
            }
            
            // This is empty when the amount is exactly zero.
            return prefixMontantSolde;
        }

        /// <summary>
        /// Obtenir le solde d'un compte
        /// </summary>
        /// <param name="solde">Solde du compte (débit - crédit)</param>
        /// <param name="typeSoldeAttendu">Type de solde attendu</param>
        /// <param name="nbDecimal">Nombre de décimale du solde</param>
        /// <returns>Solde du compte formatté en fonction du solde attendu et du nombre de décimale demandé</returns>
        public static string DonnerSoldeCompte(decimal solde, TypeSoldeAttendu typeSoldeAttendu, int nbDecimal)
        {
            // The balance is formatted as given. Its sign is not checked against the expected
            // type, and no rounding is applied before formatting.
            switch (typeSoldeAttendu)
            {
                case TypeSoldeAttendu.Debiteur:
                    return ApplicationResources.Instance.GetString(
                        "ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureDebit",
						solde.ToStringMontantFormate(nbDecimal));
                case TypeSoldeAttendu.Crediteur:
                    return ApplicationResources.Instance.GetString(
                        "ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureCredit",
						solde.ToStringMontantFormate(nbDecimal));
                // Any other expected balance type produces no text.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Indique si une écriture est validée
        /// </summary>
        /// <param name="ecriture">Ecriture à tester</param>
        /// <param name="noCompteOrigine">Numéro du compte origine</param>
        /// <returns>Résultat en erreur si l'écriture est validée</returns>
        public static BusinessResult EstEcritureValidee(Ecriture ecriture, string noCompteOrigine)
        {
            // The result is an error only when the details exist and have a validation date. An
            // entry without details is treated as not validated.
            BusinessResult result = new BusinessResult<bool>();

            if (ecriture.EcritureInfosComplementaire != null)
            {
                if (ecriture.EcritureInfosComplementaire.DateValidation != null)
                {
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                        "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.MouvementsCompteValides", noCompteOrigine);
                }
            }

            return result;
        }

        /// <summary>
        /// Indique si un journal est arrêté après la date d'une écriture
        /// </summary>
        /// <param name="journal">Journal à tester</param>
        /// <param name="datePieceEcriture">Date de pièce de l'écriture à tester</param>
        /// <param name="noCompteOrigine">Numéro du compte origine</param>
        /// <returns>Résultat en erreur si la date de clôture du journal est postérieure à la date de l'écriture</returns>
        public static BusinessResult EstJournalArretePrDatePieceEcriture(Journal journal, DateTime? datePieceEcriture, string noCompteOrigine)
        {
            BusinessResult result = new BusinessResult();

            // With no journal or no document date, nothing is checked and the result stays
            // successful.
            if (journal != null && datePieceEcriture != null)
            {
                // The comparison uses the date part only. A journal closed on the same day as the
                // document date is therefore not reported.
                if (DateHelper.IsGreaterThan(journal.DateCloture, datePieceEcriture.Value, DateComparisonType.DateOnly))
                {
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                        "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.MouvementsPeriodeArrete", noCompteOrigine);
                }
            }

            return result;
        }

        /// <summary>
        /// Donne le solde du compte avec la quantité calculée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceiId">Identifiant de l'exercice</param>
        /// <param name="calculBalanceCpte">Résultat du calcul du compte</param>
        /// <param name="devise">Devise du dossier</param>
        /// <param name="fournisseur">Fournisseur de données de saisie</param>
        /// <returns>Message à afficher</returns>
        public static string DonnerSoldeCompteAvecQte(Guid dossierId, Guid exerciceiId, ResultatCalculCptBalance calculBalanceCpte, Devise devise, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // The account is loaded only to decide whether quantities are shown. If loading fails,
            // only the amount balance is returned.
            BusinessResult<Compte> bResCompte = fournisseur.DonnerCompte(dossierId, exerciceiId, calculBalanceCpte.CompteId, NiveauContenuCompte.Base);

            StringBuilder sb = new StringBuilder();
            // The unit price decimal count is read without checking the result. That value is used
            // only when a quantity is non-zero.
            BusinessResult<int> bResNbDecimaleSoldeQuantite = fournisseur.DonnerNbDecimalPrixUnitaire(dossierId);

            // The amount balance is formatted with the currency's unit price precision rather than
            // its amount precision.
            sb.Append(DonnerSoldeCompte(calculBalanceCpte.SoldeMontant, calculBalanceCpte.TypeSoldeMontant, devise.PrecisionPu));

            if (bResCompte.IsSuccess && bResCompte.Value != null && bResCompte.Value.ListeDonneeExtraCompta != null && bResCompte.Value.ListeDonneeExtraCompta.Count > 0)
            {
                if (bResCompte.Value.ListeDonneeExtraCompta.Exists(donnee => donnee.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite1))
                {
                    var donnee = bResCompte.Value.ListeDonneeExtraCompta.FirstOrDefault(elt => elt.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite1);
                    if (donnee != null && donnee.EstSaisie && donnee.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite1)
                    {
                        sb.Append(" ");
                        sb.Append(calculBalanceCpte.SoldeQte.SoldeQte1.ToStringQuantiteFormate());
                        if (!string.IsNullOrEmpty(donnee.Unite))
                        {
                            sb.Append(" ");
                            sb.Append(donnee.Unite);
                        }

                        sb.Append(" (");

                        // The unit price is the amount balance divided by the quantity. For
                        // example, a balance of 150 over a quantity of 30 gives 5. A zero quantity
                        // shows 0 instead, which avoids a division by zero.
                        if (calculBalanceCpte.SoldeQte.SoldeQte1 != decimal.Zero)
                        {
                            sb.Append((calculBalanceCpte.SoldeMontant / calculBalanceCpte.SoldeQte.SoldeQte1).ToStringMontantFormate(bResNbDecimaleSoldeQuantite.Value));
                        }
                        else
                        {
                            sb.Append(decimal.Zero.ToStringMontantFormate(devise.PrecisionPu));
                        }

                        // The currency-per-unit suffix is added only when a unit is defined,
                        // giving for example "5 €/kg".
                        if (!string.IsNullOrEmpty(donnee.Unite))
                        {
                            sb.Append(" ");
                            sb.Append(devise.Symbole);
                            sb.Append("/");
                            sb.Append(donnee.Unite);
                        }
                        sb.Append(") ");
                    }
                }

                if (bResCompte.Value.ListeDonneeExtraCompta.Exists(donnee => donnee.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite2))
                {
                    var donnee = bResCompte.Value.ListeDonneeExtraCompta.FirstOrDefault(elt => elt.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite2);
                    if (donnee != null && donnee.EstSaisie && donnee.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Quantite2)
                    {
                        // Unlike quantity 1, this part has no leading space. It follows the ") "
                        // written after quantity 1, but joins the amount balance directly when
                        // quantity 1 is not entered.
                        sb.Append(calculBalanceCpte.SoldeQte.SoldeQte2.ToStringQuantiteFormate());

                        if (!string.IsNullOrEmpty(donnee.Unite))
                        {
                            sb.Append(" ");
                            sb.Append(donnee.Unite);
                        }
                        sb.Append(" (");

                        if (calculBalanceCpte.SoldeQte.SoldeQte2 != decimal.Zero)
                        {
                            sb.Append((calculBalanceCpte.SoldeMontant / calculBalanceCpte.SoldeQte.SoldeQte2).ToStringMontantFormate(bResNbDecimaleSoldeQuantite.Value));
                        }
                        else
                        {
                            sb.Append(decimal.Zero.ToStringMontantFormate(devise.PrecisionPu));
                        }

                        if (!string.IsNullOrEmpty(donnee.Unite))
                        {
                            sb.Append(" ");
                            sb.Append(devise.Symbole);
                            sb.Append("/");
                            sb.Append(donnee.Unite);
                        }

                        sb.Append(")");
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Donne le solde d'un montant en fonction du débit et du crédit
        /// Se situe toujours sur le côté le plus grand en soustrayant le plus petit
        /// </summary>
        /// <param name="montantDebit">Montant du débit</param>
        /// <param name="montantCredit">Montant du crédit</param>
        /// <returns>Solde du montant (possible à 0)</returns>
        public static decimal DonnerSoldeMontant(decimal? montantDebit, decimal? montantCredit)
        {
            // The result is the absolute difference between debit and credit, so its side is lost.
            // For example, debit 40 and credit 100 gives 60.
            decimal montantDebitTemp = montantDebit ?? decimal.Zero;
            decimal montantCreditTemp = montantCredit ?? decimal.Zero;

            if (montantDebitTemp > montantCreditTemp)
            {
                return montantDebitTemp - montantCreditTemp;
            }
            else if (montantDebitTemp < montantCreditTemp)
            {
                return montantCreditTemp - montantDebitTemp;
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        ///  Donne le solde d'un montant en fonction du débit et du crédit avec l'indication du type en fonction du résultat (débit/crédit)
        /// </summary>
        /// <param name="montantDebit">Montant du débit</param>
        /// <param name="montantCredit">Montant du crédit</param>
        /// <param name="nbDecimal">Nombre de décimale</param>
        /// <returns>Le solde en fonction du débit et du crédit</returns>
        public static string DonnerSoldeMontant(decimal? montantDebit, decimal? montantCredit, int nbDecimal)
        {
            decimal montantDebitTemp = montantDebit ?? decimal.Zero;
            decimal montantCreditTemp = montantCredit ?? decimal.Zero;

            // This overload keeps the side: credit minus debit, with a positive value labelled
            // credit and a negative value labelled debit.
            return ObtenirMontantArrondiAvecPrefixDebitCredit(montantCreditTemp - montantDebitTemp, nbDecimal);
        }

        /// <summary>
        /// Contrôle le total de la TVA pour la table ECR_TVA
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cumulateur">Instance de cumul des TVA liées à l'écriture</param>
        /// <param name="fournisseur">Instance du rule comptabilité</param>
        /// <param name="appelant">Appelant pour la fenêtre d'erreur en cas de demande de confirmation</param>
        /// <returns>Résultat du contrôle</returns>
        public BusinessResult ControlerTotalTVA(Guid dossierId, CumulateurEcritureTVABase<Ecriture, Mouvement, CumulateurMvtTva> cumulateur, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            BusinessResult result = new BusinessResult();

            // Without a subscriber, the user cannot be asked to confirm, so the whole check is
            // skipped and the result is a success.
            if (ConfirmationTVATheoriqueDifferentEvent == null)
            {
                return result;
            }

            Lanlavik.Data.BusinessResult<short> bResNbDecMontant = new BusinessResult<short>();
            Lanlavik.Data.BusinessResult<string> bResDeviseBaseDossier = fournisseur.DonnerDeviseBase();
            result.Merge(bResDeviseBaseDossier);

            if (result.IsSuccess)
            {
                // The amount decimal count comes from the folder's base currency. It sets both the
                // rounding and the tolerance used below.
                bResNbDecMontant = fournisseur.DonnerNbDecimalMontant(bResDeviseBaseDossier.Value);
                result.Merge(bResNbDecMontant);
            }

            if (result.IsSuccess)
            {
                foreach (CumulateurMvtTva mouvementTVA in cumulateur.Mouvements)
                {
                    if (mouvementTVA.TauxTva != null)
                    {
                        // si le taux de la tva est non null et différent de 0
                        if (mouvementTVA.TauxTva.Value != decimal.Zero)
                        {
                            // Self-assessed VAT is excluded from the comparison. Any failure to
                            // find this out stops the whole loop.
                            var resEstAutoLiq = EstTVARatacheAutoLiquidation(dossierId, mouvementTVA.TvaId, fournisseur);
                            result.Merge(resEstAutoLiq);

                            if (result.IsSuccess)
                            {
                                // si le mouvement TVA n'est pas rattaché à une TVA pour auto-liquidation
                                //  et s'il y a un MouvementHT associé au mouvementTVA sans MouvementTVA associé à l'autre 
                                //  pour lequel le taux est null
                                if (
                                    resEstAutoLiq.Value == false
                                    && mouvementTVA.MvtTVAHt.Count > 0
                                    && !cumulateur.Mouvements.Exists(m => (GuidHelper.IsEqual(m.TvaId, mouvementTVA.TvaId) && m.TauxTva == null
                                                        && m.MvtTVAAssocies.Count > 0))
                                  )
                                {
                                    // Theoretical VAT is the net base amount multiplied by the
                                    // rate divided by 100. For example, 200 debit and 0 credit at
                                    // a rate of 20 gives 40.
                                    decimal montantTheorique = ((mouvementTVA.TotalHTDebit ?? decimal.Zero) - (mouvementTVA.TotalHTCredit ?? decimal.Zero))
                                        * mouvementTVA.TauxTva.Value / 100;

                                    decimal montantReel = (mouvementTVA.TotalTVADebit ?? decimal.Zero) -
                                                          (mouvementTVA.TotalTVACredit ?? decimal.Zero);

                                    // The gap is taken as an absolute value and rounded before the
                                    // tolerance check. For example, a theoretical 40 against 39.99
                                    // posted gives 0.01 with 2 decimals.
                                    decimal soldeCalcul = System.Math.Abs(montantTheorique - montantReel).ArrondirMontant((int)bResNbDecMontant.Value);

                                    if (!EstMontantDansFourchette(soldeCalcul, decimal.Zero, bResNbDecMontant.Value))
                                    {
                                        // Each side is kept null when it has no total, so the
                                        // message shows only the sides that are present.
                                        decimal? totalHtTheoriqueDebit = null;
                                        if (mouvementTVA.TotalHTDebit != null)
                                        {
                                            totalHtTheoriqueDebit = mouvementTVA.TotalHTDebit.Value * mouvementTVA.TauxTva.Value / 100;
                                        }

                                        decimal? totalHtTheoriqueCredit = null;
                                        if (mouvementTVA.TotalHTCredit != null)
                                        {
                                            totalHtTheoriqueCredit = mouvementTVA.TotalHTCredit.Value * mouvementTVA.TauxTva.Value / 100;
                                        }

                                        decimal? montantTVAReelDebit = null;
                                        if (mouvementTVA.TotalTVADebit != null)
                                        {
                                            montantTVAReelDebit = mouvementTVA.TotalTVADebit.Value;
                                        }

                                        decimal? montantTVAReelCredit = null;
                                        if (mouvementTVA.TotalTVACredit != null)
                                        {
                                            montantTVAReelCredit = mouvementTVA.TotalTVACredit.Value;
                                        }

                                        string resIdMessage = "ComptaGenerale.Ecritures.EcrituresErrors.EcartTVATheoriqueReel";
                                        // The collaboration module gets a differently worded
                                        // message.
                                        if (appelant == ModuleAppelant.Colla)
                                        {
                                            resIdMessage = "ComptaGenerale.Ecritures.EcrituresErrors.EcartTVATheoriqueReelColla";
                                        }

                                        ConfirmationEventArgs args = new ConfirmationEventArgs(resIdMessage, new object[] {
                                            mouvementTVA.Tva.Code,
                                            DonnerSoldeMontantReel(totalHtTheoriqueDebit, totalHtTheoriqueCredit, bResNbDecMontant.Value),
                                            DonnerSoldeMontantReel(montantTVAReelDebit, montantTVAReelCredit, bResNbDecMontant.Value),
                                            soldeCalcul.ToStringMontantFormate((int)bResNbDecMontant.Value) });

                                        // On demande à l'utilisateur comment traiter l'écart
                                        ConfirmationTVATheoriqueDifferentEvent(this, args);
                                        // If the user refuses, the loop stops at the first refused
                                        // gap and the refusal is recorded as an error. Any VAT
                                        // lines after it are not checked.
                                        if (!args.Continuer)
                                        {
                                            result.AddError(BusinessErrorKindsCompta.Ecriture.ControleConfirmationArret, "");
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
