using System;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>Paramètres pour la création d'un abonnement</summary>
    public class ParametreCreationSubscription
    {
        /// <summary>Identifiant Cecurity du compte client</summary>
        public Guid CustomerId { get; set; }

        /// <summary>Identifiant de l'entreprise</summary>
        public Guid EntrepriseId { get; set; }

        /// <summary>Siret</summary>
        public string Siret { get; set; }

        /// <summary>Fournisseur du connecteur</summary>
        public AccountingProvider AccountingProvider { get; set; }

        /// <summary>Type de l'abonnement</summary>
        public string SubscriptionType { get; set; }
    }
}
