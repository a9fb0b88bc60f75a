/*
 * Static rules for turning leasing-contract schedules into general-ledger entries. They choose the
 * journal code and check the expected journal types and classes from the simulation and situation
 * flags. They select schedule installments whose invoice date falls in a period, optionally by
 * accounting status, and total the rent for each contract. They then turn each contract total into
 * a rent, amortization and financial-charge triple and merge the triples per contract account.
 * They also find the single installment period around a given date for rent, insurance or
 * ancillary services. No state is shared between calls, but several methods change the objects
 * they receive (installment statuses, accumulated account totals), and the iterator methods only
 * filter when their result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Holds no fields, so each result depends only on the arguments and on the contract objects
    /// they reference.
    /// </summary>
    public static class TransfertEcrituresContratRules
    {
        /// <summary>
        /// The situation journal code is returned only when the contract has a simulation and the
        /// entry ticks simulation; every other combination returns codeJournal. For example,
        /// presence true with coche false gives codeJournal, and presence false with coche true
        /// also gives codeJournal.
        /// </summary>
        public static string ObtenirCodeJournalSelonContexte(bool presenceContratSimulation, bool cocheSimulation, bool etreSituation, string codeJournal, string codeJournalSituation)
        {
            string codeJournalAUtiliser = string.Empty;

            // Pas de simulation dans le contrat => on utilise le code journal defini par l'OD clôture
            if (!presenceContratSimulation)
            {
                codeJournalAUtiliser = codeJournal;
            }
            // Contrat en simulation et de l'OD coche la simulation, on utilise le code journal de situation
            else if (cocheSimulation)
            {
                codeJournalAUtiliser = codeJournalSituation;
            }
            // Contrat en simulation mais OD décoche la simulation, on utilise le code journal de l'OD sans prendre en compte le code journal de situation
            else
            {
                codeJournalAUtiliser = codeJournal;
            }

            return codeJournalAUtiliser;
        }

        /// <summary>
        /// Unlike ObtenirCodeJournalSelonContexte, the situation flag here forces the situation
        /// code whatever the simulation flags are. cocheSimulation only matters when the contract
        /// has a simulation and the entry is not in situation. For example, presence false with
        /// situation true gives codeJournalSituation, and presence true with situation false and
        /// coche false gives codeJournal.
        /// </summary>
        public static string ObtenirCodeJournalODClotureSelonContexte(bool presenceContratSimulation, bool cocheSimulation, bool etreSituation, string codeJournal, string codeJournalSituation)
        {
            string codeJournalAUtiliser = string.Empty;

            // Pas de simulation dans le contrat
            if (!presenceContratSimulation)
            {
                // Sauf si l'OD est en situation, on utilise le code journal de situation
                if (etreSituation)
                {
                    codeJournalAUtiliser = codeJournalSituation;
                }
                // Sinon on utilise le code journal de l'OD
                else
                {
                    codeJournalAUtiliser = codeJournal;
                }
            }
            // Contrat en simulation
            else
            {
                // Si l'OD est en situation, on utilise le code journal de situation
                if (etreSituation)
                {
                    codeJournalAUtiliser = codeJournalSituation;
                }
                // Sinon
                else
                {
                    // Si l'OD coche la simulation, on utilise le code journal de situation
                    if (cocheSimulation)
                    {
                        codeJournalAUtiliser = codeJournalSituation;
                    }
                    // Sinon on utilise le code journal de l'OD
                    else
                    {
                        codeJournalAUtiliser = codeJournal;
                    }
                }
            }

            return codeJournalAUtiliser;
        }

        /// <summary>
        /// Builds one entry per contract that has an asset whose amortization mode is not
        /// NonAmortissable, in the order of the input list. Contracts that fail the test get no
        /// entry at all rather than a zero entry, so the result can be shorter than contrats.
        /// </summary>
        public static List<MontantsEcheancesGlobaliseesParContrat> ObtenirMontantsLoyersGlobalisesParContrat(List<Contrat> contrats, DateTime dateDebut, DateTime dateFin)
        {
            var lstMontantLoyerGlobaliseParContrat = new List<MontantsEcheancesGlobaliseesParContrat>();
            MontantsEcheancesGlobaliseesParContrat montantLoyerGlobaliseContratCourant;

            foreach (Contrat contratCourant in contrats)
            {
                // The null checks come first so that the ModeAmort test is only reached when the
                // asset and its criteria exist; a contract without an asset is skipped instead of
                // throwing.
                if (contratCourant.ImmoContrat != null && contratCourant.ImmoContrat.CriteresAmortissement != null &&
                    contratCourant.ImmoContrat.CriteresAmortissement.ModeAmort != EnumModeAmortImmo.NonAmortissable)
                {
                    montantLoyerGlobaliseContratCourant = ObtenirMontantsLoyersGlobalisesPourUnContrat(contratCourant, dateDebut, dateFin);
                    lstMontantLoyerGlobaliseParContrat.Add(montantLoyerGlobaliseContratCourant);
                }
            }

            return lstMontantLoyerGlobaliseParContrat;
        }

        /// <summary>
        /// Adds the rent of every installment invoiced between dateDebut and dateFin inclusive,
        /// whatever its accounting status. A contract with no schedule, or with no installment in
        /// the period, still returns an entry with a zero rent. For example, in-period installments
        /// of 100, 150 and one with no rent give 250.
        /// </summary>
        public static MontantsEcheancesGlobaliseesParContrat ObtenirMontantsLoyersGlobalisesPourUnContrat(Contrat contrat,
            DateTime dateDebut, DateTime dateFin)
        {
            var montantLoyerGlobaliseContrat = new MontantsEcheancesGlobaliseesParContrat();
            montantLoyerGlobaliseContrat.IdContrat = contrat.Id;
            montantLoyerGlobaliseContrat.MontantLoyer = decimal.Zero;

            // ObtenirEcheancesContratComptablePourPeriode enumerates Echeancier without its own
            // null check, so this guard is what allows contracts without a schedule.
            if (contrat.Echeancier != null)
            {
                IEnumerable<EcheanceContratComptable> echeances = ObtenirEcheancesContratComptablePourPeriode(contrat, dateDebut, dateFin);

                foreach (EcheanceContratComptable echeanceContratCourant in echeances)
                {
                    if (echeanceContratCourant.MontantLoyer.HasValue)
                    {
                        montantLoyerGlobaliseContrat.MontantLoyer += echeanceContratCourant.MontantLoyer.Value;
                    }
                }
            }

            return montantLoyerGlobaliseContrat;
        }

        /// <summary>
        /// Linear search that returns the first entry with the given account id, or null when none
        /// matches. MiseAJourMontantsGlobalisesCompteContrat relies on the null to decide between
        /// adding and merging.
        /// </summary>
        public static MontantsEcheancesGlobaliseesParCompteContrat ObtenirMontantsEcheancesGlobaliseesPourCompteContrat(Guid idCompteContrat, List<MontantsEcheancesGlobaliseesParCompteContrat> montantsParCompteContrat)
        {
            foreach (MontantsEcheancesGlobaliseesParCompteContrat montantParContratCourant in montantsParCompteContrat)
            {
                if (idCompteContrat.Equals(montantParContratCourant.IdCompteContrat))
                {
                    return montantParContratCourant;
                }
            }

            return null;
        }

        /// <summary>
        /// Sums the economic amortization of every asset period that ends on dateFin (date part
        /// only), skipping periods with no amount. It returns zero when the contract has no asset
        /// or no amortization list. The contract is passed by ref, but the method does not reassign
        /// it.
        /// </summary>
        private static decimal ObtenirMontantAmortissementImmoContrat(ref Contrat contrat, DateTime dateFin, int nombreDecimales)
        {
            if (contrat.ImmoContrat == null || contrat.ImmoContrat.AmortissementImmo == null)
            {
                return decimal.Zero;
            }

            decimal montant = 0m;
            foreach (AmortissementImmoContrat amortCourant in contrat.ImmoContrat.AmortissementImmo)
            {
                // Only periods whose end date equals dateFin count, so a dateFin that falls inside
                // an amortization period yields zero for that period.
                if (DateHelper.IsEqualTo(amortCourant.Amortissement.DateFinPeriode, dateFin, DateComparisonType.DateOnly))
                {
                    if (amortCourant.Amortissement.AmortEconomique.MontantAmort.HasValue)
                    {
                        montant += amortCourant.Amortissement.AmortEconomique.MontantAmort.Value;
                    }
                }
            }

            // Rounding is applied only to a non-zero total, so a zero result comes back as the
            // plain zero constant.
            if (montant != decimal.Zero)
            {
                montant = DecimalExtensions.ArrondirMontant(montant, nombreDecimales);
            }

            return montant;
        }

        /// <summary>
        /// Merges one triple into the per-account list. When the account is not yet present, the
        /// given object itself is added and becomes the accumulator, so later merges for the same
        /// account change that object. Otherwise its rent, amortization and financial charge are
        /// added into the existing entry.
        /// </summary>
        public static void MiseAJourMontantsGlobalisesCompteContrat(List<MontantsEcheancesGlobaliseesParCompteContrat> montantsParCompteContrat, MontantsEcheancesGlobaliseesParCompteContrat montantsContrat)
        {
            MontantsEcheancesGlobaliseesParCompteContrat montantsGlobalises = ObtenirMontantsEcheancesGlobaliseesPourCompteContrat(montantsContrat.IdCompteContrat, montantsParCompteContrat);

            if (montantsGlobalises == null)
            {
                montantsParCompteContrat.Add(montantsContrat);
                return;
            }

            montantsGlobalises.MontantLoyer += montantsContrat.MontantLoyer;
            montantsGlobalises.MontantAmortissement += montantsContrat.MontantAmortissement;
            montantsGlobalises.MontantChargeFinanciere += montantsContrat.MontantChargeFinanciere;
        }

        /// <summary>
        /// Unlike the other lookups here, this one throws instead of returning null. Callers
        /// therefore expect every id they pass to exist in contrats.
        /// </summary>
        public static Contrat ObtenirContratDepuisIdContrat(List<Contrat> contrats, Guid idContrat)
        {
            foreach (Contrat contratCourant in contrats)
            {
                if (contratCourant.Id.Equals(idContrat))
                {
                    return contratCourant;
                }
            }

            // Reached only when no contract in the list has the requested id, including when the
            // list is empty.
            throw new InvalidProgramException("ObtenirContratDepuisIdContrat");
        }

        /// <summary>
        /// Returns the first account with the given id, or null when none matches.
        /// </summary>
        public static CompteContrat ObtenirCompteContratDepuisIdentifiant(List<CompteContrat> listeComptesContrat, Guid compteContratId)
        {
            foreach (CompteContrat compteContratCourant in listeComptesContrat)
            {
                if (compteContratId.Equals(compteContratCourant.Id))
                {
                    return compteContratCourant;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on ContratId and returns the first match, or null when the list has none.
        /// </summary>
        public static InfoClotureContrat ObtenirInfoClotureContratPourUnContrat(List<InfoClotureContrat> listeInfoClotureContrat, Guid idContrat)
        {
            foreach (InfoClotureContrat info in listeInfoClotureContrat)
            {
                if (idContrat.Equals(info.ContratId))
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Lazy filter on the account id in each contract's description. Nothing is checked until
        /// enumeration, so changes to the list before then are reflected in the result.
        /// </summary>
        public static IEnumerable<Contrat> ObtenirContratsDeCompteContrat(List<Contrat> contrats, CompteContrat compteContrat)
        {
            foreach (Contrat contratCourant in contrats)
            {
                if (contratCourant.Description.CompteContratId.Equals(compteContrat.Id))
                {
                    yield return contratCourant;
                }
            }
        }

        /// <summary>
        /// Yields every contract whose SIG coefficient flag is missing or false; only an explicit
        /// true excludes a contract.
        /// </summary>
        public static IEnumerable<Contrat> ObtenirContratsSansSig(List<Contrat> contrats)
        {
            foreach (Contrat contratCourant in contrats)
            {
                // A null flag falls through to the yield below, just like false.
                if (contratCourant.Description.CoefficientSIG.HasValue)
                {
                    if (contratCourant.Description.CoefficientSIG.Value)
                        continue;
                }

                {
                    yield return contratCourant;
                }
            }
        }

        /// <summary>
        /// Keeps only installments still in NonComptabilise status. The period and schedule checks
        /// are done by ObtenirEcheancesContratComptablesDepuisPeriode.
        /// </summary>
        private static IEnumerable<EcheanceContratComptable> ObtenirEcheancesContratComptablesNonComptabiliseesSurPeriode(Contrat contrat, DateTime dateDebut, DateTime dateFin)
        {
            foreach (EcheanceContratComptable echeanceCourante in ObtenirEcheancesContratComptablesDepuisPeriode(contrat, dateDebut, dateFin))
            {
                if (echeanceCourante.StatutEcheanceContrat == EnumStatutEcheanceContrat.NonComptabilise)
                {
                    yield return echeanceCourante;
                }
            }
        }

        /// <summary>
        /// Wraps the period filter with a schedule null check, so a contract without a schedule
        /// yields an empty sequence instead of throwing on enumeration.
        /// </summary>
        private static IEnumerable<EcheanceContratComptable> ObtenirEcheancesContratComptablesDepuisPeriode(Contrat contrat, DateTime dateDebut, DateTime dateFin)
        {
            if (contrat.Echeancier != null)
            {
                foreach (EcheanceContratComptable echeanceFacture in ObtenirEcheancesContratComptablePourPeriode(contrat, dateDebut, dateFin))
                {
                    yield return echeanceFacture;
                }
            }
        }

        /// <summary>
        /// Expects a non-null schedule: ObtenirEcheancesContratComptablePourPeriode enumerates it
        /// directly. The list overload below checks this before calling.
        /// </summary>
        public static IEnumerable<EcheanceContratComptable> ObtenirEcheancesContratComptablePourStatutEtPeriode(Contrat contrat, EnumStatutEcheanceContrat statutEcheanceRecherche, DateTime dateDebut, DateTime dateFin)
        {
            foreach (EcheanceContratComptable echeanceCourante in ObtenirEcheancesContratComptablePourPeriode(contrat, dateDebut, dateFin))
            {
                if (echeanceCourante.StatutEcheanceContrat == statutEcheanceRecherche)
                {
                    yield return echeanceCourante;
                }
            }
        }

        /// <summary>
        /// Flattens the matching installments of all contracts in list order. A null list yields
        /// nothing, and contracts without a schedule are skipped. The yielded objects are the
        /// installments themselves, so MiseAJourStatutEcheances can change their status in place.
        /// </summary>
        public static IEnumerable<EcheanceContratComptable> ObtenirEcheancesContratComptablePourStatutEtPeriode(List<Contrat> contrats, EnumStatutEcheanceContrat statutEcheanceRecherche, DateTime dateDebut, DateTime dateFin)
        {
            if (contrats != null)
            {
                foreach (Contrat contratCourant in contrats)
                {
                    if (contratCourant.Echeancier == null)
                        continue;

                    foreach (EcheanceContratComptable ecartAPasserCourant in ObtenirEcheancesContratComptablePourStatutEtPeriode(contratCourant, statutEcheanceRecherche, dateDebut, dateFin))
                    {
                        yield return ecartAPasserCourant;
                    }
                }
            }
        }

        /// <summary>
        /// Filters on the invoice date, not on the covered period, with both bounds inclusive and
        /// time ignored. For example, an installment invoiced on the period's last day is kept.
        /// Order follows Echeancier.
        /// </summary>
        public static IEnumerable<EcheanceContratComptable> ObtenirEcheancesContratComptablePourPeriode(Contrat contrat, DateTime dateDebut, DateTime dateFin)
        {
            foreach (EcheanceContrat echeanceCourante in contrat.Echeancier)
            {
                DateTime date = echeanceCourante.EcheanceComptable.DateFacture;

                if (DateHelper.IsLessThanOrEqualTo(dateDebut, date, DateComparisonType.DateOnly) &&
                    DateHelper.IsLessThanOrEqualTo(date, dateFin, DateComparisonType.DateOnly))
                {
                    yield return echeanceCourante.EcheanceComptable;
                }
            }
        }

        /// <summary>
        /// In situation mode every installment invoiced in the period is returned, including ones
        /// already posted. Otherwise only not-yet-posted ones are returned, so a situation can be
        /// run again without losing installments.
        /// </summary>
        public static IEnumerable<EcheanceContratComptable> ObtenirEcheancesContratComptablePourPeriodeSelonSituation(bool etreSituation, Contrat contrat, DateTime dateDebut, DateTime dateFin)
        {
            if (etreSituation)
            {
                return ObtenirEcheancesContratComptablesDepuisPeriode(contrat, dateDebut, dateFin);
            }

            return ObtenirEcheancesContratComptablesNonComptabiliseesSurPeriode(contrat, dateDebut, dateFin);
        }

        /// <summary>
        /// Turns per-contract rent totals into per-account triples, merged with
        /// MiseAJourMontantsGlobalisesCompteContrat. A contract missing from contrats makes the
        /// whole call throw through ObtenirContratDepuisIdContrat.
        /// </summary>
        public static List<MontantsEcheancesGlobaliseesParCompteContrat> ObtenirMontantsEcheancesGlobaliseesParCompteContratPourOdRetraitement(List<MontantsEcheancesGlobaliseesParContrat> listeMontantsParContrat, List<Contrat> contrats, int nombreDecimales, DateTime dateFin, bool EstCoefficientSIGUtilise)
        {
            List<MontantsEcheancesGlobaliseesParCompteContrat> listeMontantsParCompteContrat = new List<MontantsEcheancesGlobaliseesParCompteContrat>();
            Contrat contratAssocie;
            MontantsEcheancesGlobaliseesParCompteContrat montantsParCompteContrat;

            foreach (var montantsParContrat in listeMontantsParContrat)
            {
                contratAssocie = ObtenirContratDepuisIdContrat(contrats, montantsParContrat.IdContrat);

                // The SIG split is used only when the option is on, the contract's coefficient
                // flag is true and a percentage is set. A contract flagged true but with no
                // percentage falls back to the amortization-based split.
                if (EstCoefficientSIGUtilise && contratAssocie.Description.CoefficientSIG.HasValue && contratAssocie.Description.CoefficientSIG.Value &&
                    contratAssocie.Description.PourcentageLoyerPasserEnAmort.HasValue)
                {
                    montantsParCompteContrat = ObtenirMontantsContratAvecSIG(montantsParContrat.MontantLoyer, contratAssocie.Description.PourcentageLoyerPasserEnAmort.GetValueOrDefault(),
                        nombreDecimales, contratAssocie.Description.CompteContratId);
                }
                else
                {
                    montantsParCompteContrat = ObtenirMontantsContratSansSIG(contratAssocie, montantsParContrat, dateFin, nombreDecimales);
                }

                // Several contracts on the same account add up into one entry. The first triple
                // for each account becomes the stored accumulator.
                MiseAJourMontantsGlobalisesCompteContrat(listeMontantsParCompteContrat, montantsParCompteContrat);
            }

            return listeMontantsParCompteContrat;
        }

        /// <summary>
        /// Per-contract version of the previous method, returning the triple without merging. Here
        /// the percentage is not required: when it is missing, GetValueOrDefault passes zero to the
        /// SIG split.
        /// </summary>
        public static MontantsEcheancesGlobaliseesParCompteContrat ObtenirMontantsEcheancesGlobaliseesPourUnContrat(MontantsEcheancesGlobaliseesParContrat montantsParContrat, Contrat contrat, int nombreDecimales, DateTime dateFin, bool EstCoefficientSIGUtilise)
        {
            MontantsEcheancesGlobaliseesParCompteContrat montantsParCompteContrat = null;

            if (EstCoefficientSIGUtilise && contrat.Description.CoefficientSIG.HasValue && contrat.Description.CoefficientSIG.Value)
            {
                montantsParCompteContrat = ObtenirMontantsContratAvecSIG(montantsParContrat.MontantLoyer, contrat.Description.PourcentageLoyerPasserEnAmort.GetValueOrDefault(),
                    nombreDecimales, contrat.Description.CompteContratId);
            }
            else
            {
                montantsParCompteContrat = ObtenirMontantsContratSansSIG(contrat, montantsParContrat, dateFin, nombreDecimales);
            }

            return montantsParCompteContrat;
        }

        /// <summary>
        /// Each component is derived from the rent rounded to nombreDecimales. The rent is stored
        /// negated, and the financial charge is what remains after the amortization share. This
        /// makes the three values sum to zero, whatever CalculerPourcentageDeMontant returns.
        /// </summary>
        private static MontantsEcheancesGlobaliseesParCompteContrat ObtenirMontantsContratAvecSIG(decimal montantLoyer, decimal pourcentageSIG, int nombreDecimales, Guid idCompteContrat)
        {
            var montantsContrat = new MontantsEcheancesGlobaliseesParCompteContrat();
            montantsContrat.IdCompteContrat = idCompteContrat;
            montantLoyer = DecimalExtensions.ArrondirMontant(montantLoyer, nombreDecimales);
            // For example, a rounded rent of 1000 stores -1000 here. If the percentage share comes
            // back as 600, the charge below is 400, and -1000 + 600 + 400 = 0.
            montantsContrat.MontantLoyer = decimal.MinusOne * montantLoyer;
            montantsContrat.MontantAmortissement = ConsultationModuleRules.CalculerPourcentageDeMontant(montantLoyer, pourcentageSIG, nombreDecimales);
            montantsContrat.MontantChargeFinanciere = montantLoyer - montantsContrat.MontantAmortissement;
            return montantsContrat;
        }

        /// <summary>
        /// The split uses the asset amortization for the period ending on dateFin, capped at the
        /// rent, and the rent is not rounded here. In both branches rent (negated) plus
        /// amortization plus charge equals zero.
        /// </summary>
        private static MontantsEcheancesGlobaliseesParCompteContrat ObtenirMontantsContratSansSIG(Contrat contrat, MontantsEcheancesGlobaliseesParContrat montantLoyerDuContrat, DateTime dateFin, int nombreDecimales)
        {
            var montantsContrat = new MontantsEcheancesGlobaliseesParCompteContrat();
            montantsContrat.IdCompteContrat = contrat.Description.CompteContratId;
            // Negated so that the rent line offsets the amortization and charge lines of the same
            // triple.
            montantsContrat.MontantLoyer = decimal.MinusOne * montantLoyerDuContrat.MontantLoyer;
            decimal montantAmortissement = ObtenirMontantAmortissementImmoContrat(ref contrat, dateFin, nombreDecimales);

            // The cap keeps the financial charge from going negative. For example, rent 1200 with
            // amortization 1500 gives amortization 1200 and charge 0, while amortization 900 gives
            // amortization 900 and charge 300.
            if (montantAmortissement > montantLoyerDuContrat.MontantLoyer)
            {
                montantsContrat.MontantAmortissement = montantLoyerDuContrat.MontantLoyer;
                montantsContrat.MontantChargeFinanciere = decimal.Zero;
            }
            else
            {
                montantsContrat.MontantAmortissement = montantAmortissement;
                montantsContrat.MontantChargeFinanciere = montantLoyerDuContrat.MontantLoyer - montantsContrat.MontantAmortissement;
            }

            return montantsContrat;
        }

        /// <summary>
        /// True only when a code is required and it is null or empty; when no code is required the
        /// result is false even for an empty code.
        /// </summary>
        public static bool VerifierCodeJournalManquant(bool codeJournalRequis, string codeJournal)
        {
            return codeJournalRequis && string.IsNullOrEmpty(codeJournal);
        }

        /// <summary>
        /// Situation mode always expects Situation or Simulation, whatever the contract holds.
        /// Without situation, the simulation flag matters only if the contract has a simulation.
        /// For example, presence false with simulation true still expects Other.
        /// </summary>
        public static List<TypeJournal> ObtenirTypeJournalAttenduOdCloture(bool presenceSimulation, bool simulation, bool situation)
        {
            List<TypeJournal> typeAttendu = new List<TypeJournal>();

            // Pas de simulation dans le contrat
            if (!presenceSimulation)
            {
                // Pour situation le journal peut être simulation ou situation sinon c'est tout sauf situation
                if (situation)
                {
                    typeAttendu.Add(TypeJournal.Situation);
                    typeAttendu.Add(TypeJournal.Simulation);
                }
                else
                {
                    typeAttendu.Add(TypeJournal.Other);
                }
            }
            // Contrat en simulation
            else
            {
                if (situation)
                {
                    // Si l'OD est en situation le journal proposé doit être Situation ou Simulation
                    typeAttendu.Add(TypeJournal.Situation);
                    typeAttendu.Add(TypeJournal.Simulation);
                }
                else if (simulation)
                {
                    // Si l'OD coche la simulation le journal proposé doit être Situation ou Simulation
                    typeAttendu.Add(TypeJournal.Situation);
                    typeAttendu.Add(TypeJournal.Simulation);
                }
                else
                {
                    // Si l'OD ne coche pas la simulation le journal proposé ne doit pas être Situation ou Simulation.
                    typeAttendu.Add(TypeJournal.Other);
                }
            }

            return typeAttendu;
        }

        /// <summary>
        /// OD is always accepted. The second accepted type is Situation only when the contract has
        /// a simulation and the entry ticks it, and Achat otherwise.
        /// </summary>
        public static List<TypeJournal> ObtenirTypeJournalAttenduEcrRemboursement(bool presenceSimulation, bool simulation, bool situation)
        {
            List<TypeJournal> typeAttendu = new List<TypeJournal>() { TypeJournal.OD };

            // Pas de simulation dans le contrat
            if (!presenceSimulation)
            {
                typeAttendu.Add(TypeJournal.Achat);
            }
            // Contrat en simulation
            else if (simulation)
            {
                // Si l'OD coche la simulation le journal proposé doit être Situation
                typeAttendu.Add(TypeJournal.Situation);
            }
            else
            {
                // Si l'OD ne coche pas la simulation le journal proposé ne doit pas être en simulation.
                typeAttendu.Add(TypeJournal.Achat);
            }

            return typeAttendu;
        }

        /// <summary>
        /// Only the OrdreDuJour class restricts the journal type. For any other class the list
        /// stays empty, and EtreTypeJournalCoherentPourOdRetraitement treats an empty list as no
        /// constraint.
        /// </summary>
        public static List<TypeJournal> ObtenirTypesJournalAttenduOdRetraitement(ClasseEcriture classeJournalProposee)
        {
            List<TypeJournal> typeJournalAttendu = new List<TypeJournal>();

            if (classeJournalProposee == ClasseEcriture.OrdreDuJour)
            {
                typeJournalAttendu.Add(TypeJournal.Simulation);
                typeJournalAttendu.Add(TypeJournal.Situation);
            }
            // Sinon on ne définit pas de type de journal

            return typeJournalAttendu;
        }

        /// <summary>
        /// The journal is accepted when its type is in the expected list, or when that list
        /// contains Any. The list is also returned through the out parameter.
        /// </summary>
        public static bool EtreJournalCoherentPourOdCloture(TypeJournal typeJalPropose, bool presenceContratSimulation, bool simulation, bool situation, out List<TypeJournal> lstTypeAttendu)
        {
            lstTypeAttendu = ObtenirTypeJournalAttenduOdCloture(presenceContratSimulation, simulation, situation);
            return lstTypeAttendu.Contains(typeJalPropose) || lstTypeAttendu.Contains(TypeJournal.Any);
        }

        public static bool EtreJournalCoherentPourEcrRemboursement(TypeJournal typeJalPropose, bool presenceSimulation, bool simulation, bool situation, out List<TypeJournal> lstTypeAttendu)
        {
            lstTypeAttendu = ObtenirTypeJournalAttenduEcrRemboursement(presenceSimulation, simulation, situation);
            return lstTypeAttendu.Contains(typeJalPropose) || lstTypeAttendu.Contains(TypeJournal.Any);
        }

        /// <summary>
        /// Checks the journal class against the same class list as the rent entries, OrdreDuJour or
        /// GestionCommerciale, independent of any simulation flag.
        /// </summary>
        public static bool EtreJournalCoherentPourEcrRemboursement(ClasseEcriture classeJournalPropose, out List<ClasseEcriture> lstclasseJournalAttendu)
        {
            lstclasseJournalAttendu = ObtenirClasseJournalAttenduLoyer();
            return lstclasseJournalAttendu.Contains(classeJournalPropose);
        }

        /// <summary>
        /// OrdreDuJour is always allowed; PaieSpa and GestionCommerciale are added by their own
        /// flags. For example, with both flags true the list has three classes, and with both false
        /// it has only OrdreDuJour.
        /// </summary>
        public static List<ClasseEcriture> ObtenirClasseJournalAttenduOdRetraitement(bool dossierEnGestion, bool estDossierExtraComptable)
        {
            List<ClasseEcriture> classeJournalAttendu = new List<ClasseEcriture>();
            classeJournalAttendu.Add(ClasseEcriture.OrdreDuJour);

            if (dossierEnGestion)
            {
                classeJournalAttendu.Add(ClasseEcriture.PaieSpa);
            }

            if (estDossierExtraComptable)
            {
                classeJournalAttendu.Add(ClasseEcriture.GestionCommerciale);
            }

            return classeJournalAttendu;
        }

        /// <summary>
        /// A new list is built on each call, so a caller can change the returned list without
        /// affecting later calls.
        /// </summary>
        public static List<ClasseEcriture> ObtenirClasseJournalAttenduOdCloture()
        {
            List<ClasseEcriture> classeJalAttendu = new List<ClasseEcriture>() { ClasseEcriture.OrdreDuJour, ClasseEcriture.GestionCommerciale };
            return classeJalAttendu;
        }

        public static List<ClasseEcriture> ObtenirClasseJournalAttenduLoyer()
        {
            List<ClasseEcriture> classeJalAttendu = new List<ClasseEcriture>() { ClasseEcriture.OrdreDuJour, ClasseEcriture.GestionCommerciale };
            return classeJalAttendu;
        }

        /// <summary>
        /// Marks every not-yet-posted installment invoiced in the period as posted automatically.
        /// Running it a second time on the same period changes nothing, since no NonComptabilise
        /// installment is left.
        /// </summary>
        public static void MiseAJourStatutEcheancesNonComptabiliseesEnComptabiliseesParApplication(List<Contrat> contrats, DateTime dateDebut, DateTime dateFin)
        {
            MiseAJourStatutEcheances(contrats, EnumStatutEcheanceContrat.NonComptabilise, EnumStatutEcheanceContrat.EcritureAutomatique, dateDebut, dateFin);
        }

        /// <summary>
        /// Only the status property of each yielded installment is assigned; no collection is
        /// changed, so changing it while enumerating the filter is allowed.
        /// </summary>
        private static void MiseAJourStatutEcheances(List<Contrat> contrats, EnumStatutEcheanceContrat ancienStatut, EnumStatutEcheanceContrat nouveauStatut, DateTime dateDebut, DateTime dateFin)
        {
            foreach (EcheanceContratComptable echeanceCourante in ObtenirEcheancesContratComptablePourStatutEtPeriode(contrats, ancienStatut, dateDebut, dateFin))
            {
                echeanceCourante.StatutEcheanceContrat = nouveauStatut;
            }
        }

        /// <summary>
        /// A null setting counts as false, so the closing entry is active only when the setting is
        /// explicitly true and the regime is not simplified.
        /// </summary>
        public static bool ObtenirActivationOdCloture(bool? gestionOdCloture, bool reelSimplifie)
        {
            return (gestionOdCloture.GetValueOrDefault() && !reelSimplifie);
        }

        /// <summary>
        /// Both out dates are always set to null here; the public wrappers fill them through
        /// ValoriserDateDebutEtFin. The method returns null instead of an empty list when no
        /// schedule or no installment remains. Survivors are ordered by NumeroOrdre.
        /// </summary>
        private static List<EcheanceContrat> ObtenirDatesEcheancePossedantUneDate(Contrat contrat, DateTime dateCherchee, bool inclurePreLoyer, bool isCCA, out DateTime? dateDebutEcheance, out DateTime? dateFinEcheance)
        {
            dateDebutEcheance = null;
            dateFinEcheance = null;

            if (contrat.Echeancier == null)
            {
                return null;
            }

            List<EcheanceContrat> echeances = null;
            if (isCCA)
            {
                // The CCA case keeps installments already invoiced on or before the date whose
                // period ends strictly after it, i.e. invoice date <= date < period end.
                echeances = contrat.Echeancier.Where(e => DateHelper.IsLessThanOrEqualTo(e.EcheanceComptable.DateFacture, dateCherchee, DateComparisonType.DateOnly) &&
                    DateHelper.IsLessThan(dateCherchee, e.EcheanceComptable.DateFinPeriode, DateComparisonType.DateOnly)).OrderBy(e => e.EcheanceComptable.NumeroOrdre).ToList();
            }
            else
            {
                // The other case keeps installments whose period ended on or before the date but
                // which are invoiced after it, i.e. period end <= date < invoice date.
                echeances = contrat.Echeancier.Where(e => DateHelper.IsGreaterThan(e.EcheanceComptable.DateFacture, dateCherchee, DateComparisonType.DateOnly) &&
                   DateHelper.IsGreaterThanOrEqualTo(dateCherchee, e.EcheanceComptable.DateFinPeriode, DateComparisonType.DateOnly)).OrderBy(e => e.EcheanceComptable.NumeroOrdre).ToList();
            }

            if (echeances == null || echeances.Count == 0)
            {
                return null;
            }

            if (!inclurePreLoyer)
            {
                // When the first installment is amortized over the full term, it is treated as a
                // pre-rent and dropped unless inclurePreLoyer is set.
                if (contrat.CriteresCalculEcheancier.CriteresSimples.AmortirEcheance1DureeTotale.GetValueOrDefault())
                {
                    // Removal is by reference to the schedule's first stored entry, so nothing
                    // changes if that entry was not selected by the date filter.
                    echeances.Remove(contrat.Echeancier[0]);

                    if (echeances.Count == 0)
                    {
                        return null;
                    }
                }
            }

            return echeances;
        }

        /// <summary>
        /// Keeps only the selected installments with a rent that is not zero. A null rent compares
        /// unequal to zero and is kept. Dates are returned only when exactly one installment is
        /// left.
        /// </summary>
        public static void ObtenirDatesEcheanceLoyerPossedantUneDate(Contrat contrat, DateTime dateCherchee, bool inclurePreLoyer, bool isCCA, out DateTime? dateDebutEcheance, out DateTime? dateFinEcheance)
        {
            List<EcheanceContrat> echeances = ObtenirDatesEcheancePossedantUneDate(contrat, dateCherchee, inclurePreLoyer, isCCA, out dateDebutEcheance, out dateFinEcheance);

            if (echeances == null || echeances.Count == 0)
            {
                dateDebutEcheance = null;
                dateFinEcheance = null;
                return;
            }

            // If every selected installment has a zero rent, the list becomes empty and
            // ValoriserDateDebutEtFin returns null dates.
            echeances = echeances.FindAll(ech => ech.EcheanceComptable.MontantLoyer != decimal.Zero);

            ValoriserDateDebutEtFin(echeances, out dateDebutEcheance, out dateFinEcheance);
        }

        /// <summary>
        /// Same selection as the rent version, but it keeps installments whose insurance amount is
        /// not zero.
        /// </summary>
        public static void ObtenirDatesEcheanceAssurancePossedantUneDate(Contrat contrat, DateTime dateCherchee, bool inclurePreLoyer, bool isCCA, out DateTime? dateDebutEcheance, out DateTime? dateFinEcheance)
        {
            List<EcheanceContrat> echeances = ObtenirDatesEcheancePossedantUneDate(contrat, dateCherchee, inclurePreLoyer, isCCA, out dateDebutEcheance, out dateFinEcheance);

            if (echeances == null || echeances.Count == 0)
            {
                dateDebutEcheance = null;
                dateFinEcheance = null;
                return;
            }

            echeances = echeances.FindAll(ech => ech.EcheanceComptable.MontantAssurance != decimal.Zero);

            ValoriserDateDebutEtFin(echeances, out dateDebutEcheance, out dateFinEcheance);
        }

        /// <summary>
        /// Same selection as the rent version, but it keeps installments whose ancillary-service
        /// amount is not zero.
        /// </summary>
        public static void ObtenirDatesEcheancePrestationsAnnexesPossedantUneDate(Contrat contrat, DateTime dateCherchee, bool inclurePreLoyer, bool isCCA, out DateTime? dateDebutEcheance, out DateTime? dateFinEcheance)
        {
            List<EcheanceContrat> echeances = ObtenirDatesEcheancePossedantUneDate(contrat, dateCherchee, inclurePreLoyer, isCCA, out dateDebutEcheance, out dateFinEcheance);

            if (echeances == null || echeances.Count == 0)
            {
                dateDebutEcheance = null;
                dateFinEcheance = null;
                return;
            }

            echeances = echeances.FindAll(ech => ech.EcheanceComptable.MontantPrestationAnnexe != decimal.Zero);

            ValoriserDateDebutEtFin(echeances, out dateDebutEcheance, out dateFinEcheance);
        }

        /// <summary>
        /// Dates are set only when the match is unique. For example, two installments that both
        /// contain the date give null dates rather than either period.
        /// </summary>
        private static void ValoriserDateDebutEtFin(List<EcheanceContrat> echeances, out DateTime? dateDebutEcheance, out DateTime? dateFinEcheance)
        {
            if (echeances == null || echeances.Count == 0 || echeances.Count > 1)
            {
                dateDebutEcheance = null;
                dateFinEcheance = null;
                return;
            }

            dateDebutEcheance = echeances[0].EcheanceComptable.DateDebutPeriode;
            dateFinEcheance = echeances[0].EcheanceComptable.DateFinPeriode;
        }

        /// <summary>
        /// Validates the journal class against the retreatment list built from the dossier flags,
        /// and returns that list through the out parameter.
        /// </summary>
        public static bool EtreClasseJournalCoherentePourOdRetraitement(bool dossierEnGestion, bool estDossierExtraComptable, ClasseEcriture classeJournalPropose, out List<ClasseEcriture> listeClasseJournalAttendu)
        {
            listeClasseJournalAttendu = ObtenirClasseJournalAttenduOdRetraitement(dossierEnGestion, estDossierExtraComptable);
            return listeClasseJournalAttendu.Contains(classeJournalPropose);
        }

        /// <summary>
        /// Validates the journal class against the closing list, OrdreDuJour or GestionCommerciale.
        /// </summary>
        public static bool EtreClasseJournalCoherentePourOdCloture(ClasseEcriture classeJournalPropose, out List<ClasseEcriture> listeClasseJournalAttendu)
        {
            listeClasseJournalAttendu = ObtenirClasseJournalAttenduOdCloture();
            return listeClasseJournalAttendu.Contains(classeJournalPropose);
        }

        /// <summary>
        /// The class is checked first: a journal of any class other than OrdreDuJour passes
        /// whatever its type. An OrdreDuJour journal must be Simulation or Situation.
        /// </summary>
        public static bool EtreTypeJournalCoherentPourOdRetraitement(ClasseEcriture classeJournalProposee, TypeJournal typeJournalPropose, out List<TypeJournal> typeJournalAttendu)
        {
            typeJournalAttendu = ObtenirTypesJournalAttenduOdRetraitement(classeJournalProposee);
            return typeJournalAttendu.IsNullOrEmpty() ? true : typeJournalAttendu.IndexOf(typeJournalPropose) != -1;
        }

        /// <summary>
        /// Applies only to the first installment, when the schedule is amortized over the full
        /// term. Echeancier must not be null, since its Count is read directly.
        /// </summary>
        public static void ObtenirDatesEcheancePreloyer(DateTime dateCherchee, Contrat contrat, out DateTime? dateDebutEcheance, out DateTime? dateFinEcheance)
        {
            dateDebutEcheance = null;
            dateFinEcheance = null;

            if (contrat.Echeancier.Count == 0 || !contrat.CriteresCalculEcheancier.CriteresSimples.AmortirEcheance1DureeTotale.GetValueOrDefault())
                return;

            // Both bounds are inclusive and compare dates only. A date outside the first
            // installment's period leaves both results null.
            if (DateHelper.IsLessThanOrEqualTo(contrat.Echeancier[0].EcheanceComptable.DateDebutPeriode, dateCherchee, DateComparisonType.DateOnly) &&
                DateHelper.IsLessThanOrEqualTo(dateCherchee, contrat.Echeancier[0].EcheanceComptable.DateFinPeriode, DateComparisonType.DateOnly))
            {
                dateDebutEcheance = contrat.Echeancier[0].EcheanceComptable.DateDebutPeriode;
                dateFinEcheance = contrat.Echeancier[0].EcheanceComptable.DateFinPeriode;
            }

        }
    }
}
