using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Invoice
{
    /// <summary>Dto contenant les infos pour la demande d'envoi d'une facture</summary>
    public class PostInvoicesRequestDto
    {
        /// <summary>Identifiant de l'abonnement</summary>
        public string SubscriptionId { get; set; } = string.Empty;

        /// <summary>Référence interne du client de la facture</summary>
        public string Reference { get; set; } = string.Empty;

        /// <summary>Pays</summary>
        public string Country { get; set; } = string.Empty;

        /// <summary>Informations sur la facture</summary>
        public IReadOnlyList<InvoiceDto> Invoices { get; set; }
    }
}
