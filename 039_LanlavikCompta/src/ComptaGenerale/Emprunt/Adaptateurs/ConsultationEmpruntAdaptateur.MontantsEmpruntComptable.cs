/*
 * Fills the visual rows of the loan consultation screen with amounts from the loans module and
 * from accounting cumulative movements, then computes the gaps between accounted and theoretical
 * installments. A first pass over the loans copies each loan's module figures (opening capital,
 * new financing, repayments, closing capital) onto the loan, its radical row and the situation
 * rows. A second pass sorts each accounting cumul into one of three branches: capital account,
 * financial charge account, or waiting account. It then adds the amounts to situations, radicals,
 * loans or the calculated data. A last pass derives totals and gaps, and must run after the
 * accounting amounts are in place. The rows share fixed indexes: situations and
 * CumulMontantParSituation use 0 to 3, and Echeances uses 0 for accounted, 1 for theoretical and 2
 * for the gap.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Adaptateur écran de consultation des emprunts.
    /// </summary>
    public partial class ConsultationEmpruntAdaptateur : Adaptateur<ConsultationEmpruntAdaptateur>
    {
        /// <summary>
        /// Mutates the visual lists and the calculated data in place and returns nothing. All work
        /// happens only when both emprunts and empruntsCalcules are non-null. When a capital cumul
        /// is met, situations is indexed 0 to 3 without a null check, so it must hold at least four
        /// rows. Likewise, radicaux must be non-null once a radical is found for a cumul. Cumuls
        /// are processed in list order, and a flag set by one cumul changes how later cumuls are
        /// attributed to loans.
        /// </summary>
        private void ValoriserEntitesVisuellesAvecMontantEmpruntEtComptable(FiltresConsultationEmprunt filtres,
                                                                            List<SituationConsultationVisuel> situations,
                                                                            List<RadicalConsultationVisuel> radicaux,
                                                                            List<EmpruntConsultationVisuel> emprunts,
                                                                            IEnumerable<DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules,
                                                                            IEnumerable<CompteEmprunt> comptes,
                                                                            List<CumulMouvement> cumuls,
                                                                            ListeIntervallesComptes listeIntervComptesCapital,
                                                                            ListeIntervallesComptes listeIntervComptesCharge,
                                                                            Dictionary<string, Guid> dictionnaireRadicaux)
        {
            // Emprunts : Renseigner les montants emprunts des emprunts visuels, concernant les propriétés relevant du module Emprunts.
            if (emprunts != null && empruntsCalcules != null)
            {
                // The current dossier context supplies the rounding precision used for every
                // amount below and the optional situation date.
                var contextCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                var nombreDecimales = contextCourant.NombreDecimalesArrondiMontant;
                // Stays false when there is no situation date, when loading the fiscal year fails,
                // or when no fiscal year is returned.
                var situationEnCours = false;
                // Indique s'il doit ou non y avoir réalisation de la situation en cours pour la date de situation indiquée
                var dateSituation = contextCourant.DateSituation;
                // The fiscal year is looked up from the end date of the filters, not from the
                // situation date itself.
                if (dateSituation.HasValue)
                {
                    // Loads the fiscal year of the current dossier that contains filtres.DateFin.
                    var dureeExercice = ExerciceDataProvider.ChargerExerciceParDate(new FiltreExercice { DossierId = contextCourant.DossierCourant.Id }, filtres.DateFin);
                    // True only when the situation date lies within that fiscal year, bounds
                    // included. For a year from January 1 to December 31, a situation date of June
                    // 30 gives true, while January 15 of the next year gives false. The flag
                    // drives how capital amounts are split and whether situation debits are
                    // removed from charge amounts.
                    situationEnCours = dureeExercice.IsSuccess && dureeExercice.Value != null && dureeExercice.Value.DtDeb.IsLessThanOrEqualTo(dateSituation.Value)
                           && dateSituation.Value.IsLessThanOrEqualTo(dureeExercice.Value.DtFin);
                }

                // First pass: the module values of each loan are pushed onto the loan, its radical
                // row and the situation rows before any accounting amount is added.
                foreach (var emp in emprunts)
                {
                    // Loans are matched to their calculated data by Id. A loan without calculated
                    // data is skipped entirely in this pass.
                    var donneesCalculees = empruntsCalcules.FirstOrDefault(calc => Lanlavik.GuidHelper.IsEqual(calc.Id, emp.Id));
                    if (donneesCalculees != null)
                    {
                        // The accounted installment container is created here because the charge
                        // branch and the final pass add into its properties without checking for
                        // null.
                        if (donneesCalculees.EcheancesComptabilisees == null)
                        {
                            donneesCalculees.EcheancesComptabilisees = new TotalEcheancesConsultationEmprunt();
                        }
                        // Montant du capital au début de l'exercice
                        var montantCapitalDebutExercice = donneesCalculees.ValeursModuleEmprunt.MontantCapitalDebut;
                        // Montant des nouveaux financements sur exercice
                        var montantNouveauFinancementsExercice = donneesCalculees.ValeursModuleEmprunt.MontantNouveauxFinancements;
                        // Montant des remboursements sur exercice
                        var montantRemboursementsExercice = donneesCalculees.ValeursModuleEmprunt.MontantRemboursements;
                        // Montant du capital à la fin de l'exercice
                        var montantCapitalRestantDuFinExercice = donneesCalculees.ValeursModuleEmprunt.MontantCapitalFin;

                        // Writes the four module amounts of this loan onto the loan's own visual
                        // row.
                        ValoriserEmpruntVisuelCumulParValeursModuleEmprunt(emp,
                                                                           montantCapitalDebutExercice,
                                                                           montantNouveauFinancementsExercice,
                                                                           montantRemboursementsExercice,
                                                                           montantCapitalRestantDuFinExercice);

                        // The radical row is found by exact equality between its code and the
                        // loan's radical account. With no match, no radical receives this loan's
                        // module amounts.
                        if (radicaux != null)
                        {
                            // Radical sommants et par la même les sommants de situations.
                            var radicalVisuelContenantsUnCompteCapital = radicaux.FirstOrDefault(rad => string.Equals(rad.Code, emp.RadicalCompte));
                            // A loan whose radical code has no visual row simply contributes
                            // nothing at radical level.
                            if (radicalVisuelContenantsUnCompteCapital != null)
                            {
                                // Passes this adaptor along with the four module amounts of the
                                // current loan.
                                ValoriserRadicalVisuelCumulParValeursModuleEmprunt(radicalVisuelContenantsUnCompteCapital,
                                                                                   montantCapitalDebutExercice,
                                                                                   montantNouveauFinancementsExercice,
                                                                                   montantRemboursementsExercice,
                                                                                   montantCapitalRestantDuFinExercice,
                                                                                   this);
                            }
                        }

                        // The situation helper is called once per loan with that loan's module
                        // values, so every matched loan is presented to the situation rows.
                        if (situations != null)
                        {
                            // Receives the whole situation list rather than a single row, since
                            // the four amounts map to the four situation indexes.
                            ValoriserSituationsVisuelCumulParValeursModuleEmprunt(situations,
                                                                                  montantCapitalDebutExercice,
                                                                                  montantNouveauFinancementsExercice,
                                                                                  montantRemboursementsExercice,
                                                                                  montantCapitalRestantDuFinExercice,
                                                                                  this);
                        }
                    }
                }

                // Second pass: the branches are tested in order, capital, then charge, then
                // everything else as a waiting account. A cumul that falls in both the capital and
                // the charge intervals is therefore handled as capital.
                if (cumuls != null)
                {
                    // Parcourir les emprunts et cumuls NON situation en cours afin d'affecter les valeurs comptables.
                    foreach (var cum in cumuls)
                    {
                        // Comptes financiers ayant les droits propres au titre d'emprunt ou d'organisme de financement lié à un emprunt.
                        if (EstCumulCapital(cum, listeIntervComptesCapital))
                        {
                            // Splits the cumul into four accounting amounts according to the
                            // rounding precision and the current-situation flag. The order is:
                            // opening capital (Item1), new financing (Item2), repayments (Item3)
                            // and closing capital (Item4).
                            var montantsDetailles = EmpruntRules.DeterminerMontantCapitauxDesSituations(cum, nombreDecimales, situationEnCours);
                            // Item1 goes to situation index 0 and to index 0 of the radical and
                            // loan cumuls; the next three items follow indexes 1, 2 and 3.
                            var montantComptaCapitalDebutExercice = montantsDetailles.Item1;
                            var montantComptaNouveauFinancement = montantsDetailles.Item2;
                            var montantComptaRemboursement = montantsDetailles.Item3;
                            var montantComptaCapitalFinExercice = montantsDetailles.Item4;

                            // Situations
                            if (situations[0].CumulMontant == null)
                            {
                                // A missing cumul container on any of the four situation rows is
                                // created before adding, so the sums below never start from a null
                                // object.
                                situations[0].CumulMontant = new CumulMontantConsultationVisuel();
                            }
                            if (situations[1].CumulMontant == null)
                            {
                                situations[1].CumulMontant = new CumulMontantConsultationVisuel();
                            }
                            if (situations[2].CumulMontant == null)
                            {
                                situations[2].CumulMontant = new CumulMontantConsultationVisuel();
                            }
                            if (situations[3].CumulMontant == null)
                            {
                                situations[3].CumulMontant = new CumulMontantConsultationVisuel();
                            }

                            // Both the running total and the added amount are rounded to the
                            // dossier precision before the sum. The stored total therefore keeps
                            // that precision, whatever extra digits either side carried. Every
                            // capital cumul is added to the situation rows, whether or not it
                            // later reaches a radical or a loan.
                            situations[0].CumulMontant.CumulComptabilite = DecimalExtensions.ArrondirMontant(situations[0].CumulMontant.CumulComptabilite, nombreDecimales)
                                                                                                                    + DecimalExtensions.ArrondirMontant(montantComptaCapitalDebutExercice, nombreDecimales);
                            // Index 1 accumulates new financing from accounting.
                            situations[1].CumulMontant.CumulComptabilite = DecimalExtensions.ArrondirMontant(situations[1].CumulMontant.CumulComptabilite, nombreDecimales)
                                                                                                                    + DecimalExtensions.ArrondirMontant(montantComptaNouveauFinancement, nombreDecimales);
                            // Index 2 accumulates repayments from accounting.
                            situations[2].CumulMontant.CumulComptabilite = DecimalExtensions.ArrondirMontant(situations[2].CumulMontant.CumulComptabilite, nombreDecimales)
                                                                                                                    + DecimalExtensions.ArrondirMontant(montantComptaRemboursement, nombreDecimales);
                            // Index 3 accumulates closing capital from accounting.
                            situations[3].CumulMontant.CumulComptabilite = DecimalExtensions.ArrondirMontant(situations[3].CumulMontant.CumulComptabilite, nombreDecimales)
                                                                                                                    + DecimalExtensions.ArrondirMontant(montantComptaCapitalFinExercice, nombreDecimales);

                            // Radicaux
                            var radicalTrouve = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(cum.Compte,
                                                                                                            CompteGeneralRules.NumeroLongueurMaximale,
                                                                                                            dictionnaireRadicaux,
                                                                                                            out _);
                            // The nearest radical is looked up from the cumul's account number,
                            // the maximum account length and the radical dictionary. When none is
                            // found, the cumul stops at the situation rows and reaches neither a
                            // radical nor any loan.
                            if (radicalTrouve != null && radicalTrouve.HasValue)
                            {
                                // The key of the found entry is the radical code, matched by exact
                                // equality against the visual radical rows.
                                var radicalVisuelContenantCeCumul = radicaux.FirstOrDefault(rad => string.Equals(rad.Code, radicalTrouve.Value.Key));
                                // Attribution to loans sits inside this test. A capital cumul
                                // whose radical has no visual row is therefore never added to a
                                // loan row.
                                if (radicalVisuelContenantCeCumul != null)
                                {
                                    // The four per-situation cumuls of the radical row are used
                                    // without null checks, so they must already exist. They are
                                    // summed with rounding on both sides, as for the situations.
                                    radicalVisuelContenantCeCumul.CumulMontantParSituation[0].CumulComptabilite =
                                        DecimalExtensions.ArrondirMontant(radicalVisuelContenantCeCumul.CumulMontantParSituation[0].CumulComptabilite, nombreDecimales)
                                        + DecimalExtensions.ArrondirMontant(montantComptaCapitalDebutExercice, nombreDecimales);
                                    // Index 1 of the radical row takes the accounting new
                                    // financing.
                                    radicalVisuelContenantCeCumul.CumulMontantParSituation[1].CumulComptabilite =
                                        DecimalExtensions.ArrondirMontant(radicalVisuelContenantCeCumul.CumulMontantParSituation[1].CumulComptabilite, nombreDecimales)
                                        + DecimalExtensions.ArrondirMontant(montantComptaNouveauFinancement, nombreDecimales);
                                    // Index 2 of the radical row takes the accounting repayments.
                                    radicalVisuelContenantCeCumul.CumulMontantParSituation[2].CumulComptabilite =
                                        DecimalExtensions.ArrondirMontant(radicalVisuelContenantCeCumul.CumulMontantParSituation[2].CumulComptabilite, nombreDecimales)
                                        + DecimalExtensions.ArrondirMontant(montantComptaRemboursement, nombreDecimales);
                                    // Index 3 of the radical row takes the accounting closing
                                    // capital.
                                    radicalVisuelContenantCeCumul.CumulMontantParSituation[3].CumulComptabilite =
                                        DecimalExtensions.ArrondirMontant(radicalVisuelContenantCeCumul.CumulMontantParSituation[3].CumulComptabilite, nombreDecimales)
                                        + DecimalExtensions.ArrondirMontant(montantComptaCapitalFinExercice, nombreDecimales);

                                    // Emprunts
                                    var liste = emprunts.FindAll(emp => EstCompteCapitalCorrespond(cum.Compte, emp));
                                    // The candidate loans are those whose capital account
                                    // corresponds to the cumul's account. An empty candidate list
                                    // with no cumul number leaves every loan unchanged.
                                    if (liste != null)
                                    {
                                        // A numbered cumul is attributed by number. Without a
                                        // number, attribution depends on how many loans share the
                                        // account.
                                        if (!string.IsNullOrEmpty(cum.Numero))
                                        {
                                            // Only the first candidate whose number matches the
                                            // cumul number is credited, so any other loan with the
                                            // same number on this account receives nothing.
                                            var empCapitalCorrespondant = liste.FirstOrDefault(emp => ConsultationModuleRules.ComparerNumeroAvecComptabilite(emp.Numero, cum.Numero, false));
                                            if (empCapitalCorrespondant != null)
                                            {
                                                // Loan amounts are added without the rounding
                                                // applied to situations and radicals.
                                                empCapitalCorrespondant.CumulMontantParSituation[0].CumulComptabilite += montantComptaCapitalDebutExercice;
                                                empCapitalCorrespondant.CumulMontantParSituation[1].CumulComptabilite += montantComptaNouveauFinancement;
                                                empCapitalCorrespondant.CumulMontantParSituation[2].CumulComptabilite += montantComptaRemboursement;
                                                // Closing capital is added only when at least one of
                                                // the three flow amounts is non-zero. For example, a
                                                // cumul with opening capital, new financing and
                                                // repayments all at 0 adds no closing capital, even
                                                // when Item4 is not 0.
                                                if (montantComptaCapitalDebutExercice != 0
                                                    || montantComptaNouveauFinancement != 0
                                                    || montantComptaRemboursement != 0)
                                                {
                                                    // The flag is raised in the shared-account branch
                                                    // below by an earlier cumul without a number. Once
                                                    // raised, it keeps later numbered cumuls from adding
                                                    // closing capital to this loan.
                                                    if (empCapitalCorrespondant.PasSeulPourLeCompteCapital == false)
                                                    {
                                                        empCapitalCorrespondant.CumulMontantParSituation[3].CumulComptabilite += montantComptaCapitalFinExercice;
                                                    }
                                                }

                                                // Valorisation du capital comptable dans le cas où l'emprunt est bien à "échéance constante".
                                                if (empCapitalCorrespondant.ModeRemboursement == EnumModeRemboursementEmprunt.ECHEANCE_CONSTANTE
                                                    && empCapitalCorrespondant.Echeances[0] != null)
                                                {
                                                    // For constant-installment loans, the accounted
                                                    // repayment also feeds the capital of the accounted
                                                    // installment. The final pass uses that capital to
                                                    // rebuild the installment total.
                                                    empCapitalCorrespondant.Echeances[0].MontantCapital += montantComptaRemboursement;
                                                }
                                            }
                                        }
                                        else if (liste.Any())
                                        {
                                            // With exactly one candidate loan and no number, that
                                            // loan takes all four amounts. No zero test and no
                                            // sharing flag applies here, unlike the numbered case.
                                            if (liste.HasOnlyOneElement())
                                            {
                                                // Cas sans numéro : un seul emprunt se rapporte au compte
                                                liste[0].CumulMontantParSituation[0].CumulComptabilite += montantComptaCapitalDebutExercice;
                                                // New financing goes to index 1 of the single
                                                // matching loan.
                                                liste[0].CumulMontantParSituation[1].CumulComptabilite += montantComptaNouveauFinancement;
                                                // Repayments go to index 2 of the single matching
                                                // loan.
                                                liste[0].CumulMontantParSituation[2].CumulComptabilite += montantComptaRemboursement;
                                                // Closing capital goes to index 3, unconditionally
                                                // in this single-loan case.
                                                liste[0].CumulMontantParSituation[3].CumulComptabilite += montantComptaCapitalFinExercice;

                                                // Valorisation du capital comptable dans le cas où l'emprunt est bien à "échéance constante".
                                                if (liste[0].ModeRemboursement == EnumModeRemboursementEmprunt.ECHEANCE_CONSTANTE
                                                    && liste[0].Echeances[0] != null)
                                                {
                                                    // Same constant-installment capital feed as in the
                                                    // numbered case.
                                                    liste[0].Echeances[0].MontantCapital += montantComptaRemboursement;
                                                }
                                            }
                                            else
                                            {
                                                // Cas sans numéro : plusieurs emprunts partagent le même compte
                                                // On les distingue alors par l'endroit où les montants comptables ont à être cumulés
                                                // Cas 1 : Cas des montants de situation début d'exercice : l'emprunt est en cours sur l'exercice
                                                var empCapitalDebutExercice = liste.FindAll(emp => SituationRulesVisuel.EmpruntDansSituation(emp, filtres, 0));
                                                // Cas 2 : Cas des nouveaux emprunts plus exactement des montants de situation nouveaux financements
                                                var empCapitalNFSurExercice = liste.FindAll(emp => SituationRulesVisuel.EmpruntDansSituation(emp, filtres, 1));
                                                // Cas 3 : Cas des remboursements sur exercice the same as for "nouveaux financements sur exercice"
                                                var empCapitalRemboursementSurExercice = liste.FindAll(emp => SituationRulesVisuel.EmpruntDansSituation(emp, filtres, 2));

                                                // Several loans share the account and there is no
                                                // number. The three subsets are built independently
                                                // through situation indexes 0, 1 and 2, so one loan
                                                // can fall in more than one subset. Each amount
                                                // reaches a loan only when its subset holds exactly
                                                // one loan. Closing capital is never attributed to a
                                                // loan in this branch.
                                                if (empCapitalDebutExercice != null)
                                                {
                                                    // With exactly one loan in the opening-capital
                                                    // subset, that loan takes the opening amount. An
                                                    // empty subset reaches the loop below with nothing
                                                    // to flag.
                                                    if (empCapitalDebutExercice.HasOnlyOneElement())
                                                    {
                                                        // Un seul emprunt peut avoir droit à porter le montant comptable de début d'exercice
                                                        empCapitalDebutExercice[0].CumulMontantParSituation[0].CumulComptabilite += montantComptaCapitalDebutExercice;
                                                    }
                                                    else
                                                    {
                                                        // Ce cas es problématique on ne peut pas distinguer les emprunts entre eux, pour ranger leurs montants propres
                                                        foreach (var empCD in empCapitalDebutExercice)
                                                        {
                                                            // When two or more loans qualify, none receives the
                                                            // opening amount. Each is flagged so that later
                                                            // numbered cumuls skip the closing capital for it.
                                                            empCD.PasSeulPourLeCompteCapital = true;
                                                        }
                                                    }
                                                }

                                                // When zero or several loans qualify for new
                                                // financing, the amount stays only in the situation
                                                // and radical rows.
                                                if (empCapitalNFSurExercice != null
                                                    && empCapitalNFSurExercice.HasOnlyOneElement())
                                                {
                                                    // Un seul emprunt peut avoir droit à porter le montant comptable de nouveaux financements sur l'exercice
                                                    empCapitalNFSurExercice[0].CumulMontantParSituation[1].CumulComptabilite += montantComptaNouveauFinancement;
                                                }

                                                // Repayments follow the same single-loan rule and
                                                // also feed the constant-installment capital of that
                                                // one loan.
                                                if (empCapitalRemboursementSurExercice != null
                                                    && empCapitalRemboursementSurExercice.HasOnlyOneElement())
                                                {
                                                    // Un seul emprunt peut avoir droit à porter le montant comptable des remboursements sur l'exercice
                                                    empCapitalRemboursementSurExercice[0].CumulMontantParSituation[2].CumulComptabilite += montantComptaRemboursement;

                                                    // Valorisation du capital comptable dans le cas où l'emprunt est bien à "échéance constante".
                                                    if (empCapitalRemboursementSurExercice[0].ModeRemboursement == EnumModeRemboursementEmprunt.ECHEANCE_CONSTANTE
                                                        && empCapitalRemboursementSurExercice[0].Echeances[0] != null)
                                                    {
                                                        // Adds the repayment to the accounted capital, which
                                                        // the final pass sums into the total.
                                                        empCapitalRemboursementSurExercice[0].Echeances[0].MontantCapital += montantComptaRemboursement;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Les comptes charges financières appartiennent à l'intervalle de possibilités propre à des charges.
                        // Ces comptes font l'objet d'une valorisation propre... (Pas de rattachement par radical possible).
                        // Les comptes charges financières d'intérêt, d'assurance et de frais éventuels sont renseignés par leur compte lié au sein d'une abstraction d'échéance.
                        // Cette échéance comprend la liste des montants effectifs parvenus pour chaque type de frais... indépendamment de l'échéance théorique.
                        else if (EstCumulCharge(cum, listeIntervComptesCharge))
                        {
                            // Charge cumuls without a number are not attributed to any loan, since
                            // no radical lookup is done for charges.
                            if (!string.IsNullOrEmpty(cum.Numero))
                            {
                                // Une simple recherche permettra de trouver l'emprunt concerné par le compte comptable courant.
                                var emprunt = emprunts.FirstOrDefault(emp => ConsultationModuleRules.ComparerNumeroAvecComptabilite(emp.Numero, cum.Numero, false));
                                // The loan is found by number among all loans, not only those tied
                                // to this account. The first match wins.
                                if (emprunt != null)
                                {
                                    // The charge amounts accumulate in the calculated data of that
                                    // loan. Without calculated data or a comptes list, the cumul
                                    // is ignored.
                                    var empruntCalcule = empruntsCalcules.FirstOrDefault(empCal => Lanlavik.GuidHelper.IsEqual(empCal.Id, emprunt.Id));
                                    if (empruntCalcule != null && comptes != null)
                                    {
                                        // The account record is matched through the Id of the
                                        // loan's account entity. It supplies the three charge
                                        // accounts compared below.
                                        var compteEmprunt = comptes.FirstOrDefault(cpt => Lanlavik.GuidHelper.IsEqual(cpt.Id, emprunt.EntiteCompte.Id));
                                        if (compteEmprunt != null)
                                        {
                                            // The base amount is the rounded debit minus the
                                            // rounded reversed debit.
                                            var montantComptaExercice = DecimalExtensions.ArrondirMontant(cum.CumulDebit, nombreDecimales) - DecimalExtensions.ArrondirMontant(cum.CumulDebitExtourne, nombreDecimales);
                                            if (!situationEnCours)
                                            {
                                                // Outside a current situation, the situation debit
                                                // is removed as well. With debit 1000, reversed 100
                                                // and situation debit 300, the amount is 900 when
                                                // the situation is current and 600 otherwise.
                                                montantComptaExercice = DecimalExtensions.ArrondirMontant(montantComptaExercice, nombreDecimales) - DecimalExtensions.ArrondirMontant(cum.CumulDebitSituation, nombreDecimales);
                                            }
                                            // The account is compared with current-culture string
                                            // comparison. The first charge account that equals the
                                            // cumul account, in the order interest, insurance,
                                            // fees, receives the amount. An account matching none
                                            // of them adds nothing.
                                            if (string.Compare(compteEmprunt.CompteChgeInteret, cum.Compte, StringComparison.CurrentCulture) == 0)
                                            {
                                                // The result is added to the running interest total
                                                // and rounded again.
                                                empruntCalcule.EcheancesComptabilisees.MontantInterets = DecimalExtensions.ArrondirMontant(empruntCalcule.EcheancesComptabilisees.MontantInterets + montantComptaExercice, nombreDecimales);
                                            }
                                            else if (string.Compare(compteEmprunt.CompteChgeAssurance, cum.Compte, StringComparison.CurrentCulture) == 0)
                                            {
                                                // Insurance charges accumulate the same way.
                                                empruntCalcule.EcheancesComptabilisees.MontantAssurances = DecimalExtensions.ArrondirMontant(empruntCalcule.EcheancesComptabilisees.MontantAssurances + montantComptaExercice, nombreDecimales);
                                            }
                                            else if (string.Compare(compteEmprunt.CompteChgeFrais, cum.Compte, StringComparison.CurrentCulture) == 0)
                                            {
                                                // Other fees accumulate the same way.
                                                empruntCalcule.EcheancesComptabilisees.MontantAutresFrais = DecimalExtensions.ArrondirMontant(empruntCalcule.EcheancesComptabilisees.MontantAutresFrais + montantComptaExercice, nombreDecimales);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Les autres comptes relèvent du compte d'attente.
                        else
                        {
                            // Every cumul outside the capital and charge intervals is treated as a
                            // waiting account. The candidates are the loans whose waiting account
                            // corresponds to the cumul account.
                            var listeAcoupler = emprunts.FindAll(emp => EstCompteAttenteCorrespond(cum.Compte, emp));

                            if (!string.IsNullOrEmpty(cum.Numero))
                            {
                                // cas sans compte individualisé par emprunt mais avec un numéro
                                //-il faut retrouver le bon emprunt en le trouvant par son numéro parmi la liste issue du compte (comptes uniques pour les au + complexes)
                                var empruntAcoupler = listeAcoupler.FirstOrDefault(emp => ConsultationModuleRules.ComparerNumeroAvecComptabilite(emp.Numero, cum.Numero, false));
                                // Only the first loan whose number matches is credited; this path
                                // does not require calculated data.
                                if (empruntAcoupler != null)
                                {
                                    // The waiting balance adds debit minus credit to the current
                                    // balance, with null read as 0. Starting from null with debit
                                    // 500 and credit 200, the balance becomes 300, rounded.
                                    empruntAcoupler.SoldeCompteAttente = DecimalExtensions.ArrondirMontant((empruntAcoupler.SoldeCompteAttente ?? 0) + cum.CumulDebit - cum.CumulCredit, nombreDecimales);
                                    if (empruntAcoupler.Echeances[0] != null)
                                    {
                                        // The accounted installment total grows by the rounded
                                        // debit minus the rounded opening-balance debit. A debit
                                        // of 500 with 100 brought forward adds 400. For
                                        // constant-installment loans, the final pass overwrites
                                        // this total.
                                        empruntAcoupler.Echeances[0].MontantTotal += DecimalExtensions.ArrondirMontant(cum.CumulDebit, nombreDecimales) - DecimalExtensions.ArrondirMontant(cum.CumulDebitANouveau, nombreDecimales);
                                    }
                                }
                            }
                            else
                            {
                                // Cas où pas de numéro (ie : multiples emprunts liées à un compte individuel)
                                //-il faut retrouver le bon emprunt en vérifiant parmi les emprunts sans gestion par numéro ceux qui ont gestion par compte individuel.
                                var empruntCorrespondant = listeAcoupler.FirstOrDefault(emp => emp.CompteAttenteIndividualise.GetValueOrDefault(false));
                                // Without a number, the first candidate with an individual waiting
                                // account is used, and a null flag counts as false. Unlike the
                                // numbered case, this path also requires the loan to have
                                // calculated data.
                                if (empruntCorrespondant != null)
                                {
                                    var empruntCalculeCorrespondant = empruntsCalcules.FirstOrDefault(empCal => Lanlavik.GuidHelper.IsEqual(empCal.Id, empruntCorrespondant.Id));
                                    if (empruntCalculeCorrespondant != null)
                                    {
                                        // Same waiting balance update as in the numbered case.
                                        empruntCorrespondant.SoldeCompteAttente = DecimalExtensions.ArrondirMontant((empruntCorrespondant.SoldeCompteAttente ?? 0) + cum.CumulDebit - cum.CumulCredit, nombreDecimales);
                                        if (empruntCorrespondant.Echeances[0] != null)
                                        {
                                            // Same accounted total update as in the numbered case.
                                            empruntCorrespondant.Echeances[0].MontantTotal += DecimalExtensions.ArrondirMontant(cum.CumulDebit, nombreDecimales) - DecimalExtensions.ArrondirMontant(cum.CumulDebitANouveau, nombreDecimales);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Nécessité de faire l'écart après avoir récupéré les montants issus de la comptabilité.
                // Faire l'écart à la fin permet d'avant tout aboutir à des calculs d'écart corrects.
                foreach (var emp in emprunts)
                {
                    // Final pass: gaps are computed only once every accounting amount has been
                    // added. Loans without calculated data are left untouched.
                    var donneesCalculeesEmprunt = empruntsCalcules.FirstOrDefault(empCal => Lanlavik.GuidHelper.IsEqual(empCal.Id, emp.Id));
                    if (donneesCalculeesEmprunt != null)
                    {
                        // Valeurs des échéances comptables de la consultation des emprunts.
                        // Cas du seul mode échéance constante : calculs mutuels entre "Montant Capital", "Montant Total"
                        if (emp.ModeRemboursement == EnumModeRemboursementEmprunt.ECHEANCE_CONSTANTE)
                        {
                            // For constant-installment loans, the accounted total is rebuilt as
                            // capital plus interest, insurance and fees, then rounded. For
                            // example, 800 + 150 + 30 + 20 gives 1000. Other modes keep the
                            // waiting-account total built above, and their charge amounts are not
                            // copied to the installment.
                            donneesCalculeesEmprunt.EcheancesComptabilisees.MontantTotal = DecimalExtensions.ArrondirMontant(emp.Echeances[0].MontantCapital
                                                                                                   + donneesCalculeesEmprunt.EcheancesComptabilisees.MontantInterets
                                                                                                   + donneesCalculeesEmprunt.EcheancesComptabilisees.MontantAssurances
                                                                                                   + donneesCalculeesEmprunt.EcheancesComptabilisees.MontantAutresFrais, nombreDecimales);
                            // The charge amounts held in the calculated data are copied onto the
                            // accounted installment, replacing any earlier values there.
                            emp.Echeances[0].MontantAutresFrais = donneesCalculeesEmprunt.EcheancesComptabilisees.MontantAutresFrais;
                            emp.Echeances[0].MontantAssurances = donneesCalculeesEmprunt.EcheancesComptabilisees.MontantAssurances;
                            emp.Echeances[0].MontantInterets = donneesCalculeesEmprunt.EcheancesComptabilisees.MontantInterets;
                            // This replaces the total accumulated from waiting-account cumuls for
                            // constant-installment loans.
                            emp.Echeances[0].MontantTotal = donneesCalculeesEmprunt.EcheancesComptabilisees.MontantTotal;
                        }

                        // Gestion des échéances comptables, échéances théoriques et écarts entre les deux :
                        emp.Echeances[0].RestantDu = emp.CapitalRestantDuSaisi;
                        // The accounted installment carries the entered remaining capital, and the
                        // theoretical installment carries the theoretical one.
                        emp.Echeances[1].RestantDu = emp.CapitalRestantDuTheorique;

                        // Each gap on installment index 2 is computed from the accounted amount
                        // (index 0) and the theoretical amount (index 1) at the dossier precision.
                        emp.Echeances[2].MontantCapital = CalculEmpruntRules.CalculerEcart(nombreDecimales, emp.Echeances[0].MontantCapital, emp.Echeances[1].MontantCapital);
                        emp.Echeances[2].MontantInterets = CalculEmpruntRules.CalculerEcart(nombreDecimales, emp.Echeances[0].MontantInterets, emp.Echeances[1].MontantInterets);
                        emp.Echeances[2].MontantAssurances = CalculEmpruntRules.CalculerEcart(nombreDecimales, emp.Echeances[0].MontantAssurances, emp.Echeances[1].MontantAssurances);
                        emp.Echeances[2].MontantAutresFrais = CalculEmpruntRules.CalculerEcart(nombreDecimales, emp.Echeances[0].MontantAutresFrais, emp.Echeances[1].MontantAutresFrais);
                        emp.Echeances[2].MontantTotal = CalculEmpruntRules.CalculerEcart(nombreDecimales, emp.Echeances[0].MontantTotal, emp.Echeances[1].MontantTotal);

                        // The remaining-due gap is computed only when an entered remaining capital
                        // exists. Otherwise the gap row keeps its previous remaining-due value.
                        if (emp.Echeances[0].RestantDu.HasValue)
                        {
                            emp.Echeances[2].RestantDu = CalculEmpruntRules.CalculerEcart(nombreDecimales, emp.Echeances[0].RestantDu, emp.Echeances[1].RestantDu);
                        }
                    }
                }
            }
        }
    }
}
