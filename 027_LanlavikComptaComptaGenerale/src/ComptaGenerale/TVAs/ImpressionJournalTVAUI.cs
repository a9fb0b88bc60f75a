/*
 * Serializable wrapper holding one DeclarationTVA for the VAT journal print.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class ImpressionJournalTVAUI
    {
        [DataMember]
        public DeclarationTVA DeclarationTVA { get; set; }
    }
}
