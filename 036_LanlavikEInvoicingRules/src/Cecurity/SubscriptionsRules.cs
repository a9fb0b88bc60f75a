using System;
using System.Collections.Generic;

using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;

namespace Lanlavik.EInvoicing.Rules.Cecurity
{
    public static class SubscriptionsRules
    {
        public static readonly string InboundInvoiceType = "einvoice-inbound";
        public static readonly string OutboundInvoiceType = "einvoice-outbound";

        #region définition des méthodes 

        #region méthodes metier

        /// <summary>
        /// Analyse les xxx subscriptions retournées par l'API et retourne les guids de subscriptions.
        /// </summary>
        /// <param name="abonnementAchatId">sera Guid.Empty en sortie si pas de abonnement achat trouvée.</param>
        /// <param name="abonnementVenteId">sera Guid.Empty en sortie si pas de abonnement vente trouvée.</param>
        public static void AnalyserSubscriptionsExistantes(GetSubscriptionDto[] subscriptions, out Guid abonnementAchatId, out Guid abonnementVenteId)
        {
            abonnementAchatId = Guid.Empty;
            abonnementVenteId = Guid.Empty;

            foreach (var subscription in subscriptions)
            {
                if (string.Equals(subscription.SubscriptionType, InboundInvoiceType))
                {
                    abonnementAchatId = subscription.Id;
                }
                if (string.Equals(subscription.SubscriptionType, OutboundInvoiceType))
                {
                    abonnementVenteId = subscription.Id;
                }

            }
        }

        /// <summary>
        /// Sets the provider only when the flag is true. Otherwise whatever value the parameter
        /// already holds is left unchanged.
        /// </summary>
        public static void RenseignerAccountingProvider(bool estlieElreNex, ParametreCreationSubscription parametre)
        {
            if (estlieElreNex)
            {
                parametre.AccountingProvider = AccountingProvider.ElreNex;
            }
        }

        /// <summary>
        /// Renvoie true ssi l'abonnement contient 1 (et 1 seul) abonnement d'achats et 1 (et 1 seul) d'abonnement de vente.
        /// </summary>
        public static bool AbonnementAchatEtVenteExist(List<AbonnementAvecType> abonnements)
        {
            bool abonnementAchatTrouvee = false;
            bool abonnementVenteTrouvee = false;

            // More than two subscriptions fails at once, which enforces the "only one of each"
            // rule. Two entries of the same type still fail, because the other flag stays false.
            if(abonnements.Count > 2)
            {
                return false;
            }

            foreach (AbonnementAvecType abonnement in abonnements)
            {
                // Entries with a null or empty id count as absent, whatever their type.
                if (!GuidHelper.IsNullOrEmpty(abonnement.AbonnementId))
                {
                    if (InboundInvoiceType.Equals(abonnement.SubscriptionType))
                    {
                        abonnementAchatTrouvee = true;
                    }
                    if (OutboundInvoiceType.Equals(abonnement.SubscriptionType))
                    {
                        abonnementVenteTrouvee = true;
                    }
                }
            }

            return abonnementAchatTrouvee && abonnementVenteTrouvee;
        }

        #endregion
        #endregion
    }
}
