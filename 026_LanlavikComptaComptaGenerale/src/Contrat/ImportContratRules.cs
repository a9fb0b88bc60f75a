/*
 * Checks an imported contract for date and amount consistency, adding an error-level violation to
 * the supplied result for each rule broken instead of stopping at the first. Each date read from
 * the contract is checked against the contract's realisation date taken from its description, two
 * of those checks being handed to ContratRules. The contract must also name a contract account. A
 * last check compares the amount to depreciate on the linked asset with the total economic
 * depreciation already recorded for it.
 */
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Compta.MoteurComptable.Common;
using Lanlavik.Data;
using System;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Holds no state; every check writes only to the BusinessResult passed in by the caller.
    /// </summary>
    public static class ImportContratRules
    {
        /// <summary>
        /// Vérifie la cohérence entre les dates d'origine du contrat, de première facture et du premier loyer
        /// Note vigilance : On ne teste pas la cohérence de la date de démarrage des échéances avec les autres
        /// dates, on ne connait en effet a priori l'utilité (et donc la date) de ce paramètre pour la comptabilisation
        /// dans les dossiers existants.
        /// </summary>
        /// <param name="contrat">Le contrat</param>
        /// <param name="br">Le résultat recevant les erreurs de cohérence</param>
        public static void VerifierCoherenceContrat(Contrat contrat, BusinessResult br)
        {
            // Stays null without a description; the first-invoice check then skips, while the
            // resiliation, payment, acquisition and depreciation checks report an error.
            DateTime? dateOrigine = null;
            if (contrat.Description != null)
            {
                dateOrigine = contrat.Description.DateRealisation;
            }

            DateTime? dateFact1 = null;
            if (contrat.CriteresCalculEcheancier != null && contrat.CriteresCalculEcheancier.CriteresSimples != null)
            {
                dateFact1 = contrat.CriteresCalculEcheancier.CriteresSimples.Date1ereFacture;
            }
            // Runs only when both dates are known, so a missing origin date is not reported by
            // this check.
            if (dateFact1 != null && dateOrigine != null)
            {
                if (dateFact1 < dateOrigine)
                {
                    // A first invoice on the origin date itself passes; only an earlier date is
                    // reported.
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DatePremiereFactureInferieureDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DatePremiereFactureInferieureDateRealisation);
                }
            }

            DateTime? dateLoyer = null;
            if (contrat.CriteresCalculEcheancier != null && contrat.CriteresCalculEcheancier.CriteresSimples != null)
            {
                dateLoyer = contrat.CriteresCalculEcheancier.CriteresSimples.DateDebut1erePeriodeLoyer;
            }
            // The first rent period and the buyback date are checked in ContratRules with the
            // possibly null dates as read, br being passed by reference for their violations.
            ContratRules.VerifierDateDebutPremierePeriodeLoyer(dateLoyer, dateOrigine, ref br);

            DateTime? dateFinOption = null;
            if (contrat.CriteresCalculEcheancier != null && contrat.CriteresCalculEcheancier.LeveeOptionResiliation != null)
            {
                dateFinOption = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat;
            }
            ContratRules.VerifierDateAcquisition(dateFinOption, dateOrigine, ref br);

            DateTime? dateResiliation = null;
            if (contrat.CriteresCalculEcheancier != null && contrat.CriteresCalculEcheancier.LeveeOptionResiliation != null)
            {
                dateResiliation = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation;
            }
            if (dateResiliation != null)
            {
                // A known resiliation date is an error when the origin date is missing or later
                // than it; equal dates pass.
                if (dateOrigine == null || (dateResiliation < dateOrigine.Value))
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationSuperieurDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationSuperieurDateRealisation);
                }
            }

            // A contract without a description has no contract account either.
            if (contrat.Description == null || contrat.Description.CompteContratId.IsNullOrEmpty())
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.CompteContratInexistant, BusinessViolationLevel.Error, ContratsErrorsCodes.CompteContratInexistant);
            }

            DateTime? datePaiement = null;
            // CriteresCalculEcheancier is guarded here, as in the earlier checks.
            if (contrat.CriteresCalculEcheancier != null && contrat.CriteresCalculEcheancier.ModalitePaiement != null)
            {
                foreach (ModalitePaiementContrat modalite in contrat.CriteresCalculEcheancier.ModalitePaiement)
                {
                    // Reset for each modality so one without accounting data is not checked with
                    // the previous modality's payment date.
                    datePaiement = null;
                    if (modalite.ModalitePaiementComptable != null)
                    {
                        datePaiement = modalite.ModalitePaiementComptable.DatePaiement;
                    }
                    if (datePaiement != null)
                    {
                        // Each offending modality adds its own violation, so several modalities
                        // can add several entries to br.
                        if (dateOrigine == null || (datePaiement < dateOrigine.Value))
                        {
                            BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementDatePaiementSuperieurDateRealisation, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.DatePaiementSuperieurDateRealisation);
                        }
                    }
                }
            }

            DateTime? dateAcquisition = null;
            if (contrat.ImmoContrat != null && contrat.ImmoContrat.CriteresAmortissement != null)
            {
                dateAcquisition = contrat.ImmoContrat.CriteresAmortissement.DateAcquisition;
            }
            if (dateAcquisition != null)
            {
                // The acquisition date of the linked asset may equal the origin date but not
                // precede it, and a missing origin date is an error.
                if (dateOrigine == null || dateAcquisition < dateOrigine.Value)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateAcquisitionInferieureDateOrigine, BusinessViolationLevel.Error, ContratsErrorsCodes.DateAcquisitionImmoSuperieureEgaleDateOrigine);
                }
            }

            DateTime? dateAmortissement = null;
            if (contrat.ImmoContrat != null && contrat.ImmoContrat.CriteresAmortissement != null)
            {
                dateAmortissement = contrat.ImmoContrat.CriteresAmortissement.DateAmort;
            }
            if (dateAmortissement != null)
            {
                // Same rule for the start of depreciation: a missing origin date or a start before
                // it is reported.
                if (dateOrigine == null || dateAmortissement < dateOrigine.Value)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateDebutAmortissementInferieurDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DateDebutAmortissementSuperieureEgaleDateOrigine);
                }
            }

            // The amount check needs a linked asset; without ImmoContrat it is skipped entirely.
            if (contrat.ImmoContrat != null)
            {
                decimal? montantAmortir = null;
                if (contrat.ImmoContrat != null && contrat.ImmoContrat.CriteresAmortissement != null)
                {
                    montantAmortir = contrat.ImmoContrat.CriteresAmortissement.MontantAmort;
                }

                // Starts at zero and accumulates the economic depreciation amounts.
                decimal? montantAmortissement = 0;

                if (contrat.ImmoContrat.AmortissementImmo != null)
                {
                    foreach (AmortissementImmoContrat amortissement in contrat.ImmoContrat.AmortissementImmo)
                    {
                        if (amortissement.Amortissement != null && amortissement.Amortissement.AmortEconomique != null)
                        {
                            // Each entry adds its current and its prior economic depreciation;
                            // entries without economic data add nothing to the total.
                            montantAmortissement += amortissement.Amortissement.AmortEconomique.MontantAmort + amortissement.Amortissement.AmortEconomique.MontantAmortAnterieur;
                        }
                    }
                }

                // The comparison is lifted over nullable decimals, so a null amount to depreciate
                // never raises the error; 1000 to depreciate against entries of 600 and 500 gives
                // 1100 and a violation.
                if (montantAmortir < montantAmortissement)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsMoteurComptable.Immobilisation.MontantAmortirInferieurSommeAmortissements, BusinessViolationLevel.Error, ImmobilisationErrorsCodes.MontantAmortirInferieurSommeAmortissements, montantAmortir, montantAmortissement);
                }
            }
        }
    }
}
