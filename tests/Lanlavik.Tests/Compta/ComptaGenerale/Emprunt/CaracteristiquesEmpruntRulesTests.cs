using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class CaracteristiquesEmpruntRulesTests
    {
        // Deux déblocages de capital ne peuvent partager une date, que la date de réalisation de
        // l'emprunt soit saisie ou non.
        [Fact]
        public void VerifierDateDeblocage_RefuseUneDateDejaPriseAvecUneDateDeRealisation()
        {
            var realisation = new DateTime(2024, 3, 1);
            var dates = new List<DateTime?> { realisation, new DateTime(2024, 6, 1), new DateTime(2024, 6, 1) };
            BusinessResult br;

            CaracteristiquesEmpruntRules.VerifierDateDeblocage(new DateTime(2024, 6, 1), realisation, dates, 1, out br);

            Assert.True(br.HasViolations(BusinessErrorKindsCompta.Emprunts.DateDeblocageExisteDeja));
        }
    }
}
