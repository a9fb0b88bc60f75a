using Lanlavik.Data;

namespace Lanlavik.EInvoicing.Entities.EFacture
{
    /// <summary>Enumérations relatives aux clients e-factures</summary>
    public enum DirectoryEntryIdentifier
    {
        /// <summary>Identifiant</summary>
        Identifier = 0,

        /// <summary>Code client</summary>
        CustomerCode = 1
    }

    /// <summary>Enumération du mode de distribution</summary>
    public enum ModeDistributionEnum
    {
        /// <summary>Archive</summary>
        [EnumValueDescription("Archive", "ARC")]
        Archive,

        /// <summary>Papier</summary>
        [EnumValueDescription("Papier", "PAP")]
        Papier,

        /// <summary>Coffre Fort Numérique</summary>
        [EnumValueDescription("CoffreFortNum", "CFN")]
        CoffreFortNum,

        /// <summary>Mail</summary>
        [EnumValueDescription("Email", "EMA")]
        Email,

        /// <summary>ChorusPro</summary>
        [EnumValueDescription("ChorusPro", "CPRO")]
        ChorusPro,
    }

    /// <summary>Enumération du type d'identifiant</summary>
    public enum TypeIdentifiantEnum
    {
        /// <summary>Siren</summary>
        [EnumValueDescription("Siren", "SIREN")]
        Siren,

        /// <summary>Siret</summary>
        [EnumValueDescription("Siret", "SIRET")]
        Siret,

        /// <summary>TVA</summary>
        [EnumValueDescription("TVA", "VAT")]
        TVA,

        /// <summary>Autres</summary>
        [EnumValueDescription("Autre", "OTHER")]
        Autre,
    }

    /// <summary>Enumération du type d'annexe</summary>
    public enum EFactureAnnexTypeEnum
    {
        /// <summary>Devis</summary>
        [EnumValueDescription("", "A1")]
        Quote,

        /// <summary>Bon de commande</summary>
        [EnumValueDescription("", "A2")]
        PurchaseOrder,

        /// <summary>Bon de livraison</summary>
        [EnumValueDescription("", "A3")]
        DeliveryNote,

        /// <summary>Bon de réception</summary>
        [EnumValueDescription("", "A4")]
        ReceiptSlip,

        /// <summary>Preuve de règlement</summary>
        [EnumValueDescription("", "A5")]
        ProofPayment,

        /// <summary>Autre documents</summary>
        [EnumValueDescription("", "A6")]
        OtherDocuments
    }
}
