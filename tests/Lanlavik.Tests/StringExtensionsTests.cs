using System;
using Xunit;

namespace Lanlavik.Tests
{
    public class StringExtensionsTests
    {
        // Un texte trop long pour sa colonne garde son début (ou sa fin, pour un chemin), les espaces
        // de bord ôtés d'abord ; un texte court ou absent reste tel quel.
        [Fact]
        public void TrimEtTronque_FitsTheTextToTheColumnLength()
        {
            Assert.Equal("Fourn", "Fournisseur".Tronquer(5));
            Assert.Equal("Four", "  Fournisseur".TrimEtTronque(4));
            Assert.Equal("2024.csv", "C:/Exports/2024.csv".TronquerDebutChaine(8));
            Assert.Equal("2024", "  Export 2024  ".TrimEtTronquerDebutChaine(4));
            Assert.Equal("Banque", "Banque".Tronquer(10));
            Assert.Null(((string)null).TrimEtTronque(3));
        }
    }
}
