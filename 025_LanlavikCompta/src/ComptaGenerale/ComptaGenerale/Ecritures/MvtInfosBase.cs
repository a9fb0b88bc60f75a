/*
 * Holds the core posting data of a movement: its account, the entry, period and fiscal year it
 * belongs to, the document number and date, its order number, debit and credit amounts, the entry
 * class and an optional offset account.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [DataContract]
    public class MvtInfosBase : IMvtInfosBase
    {
        private ClasseEcriture _classeEcriture;
        private Guid _compteId;

        private DateTime? _datePiece;

        private Guid _ecritureId;

        private Guid _exerciceId;

        private Guid _id;

        /// <summary>
        /// Debit and credit are separate nullable amounts, so null (not given) stays distinct from
        /// zero, and nothing in this class requires that only one of the two be set.
        /// </summary>
        private decimal? _montantCredit;

        private decimal? _montantDebit;

        private int _noOrdre;

        private string _noPiece;

        private Guid _periodeId;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public Guid PeriodeId { get => _periodeId; set => _periodeId = value; }

        [DataMember(Name = "C")]
        public string NoPiece { get => _noPiece; set => _noPiece = value; }

        [DataMember(Name = "D")]
        public int NoOrdre { get => _noOrdre; set => _noOrdre = value; }

        [DataMember(Name = "E")]
        public decimal? MontantDebit { get => _montantDebit; set => _montantDebit = value; }

        [DataMember(Name = "F")]
        public decimal? MontantCredit { get => _montantCredit; set => _montantCredit = value; }

        [DataMember(Name = "G")]
        public Guid ExerciceId { get => _exerciceId; set => _exerciceId = value; }

        [DataMember(Name = "H")]
        public Guid EcritureId { get => _ecritureId; set => _ecritureId = value; }

        [DataMember(Name = "I")]
        public DateTime? DatePiece { get => _datePiece; set => _datePiece = value; }

        [DataMember(Name = "J")]
        public Guid CompteId { get => _compteId; set => _compteId = value; }

        [DataMember(Name = "K")]
        public ClasseEcriture ClasseEcriture { get => _classeEcriture; set => _classeEcriture = value; }

        /// <summary>
        /// Unlike the other members this is an auto-property with no named backing field; being
        /// nullable, it reads null when no offset account is given.
        /// </summary>
        [DataMember(Name = "L")]
        public Guid? CompteContrepartieId { get; set; }
    }
}
