using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class ReleveBancaireReconnaissanceTests
    {
        // Libellé complémentaire portant un montant ou une quantité d'un seul chiffre : la valeur
        // est lue, comme celle de plusieurs chiffres.
        [Fact]
        public void ExtraireValeurNumerique_UnSeulChiffre_DonneLaValeur()
        {
            Assert.Equal(5m, ReleveBancaireReconnaissance.ExtraireValeurNumerique("QTE 5"));
            Assert.Equal(12.5m, ReleveBancaireReconnaissance.ExtraireValeurNumerique("MONTANT 12,50"));
        }
    }
}
