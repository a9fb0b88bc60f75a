using System;
using System.Collections.Generic;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.Rules.Cecurity;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.Rules.Cecurity
{
    public class SubscriptionsRulesTests
    {
        // Le compte de facturation électronique n'est complet que s'il porte un seul abonnement d'achats
        // (einvoice-inbound) et un seul abonnement de ventes (einvoice-outbound), chacun avec un identifiant.
        [Fact]
        public void AbonnementAchatEtVenteExist_RequiresOnePurchaseAndOneSalesSubscriptionWithIds()
        {
            AbonnementAvecType achat = new AbonnementAvecType { AbonnementId = Guid.NewGuid(), SubscriptionType = SubscriptionsRules.InboundInvoiceType };
            AbonnementAvecType vente = new AbonnementAvecType { AbonnementId = Guid.NewGuid(), SubscriptionType = SubscriptionsRules.OutboundInvoiceType };
            AbonnementAvecType venteSansId = new AbonnementAvecType { AbonnementId = Guid.Empty, SubscriptionType = SubscriptionsRules.OutboundInvoiceType };
            AbonnementAvecType autreAchat = new AbonnementAvecType { AbonnementId = Guid.NewGuid(), SubscriptionType = SubscriptionsRules.InboundInvoiceType };

            Assert.True(SubscriptionsRules.AbonnementAchatEtVenteExist(new List<AbonnementAvecType> { achat, vente }));
            Assert.False(SubscriptionsRules.AbonnementAchatEtVenteExist(new List<AbonnementAvecType> { achat }));
            Assert.False(SubscriptionsRules.AbonnementAchatEtVenteExist(new List<AbonnementAvecType> { achat, venteSansId }));
            Assert.False(SubscriptionsRules.AbonnementAchatEtVenteExist(new List<AbonnementAvecType> { achat, autreAchat }));
            Assert.False(SubscriptionsRules.AbonnementAchatEtVenteExist(new List<AbonnementAvecType> { achat, vente, autreAchat }));
        }
    }
}
