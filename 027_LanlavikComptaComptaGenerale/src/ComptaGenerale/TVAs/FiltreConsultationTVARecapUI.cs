/*
 * Serializable filter with one flag, AfficherNonExcluDecl, for a VAT recap consultation.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class FiltreConsultationTVARecapUI
    {
        [DataMember]
        public bool AfficherNonExcluDecl { get; set; }
    }
}
