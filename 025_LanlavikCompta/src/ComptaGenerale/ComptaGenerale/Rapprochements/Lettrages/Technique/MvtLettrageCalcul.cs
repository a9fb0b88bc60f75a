/*
 * IMvtLettrage variant that carries a NoPiece and a Numero next to the shared Id, Solde, DatePiece
 * and DateModification. Lettrage lists it as a KnownType, so it can travel inside
 * Lettrage.ListeMvt.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique
{
    [DataContract]
    public class MvtLettrageCalcul : IMvtLettrage
    {
        private DateTime _dateModification;
        private DateTime? _datePiece;
        private Guid _id;
        private decimal _solde;

        /// <summary>
        /// Récupère ou définit le no pièce
        /// </summary>
        [DataMember]
        public string NoPiece { get; set; }

        /// <summary>
        /// Numero is a separate value from NoPiece; neither string is checked here, and each stays
        /// null unless it is set.
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// The four members that have backing fields behave like auto-properties. Solde reads 0 and
        /// DatePiece reads null when they are not supplied.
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

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
    }
}
