using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    public class SaisieEcrituresMvtUIRulesBaseTests
    {
        private static EcheanceMouvementUI Echeance(decimal montant, decimal taux = 0m, Guid? id = null)
        {
            return new EcheanceMouvementUI { Id = id ?? Guid.NewGuid(), Montant = montant, Taux = taux };
        }

        // Échéancier d'un mouvement : une échéance vaut son pourcentage du mouvement, arrondi aux
        // décimales du dossier ; la suivante propose le montant et le pourcentage qui restent.
        [Fact]
        public void CalculerMontantEtTauxEcheance_GiveTheShareAndWhatRemains()
        {
            Assert.Equal(33.33m, SaisieEcrituresMvtUIRulesBase.CalculerMontantEcheanceMvt(100m, 33.333m, 2));

            Assert.Equal(750m, SaisieEcrituresMvtUIRulesBase.CalculerMontantEcheance(new List<EcheanceMouvementUI> { Echeance(300m), Echeance(200m) }, 1250m, 2));

            Assert.Equal(26.66667m, SaisieEcrituresMvtUIRulesBase.CalculerTauxRestantEcheanceMvt(new List<EcheanceMouvementUI> { Echeance(0m, 40m), Echeance(0m, 33.33333m) }));
            Assert.Equal(100m, SaisieEcrituresMvtUIRulesBase.CalculerTauxRestantEcheanceMvt(null));
        }

        // Une échéance modifiée compte une seule fois, avec son nouveau montant : le cumul des
        // échéances peut atteindre le montant du mouvement mais pas le dépasser.
        [Fact]
        public void ControlerCumulMontantEcheance_RefusesInstalmentsAboveTheMovement()
        {
            Guid idModifiee = Guid.NewGuid();
            var echeances = new List<EcheanceMouvementUI> { Echeance(600m), Echeance(400m, id: idModifiee) };

            Assert.True(SaisieEcrituresMvtUIRulesBase.ControlerCumulMontantEcheance(echeances, Echeance(400m, id: idModifiee), 1000m).IsSuccess);
            Assert.False(SaisieEcrituresMvtUIRulesBase.ControlerCumulMontantEcheance(echeances, Echeance(401m, id: idModifiee), 1000m).IsSuccess);
            Assert.False(SaisieEcrituresMvtUIRulesBase.ControlerCumulMontantEcheance(echeances, Echeance(1m), 1000m).IsSuccess);
        }
    }
}
