/*
 * Serialised as a DataContract, it holds a bank-account split for an EDI transfer: a nullable
 * account Guid marked Data.Key, an integer amount and a decimal percentage.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class CompteBancaireTransfertEDIUI
    {
        [Data.Key]
        [DataMember]
        public Nullable<Guid> CompteBancaireId { get; set; }

        [DataMember]
        public int Montant { get; set; }

        [DataMember]
        public Decimal Pourcentage { get; set; }
    }
}
