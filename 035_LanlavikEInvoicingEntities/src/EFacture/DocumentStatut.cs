namespace Lanlavik.EInvoicing.Entities.EFacture
{
    /// <summary>DTO contenant les informations de statut d'une facture</summary>
    public class DocumentStatut
    {
        /// <summary>Statut de la facture (reçue, émise etc)</summary>
        public string Statut { get; set; }

        /// <summary>Numéro de la facture (Metadata.DocNumber)</summary>
        public string NumeroDocument { get; set; }
    }
}
