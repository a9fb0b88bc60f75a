/*
 * Returns statement operations together with the operation type codes and the bank balance, each
 * list being null unless filled.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [DataContract]
    public class RetourOperationReleveBancaire
    {
        [DataMember]
        public List<string> ListeCodeTypeOperation { get; set; }

        [DataMember]
        public List<OperationReleveBancaire> ListeOperation { get; set; }

        [DataMember]
        public SoldeCompte SoldeBanque { get; set; }
    }
}
