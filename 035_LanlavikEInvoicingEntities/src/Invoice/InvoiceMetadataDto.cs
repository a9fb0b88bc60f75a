namespace Lanlavik.EInvoicing.Entities.Invoice
{
    /// <summary>metadonnees du fichier</summary>
    public class InvoiceMetadataDto
    {
        /// <summary> l'identifiant de l'annexe qui sera ensuite repris pour le statut de facture </summary>
        public string ReferenceId { get; set; } = string.Empty;

        /// <summary>type annexe </summary>
        /// <remarks>correspond au type d'annexe (liste fermée)</remarks>
        public string AnnexType { get; set; } = string.Empty;

        /// <summary>description </summary>
        /// <remarks>libellé en clair pour intitulé dans plateforme</remarks>
        public string Description { get; set; } = string.Empty;

        /// <summary>Référence facture</summary>
        /// <remarks>Référence de facture à garder en interne à toutes fins utiles</remarks>
        public string DocNumber { get; set; } = string.Empty;
    }
}
