/*
 * Data contract that ties one accounting-engine amortization record, in Amortissement, to a
 * contract through ImmoContratContratId, with its own Id marked by the Key attribute.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    [DataContract()]
    public class AmortissementImmoContrat
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public Guid ImmoContratContratId { get; set; }

        [DataMember]
        public Lanlavik.Compta.MoteurComptable.Immobilisation.AmortissementImmoComptable Amortissement { get; set; }
    }
}
