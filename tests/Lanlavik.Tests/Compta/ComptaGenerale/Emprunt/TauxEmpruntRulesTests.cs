/*
 * Runs TauxEmpruntRules.VerifierDate through five cases on a single list of rate dates. Each
 * result is read from the BusinessResult out parameter, which every call replaces.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class TauxEmpruntRulesTests
    {
        // Le premier taux d'un emprunt part de la date de réalisation ; les suivants viennent
        // strictement après elle et ne reprennent pas la date d'un autre taux.
        [Fact]
        public void VerifierDate_PremierTauxALaRealisationLesSuivantsApresEtDistincts()
        {
            var realisation = new DateTime(2024, 3, 1);
            // The realisation date is at index 0, and 1 March 2025 is at both index 1 and index 2,
            // so a check at index 1 with that date finds it again at index 2.
            var dates = new List<DateTime?> { realisation, new DateTime(2025, 3, 1), new DateTime(2025, 3, 1) };
            BusinessResult br;

            TauxEmpruntRules.VerifierDate(realisation, realisation, dates, 0, out br);
            Assert.False(br.HasViolations());

            // One day after the realisation date is refused at index 0, so the first rate must
            // match the realisation date exactly rather than follow it.
            TauxEmpruntRules.VerifierDate(new DateTime(2024, 3, 2), realisation, dates, 0, out br);
            Assert.True(br.HasViolations(BusinessErrorKindsCompta.Emprunts.DatePremierTauxIncorrecte));

            TauxEmpruntRules.VerifierDate(realisation, realisation, dates, 1, out br);
            Assert.True(br.HasViolations(BusinessErrorKindsCompta.Emprunts.DateTauxIncorrecte));

            TauxEmpruntRules.VerifierDate(new DateTime(2025, 3, 1), realisation, dates, 1, out br);
            Assert.True(br.HasViolations(BusinessErrorKindsCompta.Emprunts.DateTauxExisteDeja));

            // 1 March 2026 comes after the realisation date and is not in the list, so index 1
            // passes with no violation.
            TauxEmpruntRules.VerifierDate(new DateTime(2026, 3, 1), realisation, dates, 1, out br);
            Assert.False(br.HasViolations());
        }
    }
}
