/*
 * IMvtLettrage movement that carries debit and credit amounts, the same amounts in a currency
 * together with its DeviseId and TauxChange, and the shared Id, Solde, DatePiece and
 * DateModification. Lettrage lists it as a KnownType, so it can travel inside Lettrage.ListeMvt.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class MvtLettrage : IMvtLettrage
    {
        private Guid _id;
        private DateTime? _datePiece;
        private DateTime _dateModification;
        private decimal _solde;

        #region DataMembers
        /// <summary>
        /// This property has no DataMember attribute, so serialization leaves it out and it keeps
        /// its value only inside the process that set it.
        /// </summary>
        public DateTime DateCreationEcriture { get; set; }

        [DataMember]
        public decimal? Credit { get; set; }

        [DataMember]
        public string DeviseId { get; set; }

        [DataMember]
        public decimal? TauxChange { get; set; }

        [DataMember]
        public decimal? CreditDevise { get; set; }

        [DataMember]
        public decimal? Debit { get; set; }

        [DataMember]
        public decimal? DebitDevise { get; set; }

        /// <summary>
        /// Solde is a stored value and is not derived here from Debit and Credit, so the code that
        /// fills the object must set it. Solde, DatePiece, DateModification and Id are the members
        /// that every shown IMvtLettrage class has in common.
        /// </summary>
        [DataMember]
        public decimal Solde
        {
            get { return this._solde; }
            set { this._solde = value; }
        }

        [DataMember]
        public DateTime? DatePiece
        {
            get { return this._datePiece; }
            set { this._datePiece = value; }
        }

        [DataMember]
        public DateTime DateModification
        {
            get { return this._dateModification; }
            set { this._dateModification = value; }
        }

        [Key]
        [DataMember]
        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        #endregion
    }
}
