using System;

namespace Lanlavik.EInvoicing.Entities.Invoice
{
    /// <summary>Représente la facture</summary>
    public class InvoiceDto
    {
        /// <summary>Nom du fichier</summary>
        public string FileName { get; set; } = string.Empty;

        /// <summary>Type du fichier (ex : application/pdf ou application/xml active acrotiff)</summary>
        public string FileType { get; set; }

        /// <summary>Les méta-données du fichiers. Présentes uniquement pour les annexes de factures.</summary>
        public InvoiceMetadataDto Metadata { get; set; }
    }
}
