/*
 * Links a bank account id to an optional ledger account and an optional journal.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [DataContract]
    public class CompteBancaireCompteJournal
    {
        #region Les propriétés universelles
        [Lanlavik.Data.Key]
        [DataMember]
        public Guid CompteBancaireId { get; set; }
        
        /// <summary>
        /// Data members without a Name keep the property name on the wire.
        /// </summary>
        [DataMember]
        public Guid? CompteComptableId { get; set; }
        
        [DataMember]
        public Guid? JournalId { get; set; }
        #endregion
    }
}
