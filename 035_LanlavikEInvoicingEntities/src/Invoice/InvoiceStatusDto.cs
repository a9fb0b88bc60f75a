namespace Lanlavik.EInvoicing.Entities.Invoice
{
    /// <summary>DTO pour le statut d'une facture</summary>
    public class InvoiceStatusDto
    {
        /// <summary>Numero de la facture (Metadata.DocNumber)</summary>
        public string InvoiceNumber { get; set; }

        /// <summary>Statut de la facture (recue, emise...)</summary>
        public string Status { get; set; }
    }
}
