/*
 * Serializable summary row for one period. It holds a posted flag and three cumulative decimal
 * amounts: gap, accounting and contract. Each amount stays zero when it is not set.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    [DataContract()]
    public class DetailSynthese
    {
        [DataMember]
        public bool Comptabilise { get; set; } 

        [DataMember]
        public decimal MontantCumulEcart { get; set; }

        [DataMember]
        public decimal MontantCumulComptabilite { get; set; }

        [DataMember]
        public decimal MontantCumulContrat { get; set; }

        [DataMember]
        public DateTime Periode { get; set; }
    }
}
