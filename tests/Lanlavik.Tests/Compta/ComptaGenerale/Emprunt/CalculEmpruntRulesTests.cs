using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class CalculEmpruntRulesTests
    {
        // Charge nette d'un emprunt à la clôture : la charge de début est retranchée pour un paiement
        // décalé, ajoutée sinon ; chaque montant est arrondi avant la somme, un montant absent vaut zéro.
        [Fact]
        public void CalculerChargeNette_RetrancheLaChargeDeDebutPourUnPaiementDecale()
        {
            Assert.Equal(225m, CalculEmpruntRules.CalculerChargeNette(EnumTypePaiementEmprunt.Decalage, 100m, 20m, 300m, 10m, 5m, 2));
            Assert.Equal(425m, CalculEmpruntRules.CalculerChargeNette(EnumTypePaiementEmprunt.FinPeriode, 100m, 20m, 300m, 10m, 5m, 2));
            Assert.Equal(0.02m, CalculEmpruntRules.CalculerChargeNette(EnumTypePaiementEmprunt.Avance, 0.014m, null, 0.014m, null, null, 2));
        }
    }
}
