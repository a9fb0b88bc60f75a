using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Balance
    /// </summary>
    [DataContract]
    public class BalanceV2
    {
        /// <summary>
        /// Lignes de la balance
        /// </summary>
        [DataMember]
        public List<LigneBalanceV2> ListeLigneBalance { get; set; }
    }
}
