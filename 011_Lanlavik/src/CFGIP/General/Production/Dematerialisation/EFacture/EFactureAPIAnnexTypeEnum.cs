using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture
{
    /// <summary>
    /// Annexe(s) du mail
    /// </summary>
    public enum EFactureAPIAnnexTypeEnum
    {
        /// <summary>
        /// A1 - Devis
        /// </summary>
        [EnumValueDescription("", "A1")]
        Quote = 0,

        /// <summary>
        /// A2 - Bons de commande ou référence interne de la commande client
        /// </summary>
        [EnumValueDescription("", "A2")]
        PurchaseOrder = 1,

        /// <summary>
        /// A3 - Bons de Livraison
        /// </summary>
        [EnumValueDescription("", "A3")]
        DeliveryNote = 2,

        /// <summary>
        /// A4 - Remise en espèces
        /// </summary>
        [EnumValueDescription("", "A4")]
        ReceiptSlip = 3,

        /// <summary>
        /// A5 - Preuve de paiement
        /// </summary>
        [EnumValueDescription("", "A5")]
        ProofPayment = 4,

        /// <summary>
        /// A6 - Autres documents
        /// </summary>
        [EnumValueDescription("", "A6")]
        OtherDocuments = 5
    }
}
