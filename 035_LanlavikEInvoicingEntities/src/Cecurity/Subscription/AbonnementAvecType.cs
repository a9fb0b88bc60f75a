using System;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>DTO contenant le type d'abonnement et son Id</summary>
    public class AbonnementAvecType
    {
        /// <summary>Identifiant abonnement</summary>
        public Guid AbonnementId { get; set; }

        /// <summary>Type de l'abonnement</summary>
        public string SubscriptionType { get; set; }
    }
}
