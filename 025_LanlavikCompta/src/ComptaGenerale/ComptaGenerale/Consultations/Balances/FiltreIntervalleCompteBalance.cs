using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtre des comptes d'une balance par intervalles de comptes.
    /// </summary>
    [DataContract]
    public class FiltreIntervalleCompteBalance : FiltreCompteBalance
    {
        /// <summary> Intervalles de comptes. </summary>
        [DataMember]
        public List<IntervalleCompteBalance> ListeCompte { get; set; }
    }
}
