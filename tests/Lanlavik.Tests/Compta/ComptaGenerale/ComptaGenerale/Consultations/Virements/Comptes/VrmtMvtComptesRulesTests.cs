using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    public class VrmtMvtComptesRulesTests
    {
        // Virement d'un mouvement : seul un mouvement qui porte de la TVA est refusé vers un compte
        // sans TVA ; un mouvement sans TVA passe.
        [Fact]
        public void VerifierMouvementTVA_RefusesOnlyAMovementWithTva()
        {
            var date = new DateTime(2026, 3, 1);

            Assert.True(VrmtMvtComptesRules.VerifierMouvementTVA(false, false, false, "P1", date, 100m).IsSuccess);
            Assert.False(VrmtMvtComptesRules.VerifierMouvementTVA(true, false, false, "P1", date, 100m).IsSuccess);
        }
    }
}
