/*
 * Holds one allocation record as a data contract: its type, the piece and company third party it
 * links, a date, and an amount whose currency is given by the code in DeviseId.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    /// <summary>
    /// Members have no explicit Name, so each is serialized under its property name and renaming a
    /// property changes the contract.
    /// </summary>
    [DataContract]
    public class AffectationExtraComptable
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public TypeAffectationExtraComptable TypeAffectationId { get; set; }

        [DataMember]
        public Guid PieceId { get; set; }

        [DataMember]
        public Guid EntrepriseTiersId { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public string DeviseId { get; set; }
    }
}
