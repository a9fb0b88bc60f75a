using System;
using Lanlavik.EInvoicing.Entities.Reseller;
using Lanlavik.EInvoicing.Rules.Reseller;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.Rules.Reseller
{
    public class ResellerRulesTests
    {
        // Un sous-revendeur porte son parent et son type (Client ou Interne), un revendeur racine n'a ni
        // parent ni type ; tous deux ouvrent les factures reçues et émises ; un parent vide est refusé.
        [Fact]
        public void ConvertirSousResellerClient_RattacheAuParentAvecLeTypeEtLesDeuxSolutions()
        {
            Guid parentId = Guid.NewGuid();

            PostResellerDto sousRevendeur = ResellerRules.ConvertirSousResellerClient(parentId, "C001", "Client 1");
            PostResellerDto racine = ResellerRules.ConvertirResellerRacine("R001", "Cabinet");

            Assert.Equal(parentId, sousRevendeur.ParentResellerId);
            Assert.Equal("Client", sousRevendeur.SubResellerType);
            Assert.Equal(new[] { "EINVOICE-INBOUND", "EINVOICE-OUTBOUND" }, sousRevendeur.Solutions);
            Assert.Null(racine.ParentResellerId);
            Assert.Equal(string.Empty, racine.SubResellerType);
            Assert.Equal(new[] { "EINVOICE-INBOUND", "EINVOICE-OUTBOUND" }, racine.Solutions);
            Assert.Throws<ArgumentException>(() => ResellerRules.ConvertirSousResellerInterne(Guid.Empty, "I001", "Interne 1"));
        }
    }
}
