/*
 * Builds a loan repayment schedule as one dated entry per distinct date found among capital
 * releases, capital due dates, interest dates, insurance dates and other-fee dates. Calculer walks
 * those dates in ascending order, carrying the outstanding capital and accrued interest from one
 * entry to the next. Each entry gets, in turn, its release, its interest (paid or capitalised),
 * its fees, then its capital repayment. The recalculation overload keeps the entries before a
 * given date and order number. CalculerSuite then rebuilds the criteria so that the loan restarts
 * from the capital left after those entries, and renumbers the new entries to follow them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Moteur de calcul de l'échéancier d'un emprunt : déblocages, intérêts (différé partiel ou
    /// total), remboursement du capital (échéances constantes, paliers, versement forcé ou
    /// intérêts seuls), assurances et autres frais.
    /// </summary>
    public class MoteurCalculEcheancier
    {
        /// <summary>
        /// Nombre de jours de l'année quand les critères n'en donnent pas.
        /// </summary>
        private const int NombreJoursAnneeParDefaut = 365;

        /// <summary>
        /// Calcule l'échéancier complet d'un emprunt.
        /// </summary>
        /// <param name="criteres">Critères de calcul.</param>
        /// <param name="nombreDecimales">Nombre de décimales des montants.</param>
        /// <returns>Les échéances, dans l'ordre des dates.</returns>
        public List<EcheanceEmpruntComptable> CalculerEcheancier(CriteresCalculEcheancierEmpruntComptable criteres, int nombreDecimales)
        {
            // A null list of existing entries means nothing is kept and no entry is filtered out;
            // the minimum date and zero are never read in that case.
            return Calculer(criteres, null, DateTime.MinValue, 0, nombreDecimales);
        }

        /// <summary>
        /// Recalcule l'échéancier d'un emprunt à partir d'une date : les échéances antérieures
        /// sont conservées et donnent le capital restant dû au point de recalcul.
        /// </summary>
        /// <param name="criteres">Critères de calcul.</param>
        /// <param name="echeancesExistantes">Échéances existantes, triées par date et numéro d'ordre.</param>
        /// <param name="dateRecalcul">Date du recalcul.</param>
        /// <param name="numeroOrdre">Numéro d'ordre de la première échéance recalculée à cette date.</param>
        /// <param name="nombreDecimales">Nombre de décimales des montants.</param>
        /// <returns>Les échéances recalculées, à partir du point de recalcul.</returns>
        public List<EcheanceEmpruntComptable> CalculerEcheancier(CriteresCalculEcheancierEmpruntComptable criteres, List<EcheanceEmpruntComptable> echeancesExistantes, DateTime dateRecalcul, int numeroOrdre, int nombreDecimales)
        {
            // Both overloads share Calculer; only this one can lead to CalculerSuite.
            return Calculer(criteres, echeancesExistantes, dateRecalcul, numeroOrdre, nombreDecimales);
        }

        private List<EcheanceEmpruntComptable> Calculer(CriteresCalculEcheancierEmpruntComptable criteres, List<EcheanceEmpruntComptable> echeancesExistantes, DateTime dateRecalcul, int numeroOrdreRecalcul, int nombreDecimales)
        {
            List<EcheanceEmpruntComptable> resultat = new List<EcheanceEmpruntComptable>();
            // Null criteria or null simple criteria give an empty list rather than an exception.
            if (criteres == null || criteres.CriteresSimples == null)
            {
                return resultat;
            }

            if (echeancesExistantes != null)
            {
                // Les échéances antérieures au point de recalcul sont conservées : le calcul repart de leur capital restant dû.
                List<EcheanceEmpruntComptable> conservees = echeancesExistantes.Where(e => e != null && e.DateOrigine.HasValue && EstAvantRecalcul(e, dateRecalcul, numeroOrdreRecalcul)).ToList();
                if (conservees.Count > 0)
                {
                    return CalculerSuite(criteres, conservees, dateRecalcul, numeroOrdreRecalcul, nombreDecimales);
                }
            }

            CriteresSimplesCalculEcheancierComptable cs = criteres.CriteresSimples;
            EnumPeriodiciteEmprunt periodicite = cs.PeriodiciteCapital;
            // Used only to turn the annual rate into a per-period rate for the constant payment.
            int periodesParAn = CaracteristiquesEmpruntExterneRules.CalculerNombreDePeriodesParAn(periodicite);
            int nombreJoursAnnee = cs.NombreJours > 0 ? cs.NombreJours : NombreJoursAnneeParDefaut;

            // Échéances de capital : le nombre total de périodes comprend celles qui précèdent la première échéance de capital.
            int periodesAvantCapital = System.Math.Max(0, CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesEntreDeuxDates(cs.DateRealisation, cs.DatePremiereEcheanceCapital, periodicite) - 1);
            // At least one capital date is kept, so datesCapital is never empty and dateFin can
            // always be read.
            int nombreEcheancesCapital = System.Math.Max(1, cs.NombrePeriodes - periodesAvantCapital);
            List<DateTime> datesCapital = GenererDates(cs.DatePremiereEcheanceCapital, periodicite, nombreEcheancesCapital, cs.PaiementDernierJourMois, null);
            DateTime dateFin = datesCapital[datesCapital.Count - 1];

            bool interetsAvance = cs.TypePaiementInterets == EnumTypePaiementEmprunt.Avance;
            // DateTime.MinValue means no interest date was given; the interest dates then start on
            // the first capital date.
            DateTime premiereDateInterets = cs.DatePremiereEcheanceInterets == DateTime.MinValue ? cs.DatePremiereEcheanceCapital : cs.DatePremiereEcheanceInterets;
            // Interest paid at the end of a period may fall on the final capital date, so that
            // date is included. Interest paid in advance stops before it, because no period
            // follows it.
            List<DateTime> datesInterets = GenererDatesJusqua(premiereDateInterets, periodicite, dateFin, !interetsAvance, cs.PaiementDernierJourMois, null);
            // The final capital date may not sit on the interest grid; it is added so that
            // interest still accrued at the end is paid.
            if (!interetsAvance && !datesInterets.Contains(dateFin))
            {
                datesInterets.Add(dateFin);
            }

            List<DateTime> datesAssurance = GenererDatesFrais(criteres.Assurance == null ? null : criteres.Assurance.CriteresSimples, cs, periodicite, dateFin);
            List<DateTime> datesAutresFrais = GenererDatesFrais(criteres.AutresFrais == null ? null : criteres.AutresFrais.CriteresSimples, cs, periodicite, dateFin);

            // Déblocages : par tranches si gérés, sinon le montant emprunté à la date de réalisation.
            Dictionary<DateTime, decimal> deblocages = new Dictionary<DateTime, decimal>();
            if (cs.GestionDeblocages && criteres.DeblocagesCapital != null && criteres.DeblocagesCapital.Any(d => d != null))
            {
                foreach (DeblocageCapitalEmpruntComptable deblocage in criteres.DeblocagesCapital.Where(d => d != null && d.Date.HasValue))
                {
                    // Releases dated the same day are summed, and a release with no amount adds 0.
                    deblocages[deblocage.Date.Value.Date] = (deblocages.TryGetValue(deblocage.Date.Value.Date, out decimal montant) ? montant : 0m) + deblocage.Montant.GetValueOrDefault();
                }
            }
            else
            {
                // Without release management, the whole borrowed amount is released on the
                // realisation date.
                deblocages[cs.DateRealisation.Date] = cs.MontantEmprunte;
            }

            // The sorted set merges the dates, so a date shared by several kinds of event gives a
            // single entry that carries all of them.
            SortedSet<DateTime> dates = new SortedSet<DateTime>(deblocages.Keys);
            dates.UnionWith(datesCapital);
            dates.UnionWith(datesInterets);
            dates.UnionWith(datesAssurance);
            dates.UnionWith(datesAutresFrais);

            // These hash sets let the loop ask quickly what kinds of event fall on each date.
            HashSet<DateTime> ensembleCapital = new HashSet<DateTime>(datesCapital);
            HashSet<DateTime> ensembleInterets = new HashSet<DateTime>(datesInterets);
            HashSet<DateTime> ensembleAssurance = new HashSet<DateTime>(datesAssurance);
            HashSet<DateTime> ensembleAutresFrais = new HashSet<DateTime>(datesAutresFrais);

            decimal capitalRestant = 0m;
            decimal interetsCourus = 0m;
            decimal interetsCapitalisesCumules = 0m;
            // Interest starts accruing from the realisation date, on a capital of zero until the
            // first release.
            DateTime dateDernierCalculInterets = cs.DateRealisation.Date;
            decimal? versementConstant = null;
            decimal? tauxVersementConstant = null;
            int indexCapital = 0;
            int numeroOrdre = 0;
            // Only a total deferral capitalises interest. With any other deferral type, interest
            // due before the first capital date is paid as usual.
            bool differeTotal = cs.TypeDiffere == EnumTypeDiffereEmprunt.Total;

            foreach (DateTime date in dates)
            {
                // The order number keeps counting across dates, starting at 1.
                numeroOrdre++;
                // The rate returned for the current date is applied to the whole span since the
                // previous date.
                decimal taux = ObtenirTaux(criteres.TauxInterets, date);

                // Intérêts courus depuis le dernier événement sur le capital restant dû.
                interetsCourus += capitalRestant * taux / 100m * Fraction(dateDernierCalculInterets, date, nombreJoursAnnee);
                dateDernierCalculInterets = date;

                EcheanceEmpruntComptable echeance = new EcheanceEmpruntComptable
                {
                    DateOrigine = date,
                    NumeroOrdre = numeroOrdre,
                    Taux = taux,
                    MontantCapitalInitial = Arrondir(capitalRestant, nombreDecimales),
                    MontantCapital = 0m,
                    MontantCapitalVerse = 0m,
                    MontantInterets = 0m,
                    MontantInteretsCapitalises = 0m,
                    MontantAssurance = 0m,
                    MontantAutresFrais = 0m,
                    MontantVersementConstant = 0m,
                };

                // Funds released on this date join the capital before interest paid in advance,
                // fees and repayment are computed.
                decimal verse = deblocages.TryGetValue(date, out decimal montantDebloque) ? montantDebloque : 0m;
                echeance.MontantCapitalVerse = Arrondir(verse, nombreDecimales);
                decimal capitalDebutPeriode = capitalRestant + verse;
                bool estEcheanceCapital = ensembleCapital.Contains(date);

                // Intérêts : en fin de période ils paient les intérêts courus ; d'avance ils paient la période qui commence.
                decimal interets = 0m;
                if (ensembleInterets.Contains(date))
                {
                    if (interetsAvance)
                    {
                        // Advance interest covers the coming period on the capital after release.
                        // It is cut at the final capital date, and the span is measured by
                        // Fraction.
                        DateTime finPeriode = CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(date, periodicite, 1);
                        interets = capitalDebutPeriode * taux / 100m * Fraction(date, finPeriode < dateFin ? finPeriode : dateFin, nombreJoursAnnee);
                    }
                    else
                    {
                        // Interest paid at the end of a period takes everything accrued since the
                        // last interest date. Dates that only carry other events keep adding to
                        // the accrued amount.
                        interets = interetsCourus;
                    }
                    // Accrued interest is cleared on every interest date, including those where it
                    // is capitalised.
                    interetsCourus = 0m;
                }
                interets = Arrondir(interets, nombreDecimales);

                // Any date before the first capital date falls within the deferral, because
                // indexCapital only moves on capital dates.
                bool periodeDiffere = indexCapital == 0 && !estEcheanceCapital;
                if (periodeDiffere && differeTotal)
                {
                    // Différé total : les intérêts sont capitalisés, tout de suite ou en fin de différé.
                    echeance.MontantInteretsCapitalises = interets;
                    // When capitalisation happens at the end of the deferral, interest is only
                    // summed here. Otherwise it joins the capital at once and bears interest from
                    // this date on.
                    if (cs.CapitalisationFinDiffere)
                    {
                        interetsCapitalisesCumules += interets;
                    }
                    else
                    {
                        capitalDebutPeriode += interets;
                    }
                }
                else
                {
                    echeance.MontantInterets = interets;
                }

                // At the first capital date, the interest summed during the deferral is added both
                // to the shown starting capital and to the capital being repaid.
                if (estEcheanceCapital && interetsCapitalisesCumules != 0m)
                {
                    echeance.MontantCapitalInitial += interetsCapitalisesCumules;
                    capitalDebutPeriode += interetsCapitalisesCumules;
                    interetsCapitalisesCumules = 0m;
                }

                // Assurances et autres frais, sur le capital restant dû ou au montant fixé à la date.
                if (ensembleAssurance.Contains(date))
                {
                    // Fees use the capital after the release and after any capitalisation, but
                    // before this date's repayment. The fee's own periodicity, or else the capital
                    // periodicity, divides its annual rate.
                    echeance.MontantAssurance = CalculerFrais(criteres.Assurance == null ? null : criteres.Assurance.Taux, criteres.Assurance.CriteresSimples.Periodicite ?? periodicite, capitalDebutPeriode, date, nombreDecimales);
                }
                if (ensembleAutresFrais.Contains(date))
                {
                    echeance.MontantAutresFrais = CalculerFrais(criteres.AutresFrais == null ? null : criteres.AutresFrais.Taux, criteres.AutresFrais.CriteresSimples.Periodicite ?? periodicite, capitalDebutPeriode, date, nombreDecimales);
                }

                decimal capitalRembourse = 0m;
                if (estEcheanceCapital)
                {
                    int echeancesRestantes = nombreEcheancesCapital - indexCapital;
                    bool derniere = echeancesRestantes <= 1;
                    if (cs.ModeAmortissement == EnumModeAmortissementEmprunt.UniquementInterets)
                    {
                        // In interest-only mode, nothing is repaid until the last capital date,
                        // which repays all of the capital.
                        capitalRembourse = derniere ? capitalDebutPeriode : 0m;
                    }
                    else
                    {
                        // inclus is the part of the payment that is not capital: the interest,
                        // plus insurance and other fees when they are marked as included in the
                        // constant payment.
                        decimal inclus = echeance.MontantInterets.GetValueOrDefault();
                        if (criteres.Assurance != null && criteres.Assurance.CriteresSimples != null && criteres.Assurance.CriteresSimples.InclusionVersementConstant == true)
                        {
                            inclus += echeance.MontantAssurance.GetValueOrDefault();
                        }
                        if (criteres.AutresFrais != null && criteres.AutresFrais.CriteresSimples != null && criteres.AutresFrais.CriteresSimples.InclusionVersementConstant == true)
                        {
                            inclus += echeance.MontantAutresFrais.GetValueOrDefault();
                        }

                        // The latest step dated on or before this date sets the payment. It takes
                        // priority over the forced amount and over the computed constant payment.
                        PalierEmpruntComptable palier = criteres.Paliers == null ? null : criteres.Paliers.Where(p => p != null && p.Montant.HasValue && p.Date.HasValue && p.Date.Value.Date <= date).OrderBy(p => p.Date).LastOrDefault();
                        decimal versement;
                        if (palier != null)
                        {
                            versement = palier.Montant.Value;
                        }
                        else if (cs.MontantVersementForce.GetValueOrDefault() > 0m)
                        {
                            versement = cs.MontantVersementForce.Value;
                        }
                        else
                        {
                            // Échéance constante recalculée quand le taux change.
                            if (!versementConstant.HasValue || tauxVersementConstant != taux)
                            {
                                // With a 12% annual rate paid monthly, the per-period rate is
                                // 0.01. For 10000 over 12 dates, the payment is 10000 × 0.01 / (1
                                // − 1.01^−12), which is about 888.49. If insurance of 5 is
                                // included, it becomes about 893.49.
                                versementConstant = Arrondir(CalculerVersementConstant(capitalDebutPeriode, taux / 100m / periodesParAn, echeancesRestantes) + (inclus - echeance.MontantInterets.GetValueOrDefault()), nombreDecimales);
                                tauxVersementConstant = taux;
                            }
                            versement = versementConstant.Value;
                        }
                        // Capital repaid is the payment minus the non-capital part, kept between 0
                        // and the capital due. For example, 888.49 − 100 of interest repays
                        // 788.49. The last capital date repays whatever is left.
                        capitalRembourse = derniere ? capitalDebutPeriode : System.Math.Min(System.Math.Max(versement - inclus, 0m), capitalDebutPeriode);
                        // On the last date the shown payment is what is actually paid, which can
                        // differ from the constant payment.
                        echeance.MontantVersementConstant = derniere ? Arrondir(capitalRembourse + inclus, nombreDecimales) : versement;
                    }
                    indexCapital++;
                }
                capitalRembourse = Arrondir(capitalRembourse, nombreDecimales);
                echeance.MontantCapital = capitalRembourse;
                // The outstanding capital is carried forward from the rounded repayment, so
                // rounding differences all end up on the last capital date.
                capitalRestant = capitalDebutPeriode - capitalRembourse;

                // When recalculating from scratch, entries before the recalculation point are
                // computed, so that they carry the capital forward, but they are not returned.
                if (echeancesExistantes == null || !EstAvantRecalcul(echeance, dateRecalcul, numeroOrdreRecalcul))
                {
                    resultat.Add(echeance);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Suite du calcul après le point de recalcul : les critères sont repris avec, pour point de
        /// départ, le capital restant dû en fin des échéances conservées.
        /// </summary>
        private List<EcheanceEmpruntComptable> CalculerSuite(CriteresCalculEcheancierEmpruntComptable criteres, List<EcheanceEmpruntComptable> conservees, DateTime dateRecalcul, int numeroOrdreRecalcul, int nombreDecimales)
        {
            CriteresSimplesCalculEcheancierComptable cs = criteres.CriteresSimples;
            // The kept entries are assumed to be in date and order; the last one gives the restart
            // date and the numbering base.
            EcheanceEmpruntComptable derniereConservee = conservees[conservees.Count - 1];
            // Interest capitalised during a deferral that has not yet reached a capital date comes
            // back separately, and it is added to the restart capital below.
            decimal capitalFinal = CapitalFinal(conservees, cs.CapitalisationFinDiffere, out decimal interetsCapitalisesCumules);
            DateTime dateDepart = derniereConservee.DateOrigine.Value.Date;

            // Les échéances de capital déjà passées sont retirées du nombre de périodes, le capital restant repart de la dernière échéance conservée.
            int echeancesCapitalPassees = conservees.Count(e => e.MontantCapital.GetValueOrDefault() != 0m);
            DateTime premiereCapital = cs.DatePremiereEcheanceCapital;
            int periodesAvantCapital = System.Math.Max(0, CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesEntreDeuxDates(cs.DateRealisation, cs.DatePremiereEcheanceCapital, cs.PeriodiciteCapital) - 1);
            if (echeancesCapitalPassees > 0)
            {
                // The next capital date is the original first capital date moved forward by as
                // many periods as capital dates have passed.
                premiereCapital = CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(cs.DatePremiereEcheanceCapital, cs.PeriodiciteCapital, echeancesCapitalPassees);
            }

            CriteresCalculEcheancierEmpruntComptable suite = new CriteresCalculEcheancierEmpruntComptable
            {
                CriteresSimples = new CriteresSimplesCalculEcheancierComptable
                {
                    MontantEmprunte = capitalFinal + interetsCapitalisesCumules,
                    DateRealisation = dateDepart,
                    ModeAmortissement = cs.ModeAmortissement,
                    PeriodiciteCapital = cs.PeriodiciteCapital,
                    NombrePeriodes = System.Math.Max(1, cs.NombrePeriodes - periodesAvantCapital - echeancesCapitalPassees) + System.Math.Max(0, CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesEntreDeuxDates(dateDepart, premiereCapital, cs.PeriodiciteCapital) - 1),
                    DatePremiereEcheanceCapital = premiereCapital,
                    DatePremiereEcheanceInterets = ProchaineDate(cs.DatePremiereEcheanceInterets, cs.PeriodiciteCapital, dateDepart, cs.PaiementDernierJourMois),
                    TypePaiementInterets = cs.TypePaiementInterets,
                    PaiementDernierJourMois = cs.PaiementDernierJourMois,
                    TypeDiffere = cs.TypeDiffere,
                    CapitalisationFinDiffere = false,
                    GestionDeblocages = cs.GestionDeblocages,
                    MontantVersementForce = cs.MontantVersementForce,
                    NombreJours = cs.NombreJours,
                },
                TauxInterets = criteres.TauxInterets,
                Paliers = criteres.Paliers,
                Assurance = criteres.Assurance,
                AutresFrais = criteres.AutresFrais,
            };
            if (cs.GestionDeblocages && criteres.DeblocagesCapital != null)
            {
                // Les déblocages postérieurs restent à venir ; le capital déjà débloqué est le point de départ.
                suite.DeblocagesCapital = new List<DeblocageCapitalEmpruntComptable> { new DeblocageCapitalEmpruntComptable { Date = dateDepart, Montant = capitalFinal + interetsCapitalisesCumules } };
                suite.DeblocagesCapital.AddRange(criteres.DeblocagesCapital.Where(d => d != null && d.Date.HasValue && d.Date.Value.Date > dateDepart));
            }

            // The rebuilt criteria are computed as a fresh loan starting on the restart date.
            List<EcheanceEmpruntComptable> echeances = Calculer(suite, null, DateTime.MinValue, 0, nombreDecimales);
            // L'échéance de départ ne fait que reporter le capital des échéances conservées.
            echeances.RemoveAll(e => e.DateOrigine.Value.Date == dateDepart && e.MontantCapital == 0m && e.MontantInterets == 0m && e.MontantAssurance == 0m && e.MontantAutresFrais == 0m);
            int numero = derniereConservee.NumeroOrdre.GetValueOrDefault();
            foreach (EcheanceEmpruntComptable echeance in echeances)
            {
                // An entry kept on the restart date shows no release, because that capital was
                // already released in the kept entries.
                echeance.MontantCapitalVerse = echeance.DateOrigine.Value.Date == dateDepart ? 0m : echeance.MontantCapitalVerse;
                // Numbering continues from the last kept entry.
                echeance.NumeroOrdre = ++numero;
            }
            return echeances.Where(e => !EstAvantRecalcul(e, dateRecalcul, numeroOrdreRecalcul)).ToList();
        }

        /// <summary>
        /// Une échéance précède-t-elle le point de recalcul (date, puis numéro d'ordre) ?
        /// </summary>
        private static bool EstAvantRecalcul(EcheanceEmpruntComptable echeance, DateTime dateRecalcul, int numeroOrdre)
        {
            DateTime date = echeance.DateOrigine.Value.Date;
            // Entries are ordered by date, then by order number, and a missing number counts as 0.
            // With a recalculation point at number 3, entries numbered 1 and 2 on that date come
            // before it.
            return date < dateRecalcul.Date || (date == dateRecalcul.Date && echeance.NumeroOrdre.GetValueOrDefault() < numeroOrdre);
        }

        /// <summary>
        /// Capital restant dû après une suite d'échéances, et intérêts capitalisés encore à reporter.
        /// </summary>
        private static decimal CapitalFinal(List<EcheanceEmpruntComptable> echeances, bool capitalisationFinDiffere, out decimal interetsCapitalisesCumules)
        {
            // The method mirrors Calculer: capital minus repayments plus releases, with
            // capitalised interest either added at once or held until the first entry that repays
            // capital.
            interetsCapitalisesCumules = 0m;
            decimal capital = 0m;
            foreach (EcheanceEmpruntComptable echeance in echeances)
            {
                capital = capital - echeance.MontantCapital.GetValueOrDefault() + echeance.MontantCapitalVerse.GetValueOrDefault();
                if (capitalisationFinDiffere)
                {
                    // Les intérêts capitalisés pendant le différé rejoignent le capital à la première échéance de capital.
                    if (echeance.MontantCapital.GetValueOrDefault() != 0m)
                    {
                        // The held interest is added after that entry's repayment has been
                        // subtracted. In Calculer, that repayment was already computed on capital
                        // that included the held interest.
                        capital += interetsCapitalisesCumules;
                        interetsCapitalisesCumules = 0m;
                    }
                    else
                    {
                        interetsCapitalisesCumules += echeance.MontantInteretsCapitalises.GetValueOrDefault();
                    }
                }
                else
                {
                    capital += echeance.MontantInteretsCapitalises.GetValueOrDefault();
                }
            }
            return capital;
        }

        /// <summary>
        /// Versement constant qui rembourse un capital en un nombre d'échéances à un taux périodique.
        /// </summary>
        private static decimal CalculerVersementConstant(decimal capital, decimal tauxPeriodique, int nombreEcheances)
        {
            // If no dates are left, the whole capital is returned as one payment.
            if (nombreEcheances <= 0)
            {
                return capital;
            }
            if (tauxPeriodique == 0m)
            {
                // At a zero rate, the capital is simply split into equal parts.
                return capital / nombreEcheances;
            }
            // Math.Pow has no decimal version, so the annuity factor is computed in double and
            // converted back.
            double r = (double)tauxPeriodique;
            return capital * (decimal)(r / (1d - System.Math.Pow(1d + r, -nombreEcheances)));
        }

        /// <summary>
        /// Montant d'assurance ou d'autres frais à une date : le montant fixé, ou le taux annuel
        /// appliqué au capital restant dû pour une période.
        /// </summary>
        private static decimal CalculerFrais(List<TauxEtenduEmpruntComptable> taux, EnumPeriodiciteEmprunt periodicite, decimal capitalRestant, DateTime date, int nombreDecimales)
        {
            // A fee applies from its own date, that date included. The latest dated entry on or
            // before the date is used, and with none the fee is 0.
            TauxEtenduEmpruntComptable applicable = taux == null ? null : taux.Where(t => t != null && t.Date.HasValue && t.Date.Value.Date <= date).OrderBy(t => t.Date).LastOrDefault();
            if (applicable == null)
            {
                return 0m;
            }
            if (applicable.Montant.HasValue)
            {
                // A fixed amount takes priority over a rate, whatever the capital.
                return Arrondir(applicable.Montant.Value, nombreDecimales);
            }
            // The annual fee rate is spread over the periods of one year. For example, 0.36% a
            // year on 100000, paid monthly, gives 30.
            return Arrondir(capitalRestant * applicable.Taux.GetValueOrDefault() / 100m / CaracteristiquesEmpruntExterneRules.CalculerNombreDePeriodesParAn(periodicite), nombreDecimales);
        }

        /// <summary>
        /// Taux d'intérêt en vigueur à une date (le dernier dont la date d'application est passée, le premier à défaut).
        /// </summary>
        private static decimal ObtenirTaux(List<TauxSimpleEmpruntComptable> taux, DateTime date)
        {
            if (taux == null)
            {
                return 0m;
            }
            List<TauxSimpleEmpruntComptable> tries = taux.Where(t => t != null && t.Taux.HasValue).OrderBy(t => t.Date).ToList();
            // Unlike fees, a rate dated exactly on the given date is not yet applied. If no rate
            // is dated strictly before it, the first one in date order is used, and undated rates
            // sort before dated ones.
            TauxSimpleEmpruntComptable applicable = tries.LastOrDefault(t => t.Date.HasValue && t.Date.Value.Date < date) ?? tries.FirstOrDefault();
            return applicable == null ? 0m : applicable.Taux.Value;
        }

        /// <summary>
        /// Fraction d'année entre deux dates : mois entiers sur 12, et les jours restants sur la base de jours.
        /// </summary>
        private static decimal Fraction(DateTime debut, DateTime fin, int nombreJoursAnnee)
        {
            // Reversed or equal dates give no interest.
            if (fin <= debut)
            {
                return 0m;
            }
            int mois = CaracteristiquesEmpruntExterneRules.CalculerNombrePeriodesEntreDeuxDates(debut, fin, EnumPeriodiciteEmprunt.Mensuel);
            DateTime apresMois = debut.AddMonths(mois);
            // When both dates are month ends, adding the months can land before the end of the
            // target month. Snapping to the end date keeps leftover days out of the result.
            if (debut.IsLastDayOfMonth() && fin.IsLastDayOfMonth() && apresMois.Month == fin.Month)
            {
                apresMois = fin;
            }
            int jours = System.Math.Max(0, (fin - apresMois).Days);
            // If the month count comes back as 2 for an 18-day span beyond it, the result on a
            // 365-day basis is 2/12 + 18/365.
            return mois / 12m + (decimal)jours / nombreJoursAnnee;
        }

        private static decimal Arrondir(decimal montant, int nombreDecimales)
        {
            // Midpoints round away from zero, so 2.345 becomes 2.35 at 2 decimals; a negative
            // number of decimals is treated as 0.
            return System.Math.Round(montant, System.Math.Max(0, nombreDecimales), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Dates d'échéance d'une suite de périodes, calculées depuis la première pour ne pas dériver en fin de mois.
        /// </summary>
        private static List<DateTime> GenererDates(DateTime premiere, EnumPeriodiciteEmprunt periodicite, int nombre, bool dernierJourMois, int? jourPaiement)
        {
            List<DateTime> dates = new List<DateTime>(nombre);
            for (int i = 0; i < nombre; i++)
            {
                // Each date is computed from the first date by i periods, not from the previous
                // date. A day reduced in a short month is therefore not carried into later months.
                dates.Add(AjusterJour(CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(premiere.Date, periodicite, i), dernierJourMois, jourPaiement));
            }
            return dates;
        }

        /// <summary>
        /// Dates d'échéance depuis la première jusqu'à la date de fin (incluse ou non).
        /// </summary>
        private static List<DateTime> GenererDatesJusqua(DateTime premiere, EnumPeriodiciteEmprunt periodicite, DateTime dateFin, bool finIncluse, bool dernierJourMois, int? jourPaiement)
        {
            List<DateTime> dates = new List<DateTime>();
            // The loop runs until a date passes the end date, or reaches it when the end is
            // excluded; it never stops on a count.
            for (int i = 0; ; i++)
            {
                DateTime date = AjusterJour(CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(premiere.Date, periodicite, i), dernierJourMois, jourPaiement);
                if (date > dateFin || (!finIncluse && date == dateFin))
                {
                    break;
                }
                dates.Add(date);
            }
            return dates;
        }

        /// <summary>
        /// Dates d'échéance d'une assurance ou des autres frais, à leur propre périodicité.
        /// </summary>
        private static List<DateTime> GenererDatesFrais(CriteresSimplesAssuranceEmpruntComptable criteres, CriteresSimplesCalculEcheancierComptable cs, EnumPeriodiciteEmprunt periodiciteCapital, DateTime dateFin)
        {
            if (criteres == null)
            {
                return new List<DateTime>();
            }
            return GenererDatesFrais(criteres.DatePremiereEcheance, criteres.Periodicite, criteres.TypePaiement, criteres.JourPaiement, cs, periodiciteCapital, dateFin);
        }

        private static List<DateTime> GenererDatesFrais(CriteresSimplesAutresFraisEmpruntComptable criteres, CriteresSimplesCalculEcheancierComptable cs, EnumPeriodiciteEmprunt periodiciteCapital, DateTime dateFin)
        {
            if (criteres == null)
            {
                return new List<DateTime>();
            }
            return GenererDatesFrais(criteres.DatePremiereEcheance, criteres.Periodicite, criteres.TypePaiement, criteres.JourPaiement, cs, periodiciteCapital, dateFin);
        }

        private static List<DateTime> GenererDatesFrais(DateTime? datePremiereEcheance, EnumPeriodiciteEmprunt? periodicite, EnumTypePaiementEmprunt? typePaiement, int? jourPaiement, CriteresSimplesCalculEcheancierComptable cs, EnumPeriodiciteEmprunt periodiciteCapital, DateTime dateFin)
        {
            bool avance = typePaiement == EnumTypePaiementEmprunt.Avance;
            // Without a first date, advance payment starts on the realisation date, and payment in
            // arrears starts one period later.
            DateTime premiere = datePremiereEcheance ?? (avance ? cs.DateRealisation : CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(cs.DateRealisation, periodicite ?? periodiciteCapital, 1));
            // Month-end snapping is never applied to fees; only their own payment day adjusts the
            // dates.
            List<DateTime> dates = GenererDatesJusqua(premiere, periodicite ?? periodiciteCapital, dateFin, !avance, false, jourPaiement);
            // For payment in arrears, the final capital date is added when the grid stops short of
            // it, but only if the grid produced at least one date.
            if (!avance && dates.Count > 0 && dates[dates.Count - 1] < dateFin)
            {
                dates.Add(dateFin);
            }
            return dates;
        }

        /// <summary>
        /// Première date d'une suite d'échéances postérieure à une date.
        /// </summary>
        private static DateTime ProchaineDate(DateTime premiere, EnumPeriodiciteEmprunt periodicite, DateTime apres, bool dernierJourMois)
        {
            DateTime date = premiere.Date;
            // A first date that is already after the given date is returned unchanged and is not
            // snapped to the month end. Otherwise the loop steps forward from the first date by i
            // periods until it passes the given date.
            for (int i = 1; date <= apres; i++)
            {
                date = AjusterJour(CaracteristiquesEmpruntExterneRules.AjouterPeriodeEmpruntAUneDate(premiere.Date, periodicite, i), dernierJourMois, null);
            }
            return date;
        }

        private static DateTime AjusterJour(DateTime date, bool dernierJourMois, int? jourPaiement)
        {
            int joursDansMois = DateTime.DaysInMonth(date.Year, date.Month);
            // The last day of the month takes priority over a payment day.
            if (dernierJourMois)
            {
                return new DateTime(date.Year, date.Month, joursDansMois);
            }
            if (jourPaiement.HasValue && jourPaiement.Value > 0)
            {
                // A payment day larger than the month is reduced to the month's last day; for
                // example, day 31 becomes 30 in a 30-day month.
                return new DateTime(date.Year, date.Month, System.Math.Min(jourPaiement.Value, joursDansMois));
            }
            return date;
        }
    }
}
