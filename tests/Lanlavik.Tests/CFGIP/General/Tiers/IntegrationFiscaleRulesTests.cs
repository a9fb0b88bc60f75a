using Lanlavik.CFGIP.General.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers
{
    public class IntegrationFiscaleRulesTests
    {
        // La détention du groupe (directe + indirecte) doit rester entre 0 et 100 % ; tant qu'une
        // des deux manque, rien n'est contrôlé ni calculé.
        [Fact]
        public void VerifierDetentionGroupe_RejectsASumOutsideZeroToHundred()
        {
            Assert.True(IntegrationFiscaleRules.VerifierDetentionGroupe(60m, 40m).IsSuccess);
            Assert.False(IntegrationFiscaleRules.VerifierDetentionGroupe(60m, 40.5m).IsSuccess);
            Assert.False(IntegrationFiscaleRules.VerifierDetentionGroupe(-10m, 5m).IsSuccess);
            Assert.True(IntegrationFiscaleRules.VerifierDetentionGroupe(150m, null).IsSuccess);

            Assert.Equal(95m, IntegrationFiscaleRules.CalculerDetentionGroupe(new IntegrationFiscale { DetentionDirecte = 80m, DetentionIndirecte = 15m }));
            Assert.Null(IntegrationFiscaleRules.CalculerDetentionGroupe(new IntegrationFiscale { DetentionDirecte = 80m }));
        }

        // Deux intégrations fiscales qui ne diffèrent que par la détention directe sont différentes.
        [Fact]
        public void CompareIntegrationFIscale_SeesAChangeOfTheDirectHolding()
        {
            var enBase = new IntegrationFiscale { DetentionDirecte = 60m, DetentionIndirecte = 20m };
            var enCours = new IntegrationFiscale { DetentionDirecte = 70m, DetentionIndirecte = 20m };

            Assert.False(IntegrationFiscaleRules.CompareIntegrationFIscale(enBase, enCours));
        }
    }
}
