/*
 * Holds the lettrage criteria by numero: an OD écart switch and a decimal ceiling,
 * MontantMaxPourODEcart, which reads 0 when it is not sent.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class CritereLettrageParNumero
    {
        [DataMember]
        public bool EstGestionODEcart { get; set; }

        [DataMember]
        public decimal MontantMaxPourODEcart { get; set; }
    }

}
