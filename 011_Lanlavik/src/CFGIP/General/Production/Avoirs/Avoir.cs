/*
 * Describes a credit note as a data contract: the company and client third parties it concerns,
 * its currency code, date, amount and reference.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Production.Devises;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Members carry no explicit Name, so renaming a property renames its serialized member.
    /// </summary>
    [DataContract]
    public class Avoir
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid EntrepriseTiersId { get; set; }

        [DataMember]
        public string DeviseId { get; set; }

        [DataMember]
        public Guid ClientTiersId { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public string Reference { get; set; }
    }
}
