using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class SimulationRulesTests
    {
        private static EcheanceEmprunt Echeance(DateTime date, decimal capital, decimal interets)
        {
            return new EcheanceEmprunt
            {
                ComplementsEcheances = new ComplementsEcheanceEmprunt { DateEcheance = date },
                EcheanceComptable = new EcheanceEmpruntComptable { MontantCapital = capital, MontantInterets = interets }
            };
        }

        // Les échéances se cumulent par exercice de N-3 à N+10 : avant le premier exercice dans la
        // première case, à partir de la quinzième date (N+10) dans la dernière.
        [Fact]
        public void CumulEcheancesNMoins3ANPlus10_SumsEachInstalmentIntoItsYear()
        {
            DateTime[] exercices = Enumerable.Range(0, 15).Select(i => new DateTime(2020 + i, 1, 1)).ToArray();
            var echeancier = new List<EcheanceEmprunt>
            {
                Echeance(new DateTime(2019, 6, 30), 100m, 10m),
                Echeance(new DateTime(2020, 1, 1), 200m, 20m),
                Echeance(new DateTime(2020, 12, 31), 300m, 30m),
                Echeance(new DateTime(2034, 1, 1), 400m, 40m)
            };

            List<List<decimal>> cumuls = SimulationRules.CumulEcheancesNMoins3ANPlus10(echeancier, exercices);

            Assert.Equal(100m, cumuls[0][0]);
            Assert.Equal(500m, cumuls[0][1]);
            Assert.Equal(50m, cumuls[1][1]);
            Assert.Equal(400m, cumuls[0][15]);
            Assert.Equal(1000m, cumuls[0].Sum());
        }
    }
}
