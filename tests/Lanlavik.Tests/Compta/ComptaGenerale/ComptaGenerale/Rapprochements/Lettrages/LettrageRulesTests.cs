using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class LettrageRulesTests
    {
        private static MvtLettrage Mvt(decimal solde, DateTime? datePiece)
        {
            return new MvtLettrage { Id = Guid.NewGuid(), Solde = solde, DatePiece = datePiece };
        }

        // Un lettrage est partiel dès que le solde de ses mouvements n'est pas nul ; sa date valeur
        // est la plus récente des dates de pièce (les mouvements sans date sont ignorés).
        [Fact]
        public void CreerLettrage_DeduitLePartielDuSolde_EtPrendLaDerniereDatePiece()
        {
            var total = LettrageRules.CreerLettrage(Guid.NewGuid(), "AAA",
                new[] { Mvt(100m, new DateTime(2026, 3, 1)), Mvt(-100m, new DateTime(2026, 3, 15)), Mvt(0m, null) },
                ModeLettrage.Manuel, "COLLAB");
            var partiel = LettrageRules.CreerLettrage(Guid.NewGuid(), "AAB",
                new[] { Mvt(100m, new DateTime(2026, 3, 1)), Mvt(-60m, new DateTime(2026, 2, 1)) },
                ModeLettrage.Manuel, "COLLAB");

            Assert.False(total.EstPartiel);
            Assert.Equal(new DateTime(2026, 3, 15), total.DateValeur);
            Assert.True(partiel.EstPartiel);
            Assert.Equal(new DateTime(2026, 3, 1), partiel.DateValeur);
        }
    }
}
