/*
 * Extra results of third-party payment generation: balances keyed by account id, where a balance
 * may be null, the total and non-posted batch counts, and the last number generated.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    [DataContract]
    public class ResultatReglementTiersComplement
    {
        [DataMember]
        public Dictionary<Guid, decimal?> DicSoldeComptes { get; set; }
        [DataMember]
        public int NbLotTotal { get; set; }
        [DataMember]
        public int NbLotNonComptabilises { get; set; }
        [DataMember]
        public string DernierNumeroGenere { get; set; }
    }
}
