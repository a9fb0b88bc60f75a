using System;
using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>DTO contenant la liste des utilisateurs par abonnements</summary>
    public class UtilisateursAbonnementsCecurity
    {
        /// <summary> Identifiant de l'abonnement </summary>
        public Guid AbonnementAchatId { get; set; }

        /// <summary> Identifiant de l'abonnement </summary>
        public Guid AbonnementVenteId { get; set; }

        /// <summary> Les différents utilisateurs de l'abonnement achat </summary>
        public List<GetSubscriptionUsersDto> UtilisateursAchat { get; set; }

        /// <summary> Les différents utilisateurs de l'abonnement vente </summary>
        public List<GetSubscriptionUsersDto> UtilisateursVente { get; set; }
    }
}
