/*
 * Serializable filter with one flag, AfficherEcartsSignificatifs, for a VAT ecarts consultation.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class FiltreConsultationTVAEcartsUI
    {
        [DataMember]
        public bool AfficherEcartsSignificatifs { get; set; }
    }
}
