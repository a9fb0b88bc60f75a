using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Invoice
{
    /// <summary>DTO pour la recherche de statut de facture</summary>
    public class PostInvoiceStatusDto
    {
        /// <summary>Identifiant de l'abonnement</summary>
        public string SubscriptionId { get; set; }

        ///<summary>Liste des numeros de facture dont on souhaite savoir le statut (metadata.DocNumber)</summary>
        public IEnumerable<string> InvoiceNumbers { get; set; } = new List<string>();
    }
}
