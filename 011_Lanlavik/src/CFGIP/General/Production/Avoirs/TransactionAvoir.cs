using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// A transaction on a credit note, together with the allocations it creates.
    /// </summary>
    [DataContract]
    public class TransactionAvoir
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Null until a number is assigned.
        /// </summary>
        [DataMember]
        public int? Numero { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// Liste des affectations correspondantes a la transaction 
        /// Sera utilisé lors de l'APPEL de l'insertion d'une transaction
        /// </summary>
        [DataMember]
        public List<AffectationAvoir> AffectationsAvoir { get; set; }
    }
}
