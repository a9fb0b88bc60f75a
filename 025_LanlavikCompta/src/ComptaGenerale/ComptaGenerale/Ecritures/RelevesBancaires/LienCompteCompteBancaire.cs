/*
 * Links a ledger account, keyed by its id, to an optional bank account and an optional journal,
 * with the account's number and label.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [DataContract]
    public class LienCompteCompteBancaire
    {
        #region Les propriétés universelles
        [Lanlavik.Data.Key]
        [DataMember]
        public Guid CompteId { get; set; }
        
        /// <summary>
        /// Nullable, because a ledger account may have no bank account attached.
        /// </summary>
        [DataMember]
        public Guid? CompteBancaireId { get; set; }

        [DataMember]
        public string NumeroCompte { get; set; }
        
        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public Guid? JournalId { get; set; }
        #endregion
    }
}
