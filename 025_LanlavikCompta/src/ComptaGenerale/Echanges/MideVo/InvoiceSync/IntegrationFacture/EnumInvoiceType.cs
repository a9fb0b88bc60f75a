using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture
{
    /// <summary>
    /// Type de facture reçue.
    /// </summary>
    [DataContract]
    public enum EnumInvoiceType
    {
        /// <summary>
        /// Facture du cycle de vie : montants et date de pièce obligatoires.
        /// </summary>
        [EnumMember]
        Lifecycle
    }
}
