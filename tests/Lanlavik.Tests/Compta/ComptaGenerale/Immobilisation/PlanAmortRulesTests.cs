using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Immobilisation
{
    public class PlanAmortRulesTests
    {
        // Plan linéaire d'un bien d'un contrat : les exercices du dossier qui finissent avant
        // l'acquisition sont écartés, la première et la dernière annuité sont prorata temporis et
        // les exercices manquants sont prolongés jusqu'à la fin d'amortissement.
        [Fact]
        public void CalculPlanAmortissement_AnnuitesProrataSurLesExercices()
        {
            var exercices = new List<Exercice>
            {
                new Exercice { DtDeb = new DateTime(2022, 1, 1), DtFin = new DateTime(2022, 12, 31) },
                new Exercice { DtDeb = new DateTime(2023, 1, 1), DtFin = new DateTime(2023, 12, 31) },
                new Exercice { DtDeb = new DateTime(2024, 1, 1), DtFin = new DateTime(2024, 12, 31) },
            };
            var criteres = new CriteresCalculImmoComptable
            {
                CriteresSimples = new CriteresSimplesImmoComptable
                {
                    DateAcquisition = new DateTime(2023, 7, 1),
                    ModeAmort = EnumModeAmortImmo.ParCorrespondance,
                    MontantAmort = 4000m,
                    NombreAnneeAmort = 4,
                    NombreMoisAmort = 0,
                },
            };
            PlanAmortRules.RenseignerPeriodeCritere(criteres, exercices, criteres.CriteresSimples.DateAcquisition);
            BusinessResult br = new BusinessResult();

            var plan = PlanAmortRules.CalculPlanAmortissement(criteres, ref br);

            Assert.True(br.IsSuccess);
            Assert.Equal(new[] { 500m, 1000m, 1000m, 1000m, 500m }, plan.Select(l => l.Amortissement.AmortEconomique.MontantAmort.Value));
            Assert.Equal(new DateTime(2027, 12, 31), PlanAmortRules.ObtenirDateFinDernierAmortissement(plan));
        }

        // Valeur nette comptable de fin d'une ligne de plan : résiduel moins amortissement, aussi
        // quand l'appelant n'a pas encore de résultat métier.
        [Fact]
        public void CalculerMontantValeurNetteComptableFin_SansResultatMetierFourni()
        {
            BusinessResult br = null;

            decimal vnc = PlanAmortRules.CalculerMontantValeurNetteComptableFin(new MontantAmortImmoComptable { MontantAmort = 2500m, MontantResiduel = 10000m }, ref br);

            Assert.Equal(7500m, vnc);
        }
    }
}
