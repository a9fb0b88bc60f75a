/*
 * Data contract that links a bank account id to a decimal Prc value.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclTvaCptBancaire
    {
        #region Propriétés

        [DataMember]
        public Guid CompteBancaireId { get; set; }

        [DataMember]
        public Decimal Prc { get; set; }

        #endregion Propriétés
    }
}
