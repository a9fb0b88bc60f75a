using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules
{
    public class ReglementTiersUIRulesTests
    {
        private static EcheanceReglementUI Echeance(decimal? credit, decimal? debit, bool? bloquee, Guid? compteReglementId = null)
        {
            return new EcheanceReglementUI { MontantCredit = credit, MontantDebit = debit, EstBloquee = bloquee, CompteReglementId = compteReglementId };
        }

        // Les cumuls du lot de règlements ne comptent que les échéances non bloquées, de la
        // sélection quand il y en a une, sinon de toute la liste.
        [Fact]
        public void CalculerCumulsEtSoldesEcheancesNonBloquees_SkipsBlockedDueDatesAndPrefersTheSelection()
        {
            var liste = new List<IInfosEcheanceUI> { Echeance(500m, null, false), Echeance(null, 120m, null), Echeance(1000m, null, true) };

            CumulEcheanceUI cumuls = ReglementTiersUIRules.CalculerCumulsEtSoldesEcheancesNonBloquees(liste, null);
            Assert.Equal(2, cumuls.NbEcheancesNonBloquee);
            Assert.Equal(500m, cumuls.CumulCredit);
            Assert.Equal(120m, cumuls.CumulDebit);
            Assert.Equal(380m, cumuls.SoldeCrediteur);

            cumuls = ReglementTiersUIRules.CalculerCumulsEtSoldesEcheancesNonBloquees(liste, new List<IInfosEcheanceUI> { liste[1] });
            Assert.Equal(1, cumuls.NbEcheancesNonBloquee);
            Assert.Equal(-120m, cumuls.SoldeCrediteur);
        }

        // Le solde du compte de règlement part du solde enregistré et ajoute le net des échéances
        // portées sur ce compte ; sans compte, pas de solde.
        [Fact]
        public void CalculerSoldeCrediteurCompteReglement_AddsTheDueDatesOfThatAccount()
        {
            Guid banque = Guid.NewGuid();
            var soldes = new Dictionary<Guid, decimal?> { { banque, 1000m } };
            var liste = new List<IInfosEcheanceUI> { Echeance(200m, null, false, banque), Echeance(null, 50m, false, banque), Echeance(999m, null, false, Guid.NewGuid()) };

            Assert.Equal(1150m, ReglementTiersUIRules.CalculerSoldeCrediteurCompteReglement(soldes, banque, liste));
            Assert.Null(ReglementTiersUIRules.CalculerSoldeCrediteurCompteReglement(soldes, null, liste));
        }
    }
}
