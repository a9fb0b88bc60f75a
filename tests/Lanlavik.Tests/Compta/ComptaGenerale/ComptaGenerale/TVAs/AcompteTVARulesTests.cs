using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class AcompteTVARulesTests
    {
        // Un acompte daté après la déclaration est valide s'il n'en existe aucun ou si aucun autre ne
        // tombe le même mois de la même année ; un mois déjà pris la même année le rend invalide.
        [Fact]
        public void EstDateDepotValide_RefusesOnlyAMonthAlreadyUsedTheSameYear()
        {
            var dateAcompte = new DateTime(2024, 3, 15);
            var dateDeclaration = new DateTime(2024, 1, 31);

            Assert.True(AcompteTVARules.EstDateDepotValide(dateAcompte, dateDeclaration, new List<AcompteTVA>()));
            Assert.True(AcompteTVARules.EstDateDepotValide(dateAcompte, dateDeclaration, new List<AcompteTVA> { new AcompteTVA { DtAcompte = new DateTime(2023, 3, 15) } }));
            Assert.False(AcompteTVARules.EstDateDepotValide(dateAcompte, dateDeclaration, new List<AcompteTVA> { new AcompteTVA { DtAcompte = new DateTime(2024, 3, 1) } }));
        }
    }
}
