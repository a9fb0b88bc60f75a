using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    public class OperandeDonneesTableauBordTests
    {
        // Un opérande de tableau de bord cumule ses valeurs par mois, tous comptes confondus, et
        // garde aussi le cumul par compte et par mois quand il est détaillable.
        [Fact]
        public void AjouterValeur_CumuleParMoisEtParCompte()
        {
            var janvier = new DateTime(2024, 1, 1);
            var fevrier = new DateTime(2024, 2, 1);
            var detaille = new OperandeDonneesTableauBord(true);

            detaille.AjouterValeur(janvier, "401000", 100m);
            detaille.AjouterValeur(janvier, "401000", 50m);
            detaille.AjouterValeur(janvier, "411000", 20m);
            detaille.AjouterValeur(fevrier, "411000", 5m);

            Assert.Equal(170m, detaille.Valeurs[janvier]);
            Assert.Equal(5m, detaille.Valeurs[fevrier]);
            Assert.Equal(150m, detaille.ValeursCompte["401000"][janvier]);
            Assert.Equal(new[] { "401000", "411000" }, detaille.ObtenirComptes());

            var consolide = new OperandeDonneesTableauBord(false);
            consolide.AjouterValeur(janvier, 30m);
            consolide.AjouterValeur(janvier, "401000", 12m);
            Assert.Equal(42m, consolide.Valeurs[janvier]);
            Assert.Empty(consolide.ObtenirComptes());
        }
    }
}
