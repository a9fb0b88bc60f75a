using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers
{
    public class PartenaireRulesTests
    {
        // À une date de référence, une convention est active strictement après son début et tant
        // que sa fin n'est pas dépassée ; sans date de début elle ne l'est jamais.
        [Fact]
        public void EstConventionActivePourDateReference_ChecksTheStartAndEndDates()
        {
            var convention = new Convention { DateDebut = new DateTime(2024, 1, 1), DateFin = new DateTime(2024, 12, 31) };

            Assert.True(PartenaireRules.EstConventionActivePourDateReference(convention, new DateTime(2024, 6, 15)));
            Assert.False(PartenaireRules.EstConventionActivePourDateReference(convention, new DateTime(2024, 1, 1)));
            Assert.False(PartenaireRules.EstConventionActivePourDateReference(convention, new DateTime(2025, 1, 1)));
            convention.DateFin = null;
            Assert.True(PartenaireRules.EstConventionActivePourDateReference(convention, new DateTime(2030, 1, 1)));
            Assert.False(PartenaireRules.EstConventionActivePourDateReference(new Convention { DateFin = new DateTime(2030, 1, 1) }, new DateTime(2024, 6, 15)));
        }
    }
}
