/*
 * Movement row used in automatic lettrage. It carries the account, journal, piece and movement
 * labels, the debit and credit amounts, the lettrage code and three dates, next to the Id, Solde,
 * DatePiece and DateModification shared by every shown IMvtLettrage class. Every property is a
 * plain pass-through to its private field, and Lettrage lists this class as a KnownType so it can
 * travel inside Lettrage.ListeMvt.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class MvtLettrageAuto : IMvtLettrage
    {
        #region Fields
        /// <summary>
        /// Each field backs exactly one public property below, with no logic in between, so reading
        /// or writing through the field or through the property gives the same result.
        /// </summary>
        private Guid _id;
        private DateTime? _datePiece;
        private DateTime _dateModification;
        private decimal _solde;
        private DateTime? _dateOrigine;
        private string _compte;
        private string _codeJournal;
        private string _numeroPiece;
        private string _numero;
        private string _libellePiece;
        private string _libelleMouvement;
        private decimal? _debit;
        private decimal? _credit;
        private string _codeLettrage;
        private DateTime _dateValeur;
        #endregion

        /// <summary>
        /// DateOrigine is nullable and is null when no origin date was supplied, whereas DateValeur
        /// cannot be null and reads DateTime.MinValue when it is not set.
        /// </summary>
        [DataMember]
        public DateTime? DateOrigine
        {
            get { return this._dateOrigine; }
            set { this._dateOrigine = value; }
        }

        [DataMember]
        public string Compte
        {
            get { return this._compte; }
            set { this._compte = value; }
        }

        [DataMember]
        public string CodeJournal
        {
            get { return this._codeJournal; }
            set { this._codeJournal = value; }
        }

        [DataMember]
        public string NumeroPiece
        {
            get { return this._numeroPiece; }
            set { this._numeroPiece = value; }
        }

        /// <summary>
        /// Numero is kept apart from NumeroPiece; neither string is checked for format here, and
        /// each stays null unless it is set.
        /// </summary>
        [DataMember]
        public string Numero
        {
            get { return this._numero; }
            set { this._numero = value; }
        }

        [DataMember]
        public string LibellePiece
        {
            get { return this._libellePiece; }
            set { this._libellePiece = value; }
        }

        /// <summary>
        /// Récupère ou définit le libellé d'un mouvement
        /// </summary>
        [DataMember]
        public string LibelleMouvement
        {
            get { return this._libelleMouvement; }
            set { this._libelleMouvement = value; }
        }

        /// <summary>
        /// Debit and Credit are nullable and do not feed Solde, which is stored as its own value.
        /// For example, Debit 100 with Credit null leaves Solde at 0 unless the code that fills the
        /// object sets it.
        /// </summary>
        [DataMember]
        public decimal? Debit
        {
            get { return this._debit; }
            set { this._debit = value; }
        }

        [DataMember]
        public decimal? Credit
        {
            get { return this._credit; }
            set { this._credit = value; }
        }

        /// <summary>
        /// CodeLettrage is a free string with no format rule here, so any code, or null, can be
        /// stored.
        /// </summary>
        [DataMember]
        public string CodeLettrage
        {
            get { return this._codeLettrage; }
            set { this._codeLettrage = value; }
        }

        [DataMember]
        public DateTime DateValeur
        {
            get { return this._dateValeur; }
            set { this._dateValeur = value; }
        }

        [DataMember]
        public decimal Solde
        {
            get { return this._solde; }
            set { this._solde = value; }
        }

        /// <summary>
        /// DatePiece is nullable, while DateModification and Solde are not and read
        /// DateTime.MinValue and 0 when they are not set.
        /// </summary>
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
        /// Récupère ou définit l'id du mouvements racine de l'auto (Numero de pièce + Date pièce les plus ancien)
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
