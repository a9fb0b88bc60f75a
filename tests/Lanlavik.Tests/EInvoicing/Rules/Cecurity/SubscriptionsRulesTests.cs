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

        // Parmi les abonnements renvoyés par l'API, celui de type einvoice-inbound donne l'abonnement
        // d'achats et celui de type einvoice-outbound l'abonnement de ventes ; un type absent laisse un
        // identifiant vide et les autres types sont ignorés.
        [Fact]
        public void AnalyserSubscriptionsExistantes_RepereLesAbonnementsDAchatsEtDeVentes()
        {
            Guid achatId = Guid.NewGuid();
            Guid venteId = Guid.NewGuid();
            Guid achat;
            Guid vente;

            SubscriptionsRules.AnalyserSubscriptionsExistantes(new[]
            {
                new GetSubscriptionDto { Id = Guid.NewGuid(), SubscriptionType = "archive" },
                new GetSubscriptionDto { Id = venteId, SubscriptionType = SubscriptionsRules.OutboundInvoiceType },
                new GetSubscriptionDto { Id = achatId, SubscriptionType = SubscriptionsRules.InboundInvoiceType },
            }, out achat, out vente);

            Assert.Equal(achatId, achat);
            Assert.Equal(venteId, vente);

            SubscriptionsRules.AnalyserSubscriptionsExistantes(new[]
            {
                new GetSubscriptionDto { Id = achatId, SubscriptionType = SubscriptionsRules.InboundInvoiceType },
            }, out achat, out vente);

            Assert.Equal(achatId, achat);
            Assert.Equal(Guid.Empty, vente);
        }
    }
}
