using System;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges
{
    public class EchangesRulesTests
    {
        // Échanges : le numéro de version envoyé tient dans les 10 caractères du champ TPS ; il
        // garde trois parties (majeure, mineure, build) et n'en garde que deux s'il est trop long ;
        // sans version, il est vide.
        [Fact]
        public void DonnerNumeroVersion_KeepsThreePartsWithinTenCharacters()
        {
            Assert.Equal("3.12.100", EchangesRules.DonnerNumeroVersion(new Version(3, 12, 100, 7)));
            Assert.Equal("2026.1234", EchangesRules.DonnerNumeroVersion(new Version(2026, 1234, 5678)));
            Assert.Equal(string.Empty, EchangesRules.DonnerNumeroVersion(null));
        }
    }
}
