using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public class RepartitionAnalytiqueRulesTests
    {
        // Saisie d'une répartition analytique : le reste à répartir est la part du mouvement que les
        // lignes n'ont pas prise ; au-delà de 100 %, c'est le total déjà réparti qui est montré.
        [Fact]
        public void CalculerValeurRestantARepartir_DonneLeResteOuLeTotalRepartiSiDepasse()
        {
            var total = new TotalAffectationAnalytique { Pourcentage = 100m, Montant = 500m, Quantite1 = 10m };
            var reste = new TotalAffectationAnalytique();
            var lignes = new[] { new LigneAffectationAnalytique { Pourcentage = 25m }, new LigneAffectationAnalytique { Pourcentage = 35m }, new LigneAffectationAnalytique() };

            RepartitionAnalytiqueRules.CalculerValeurRestantARepartir(reste, lignes, total, 2, 3, 2);
            Assert.Equal(new decimal?[] { 40m, 200m, 4m, null }, new[] { reste.Pourcentage, reste.Montant, reste.Quantite1, reste.Quantite2 });

            lignes[2].Pourcentage = 60m;
            RepartitionAnalytiqueRules.CalculerValeurRestantARepartir(reste, lignes, total, 2, 3, 2);
            Assert.Equal(new decimal?[] { 120m, 600m, 12m }, new[] { reste.Pourcentage, reste.Montant, reste.Quantite1 });
        }
    }
}
