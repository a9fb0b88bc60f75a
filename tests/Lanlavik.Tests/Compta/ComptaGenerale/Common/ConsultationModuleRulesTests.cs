using System;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common
{
    public class ConsultationModuleRulesTests
    {
        // Charge à payer : une échéance close avant la fin d'exercice ne contient pas cette date,
        // elle est refusée au lieu d'être proratisée sur plus de jours qu'elle n'en a.
        [Fact]
        public void CalculerCharge_RefusesAnEcheanceEndedBeforeTheYearEnd()
        {
            bool? estChargeConstateeDAvance;
            BusinessResult br;

            var charge = ConsultationModuleRules.CalculerCharge(new DateTime(2025, 11, 1), new DateTime(2025, 12, 1), new DateTime(2025, 12, 31), new DateTime(2026, 1, 15), 300m, null, null, 2, out estChargeConstateeDAvance, out br);

            Assert.Null(charge);
            Assert.False(br.IsSuccess);
        }
    }
}
