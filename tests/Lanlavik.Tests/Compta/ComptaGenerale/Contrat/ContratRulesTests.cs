using System;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class ContratRulesTests
    {
        // Plafond d'amortissement d'un véhicule réalisé depuis 2017 : la date de première mise en
        // circulation n'est pas demandée, le plafond se lit par le niveau de CO2.
        [Fact]
        public void CalculerPlafondAmortissementRetenuVP_SansDatePremiereMiseEnCirculationDepuis2017()
        {
            BusinessResult br = new BusinessResult();

            decimal? plafond = ContratRules.CalculerPlafondAmortissementRetenuVP(null, new DateTime(2021, 6, 1), 100m, EnumCategorieVehicule.AutresVehicules, ref br);

            Assert.Equal(18300m, plafond);
            Assert.False(br.HasViolations());
        }
    }
}
