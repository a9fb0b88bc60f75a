using Lanlavik.Data;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>Fournisseurs de connecteur</summary>
    [EnumDescription("ReferenceResources.EInvoicing.AccountingProvider")]
    public enum AccountingProvider
    {
        /// <summary>Aucun</summary>
        [EnumValueDescription("Aucun", 0)]
        Aucun = 0,

        /// <summary>AMI</summary>
        [EnumValueDescription("AMI", 1)]
        AMI = 1,

        /// <summary>InvoiceSync</summary>
        [EnumValueDescription("InvoiceSync", 2)]
        InvoiceSync = 2,

        /// <summary>ElreNex</summary>
        [EnumValueDescription("ElreNex", 3)]
        ElreNex = 3,
    }

    /// <summary>Types de connecteur</summary>
    public enum TypeConnecteurEnum
    {
        /// <summary>Chorus Pro</summary>
        ChorusPro = 0,

        /// <summary>Comptabilité</summary>
        Accounting = 1,
    }
}
