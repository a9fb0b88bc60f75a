/*
 * Serialised as a DataContract, it holds one recap row of a VAT return summary: a label, an
 * optional base amount, VAT amount and rate, a significant-difference flag and an order number.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVASyntheseRecapUI
    {
        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public System.Nullable<decimal> MtHt { get; set; }

        [DataMember]
        public System.Nullable<decimal> MtTVA { get; set; }

        [DataMember]
        public System.Nullable<decimal> TxTVA { get; set; }

        [DataMember]
        public bool EstEcartSignificatif { get; set; }

        /// <summary>
        /// Ordre is only stored here; nothing in this class sorts rows by it.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }
    }
}
