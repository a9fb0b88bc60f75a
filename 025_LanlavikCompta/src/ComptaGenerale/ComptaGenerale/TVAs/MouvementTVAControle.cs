/*
 * Data contract for one accounting movement examined during a VAT control. It carries the account,
 * dossier, exercise, journal, entry and movement ids, the piece date, number and labels, and the
 * debit and credit amounts.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class MouvementTVAControle
    {
        #region Properties

        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Debit and Credit are both nullable, so a movement can hold one side while the other
        /// stays null.
        /// </summary>
        [DataMember]
        public decimal? Credit { get; set; }

        [DataMember]
        public DateTime DatePiece { get; set; }

        [DataMember]
        public decimal? Debit { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid EcritureId { get; set; }

        [DataMember]
        public Guid ExerciceId { get; set; }

        [DataMember]
        public Guid JournalId { get; set; }

        [DataMember]
        public string LibelleMouvement { get; set; }

        [DataMember]
        public string LibellePiece { get; set; }

        [DataMember]
        public Guid MouvementId { get; set; }

        [DataMember]
        public string NumeroPiece { get; set; }

        #endregion Properties
    }
}
