using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Moteur de calcul du plan d'amortissement linéaire d'une immobilisation, exercice par
    /// exercice, en jours sur une base de 360 jours (mois de 30 jours).
    /// </summary>
    public static class MoteurCalculPlanAmort
    {
        /// <summary>
        /// Périodes de calcul à partir de la date de début d'amortissement : les exercices qui
        /// finissent avant sont écartés, le premier retenu commence à cette date.
        /// </summary>
        /// <param name="exercices">Exercices du dossier.</param>
        /// <param name="dateDebutCalcul">Date de début d'amortissement.</param>
        /// <returns>Les périodes de calcul.</returns>
        public static List<PeriodeImmoComptable> InitialiserPeriodeCalculAmort(List<PeriodeImmoComptable> exercices, DateTime dateDebutCalcul)
        {
            List<PeriodeImmoComptable> periodes = new List<PeriodeImmoComptable>();
            foreach (PeriodeImmoComptable exercice in exercices.OrderBy(e => e.DateDebutPeriode))
            {
                if (exercice.DateFinPeriode.Date < dateDebutCalcul.Date)
                {
                    continue;
                }
                periodes.Add(new PeriodeImmoComptable
                {
                    DateDebutPeriode = exercice.DateDebutPeriode.Date < dateDebutCalcul.Date ? dateDebutCalcul.Date : exercice.DateDebutPeriode.Date,
                    DateFinPeriode = exercice.DateFinPeriode.Date,
                });
            }
            if (periodes.Count == 0)
            {
                // Début postérieur à tous les exercices : périodes de douze mois à partir du dernier exercice.
                PeriodeImmoComptable dernier = exercices.OrderBy(e => e.DateDebutPeriode).Last();
                DateTime debut = dernier.DateFinPeriode.Date.AddDays(1);
                while (debut.AddYears(1).AddDays(-1) < dateDebutCalcul.Date)
                {
                    debut = debut.AddYears(1);
                }
                periodes.Add(new PeriodeImmoComptable { DateDebutPeriode = dateDebutCalcul.Date, DateFinPeriode = debut.AddYears(1).AddDays(-1) });
            }
            return periodes;
        }

        /// <summary>
        /// Calcule le plan d'amortissement économique (et la part excédentaire d'un véhicule de
        /// tourisme) jusqu'à la fin d'amortissement.
        /// </summary>
        /// <param name="criteres">Critères de calcul.</param>
        /// <param name="amortissementAnterieur">Amortissement antérieur à reprendre (cumul économique).</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>Les lignes du plan.</returns>
        public static List<AmortissementImmoComptable> CalculerPlanAmortissements(CriteresCalculImmoComptable criteres, AmortissementImmoComptable amortissementAnterieur, ref BusinessResult br)
        {
            if (br == null)
            {
                br = new BusinessResult();
            }
            List<AmortissementImmoComptable> plan = new List<AmortissementImmoComptable>();
            CriteresSimplesImmoComptable cs = criteres.CriteresSimples;
            decimal baseAmortissable = cs.MontantAmort.GetValueOrDefault();
            if (cs.ModeAmort == EnumModeAmortImmo.NonAmortissable || baseAmortissable == 0m || criteres.ExerciceComptable == null || criteres.ExerciceComptable.Count == 0)
            {
                return plan;
            }

            DateTime debut = (cs.DateAmort ?? cs.DateAcquisition).Date;
            DateTime fin = CaracteristiquesImmoExterneRules.CalculerDateFinAmortissement(cs, ref br);
            decimal cumul = amortissementAnterieur != null && amortissementAnterieur.AmortEconomique != null ? amortissementAnterieur.AmortEconomique.MontantAmort.GetValueOrDefault() : 0m;
            if (criteres.AmortAnterieur != null && criteres.AmortAnterieur.MontantAmortEconomiqueAnterieur.HasValue && cumul == 0m)
            {
                cumul = criteres.AmortAnterieur.MontantAmortEconomiqueAnterieur.Value;
            }
            decimal? plafond = criteres.VehiculeParticulier == null ? null : criteres.VehiculeParticulier.MontantPlafondAmort;

            List<PeriodeImmoComptable> periodes = InitialiserPeriodeCalculAmort(criteres.ExerciceComptable, debut);
            // Les exercices connus sont prolongés par périodes de douze mois jusqu'à la fin d'amortissement.
            while (periodes[periodes.Count - 1].DateFinPeriode < fin)
            {
                DateTime suivant = periodes[periodes.Count - 1].DateFinPeriode.AddDays(1);
                periodes.Add(new PeriodeImmoComptable { DateDebutPeriode = suivant, DateFinPeriode = suivant.AddYears(1).AddDays(-1) });
            }

            int numero = 0;
            foreach (PeriodeImmoComptable periode in periodes)
            {
                if (periode.DateDebutPeriode > fin || cumul >= baseAmortissable)
                {
                    break;
                }
                DateTime debutCalcul = periode.DateDebutPeriode < debut ? debut : periode.DateDebutPeriode;
                DateTime finCalcul = periode.DateFinPeriode > fin ? fin : periode.DateFinPeriode;
                decimal taux = ObtenirTaux(criteres, cs, debutCalcul);
                decimal dotation = baseAmortissable * taux / 100m * NombreJours360(debutCalcul, finCalcul) / 360m;
                if (finCalcul == fin || cumul + dotation > baseAmortissable)
                {
                    dotation = baseAmortissable - cumul;
                }

                AmortissementImmoComptable ligne = new AmortissementImmoComptable
                {
                    NumeroOrdre = ++numero,
                    DateDebutCalcul = debutCalcul,
                    DateFinCalcul = finCalcul,
                    DateFinPeriode = periode.DateFinPeriode,
                    AmortEconomique = new MontantAmortImmoComptable { MontantAmort = dotation, MontantResiduel = baseAmortissable - cumul, MontantAmortAnterieur = cumul },
                };
                if (plafond.HasValue && plafond.Value < baseAmortissable)
                {
                    // Part de la dotation au-delà du plafond de la base amortissable.
                    decimal excedent = dotation * (baseAmortissable - plafond.Value) / baseAmortissable;
                    ligne.AmortExcedentaire = new MontantAmortImmoComptable { MontantAmort = excedent, MontantResiduel = (baseAmortissable - cumul) * (baseAmortissable - plafond.Value) / baseAmortissable };
                }
                int moisRestants = System.Math.Max(0, (fin.Year - finCalcul.Year) * 12 + fin.Month - finCalcul.Month);
                ligne.NombreAnneeRestantAmortir = moisRestants / 12;
                ligne.NombreMoisRestantAmortir = moisRestants % 12;
                plan.Add(ligne);
                cumul += dotation;
            }
            return plan;
        }

        /// <summary>
        /// Amortissement économique d'une période hors plan : dotation linéaire du début à la fin
        /// de la période, bornée au montant restant à amortir.
        /// </summary>
        /// <param name="periode">Période de calcul.</param>
        /// <param name="criteres">Critères de calcul.</param>
        /// <param name="nombreMoisDejaAmortis">Nombre de mois déjà amortis avant la période.</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>Le montant de l'amortissement de la période.</returns>
        public static decimal CalculerMontantAmortEcomomiqueHorsPlan(PeriodeImmoComptable periode, CriteresCalculImmoComptable criteres, int nombreMoisDejaAmortis, out BusinessResult br)
        {
            br = new BusinessResult();
            CriteresSimplesImmoComptable cs = criteres.CriteresSimples;
            decimal baseAmortissable = cs.MontantAmort.GetValueOrDefault();
            if (cs.ModeAmort == EnumModeAmortImmo.NonAmortissable || baseAmortissable == 0m)
            {
                return 0m;
            }
            DateTime fin = CaracteristiquesImmoExterneRules.CalculerDateFinAmortissement(cs, ref br);
            DateTime debutCalcul = periode.DateDebutPeriode.Date;
            DateTime finCalcul = periode.DateFinPeriode.Date > fin ? fin : periode.DateFinPeriode.Date;
            if (finCalcul < debutCalcul)
            {
                return 0m;
            }
            decimal dejaAmorti = 0m;
            int dureeMois = cs.NombreAnneeAmort.GetValueOrDefault() * 12 + cs.NombreMoisAmort.GetValueOrDefault();
            if (nombreMoisDejaAmortis > 0 && dureeMois > 0)
            {
                dejaAmorti = baseAmortissable * System.Math.Min(nombreMoisDejaAmortis, dureeMois) / dureeMois;
            }
            decimal montant = baseAmortissable * ObtenirTaux(criteres, cs, debutCalcul) / 100m * NombreJours360(debutCalcul, finCalcul) / 360m;
            return System.Math.Min(montant, baseAmortissable - dejaAmorti);
        }

        /// <summary>
        /// Taux en vigueur à une date : dernier changement de taux passé, sinon taux des critères ou taux linéaire de la durée.
        /// </summary>
        private static decimal ObtenirTaux(CriteresCalculImmoComptable criteres, CriteresSimplesImmoComptable cs, DateTime date)
        {
            TauxSimpleImmoComptable changement = criteres.TauxAmort == null ? null : criteres.TauxAmort.Where(t => t != null && t.DateChangement.Date <= date).OrderBy(t => t.DateChangement).LastOrDefault();
            if (changement != null)
            {
                return changement.Taux;
            }
            return cs.TauxAmort ?? CaracteristiquesImmoExterneRules.CalculerTauxAmortLineaire(cs.NombreAnneeAmort.GetValueOrDefault(), cs.NombreMoisAmort.GetValueOrDefault());
        }

        /// <summary>
        /// Nombre de jours, bornes incluses, entre deux dates en mois de 30 jours.
        /// </summary>
        private static int NombreJours360(DateTime debut, DateTime fin)
        {
            int jourDebut = System.Math.Min(debut.Day, 30);
            int jourFin = fin.AddDays(1).Day == 1 ? 30 : System.Math.Min(fin.Day, 30);
            return (fin.Year - debut.Year) * 360 + (fin.Month - debut.Month) * 30 + jourFin - jourDebut + 1;
        }
    }
}
