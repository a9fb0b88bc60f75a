/*
 * Holds the secondary data of an accounting entry as a serializable data contract: who created it,
 * where and when, last change and validation dates, status flags, fiscal and order numbers,
 * origin, entry mask, transfer number and foreign-currency amounts. Each property only reads and
 * writes its private backing field, with no checks or derived values, so any rule on these values
 * must live in the callers. Only members marked [DataMember] are serialized, under one-letter
 * names, so the wire contract is set by the letters and not by the property names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class EcritureInfosComplementaire : IEcritureInfosComplementaire
    {
        /// <summary>
        /// Backing fields carry no [DataMember] and reach the payload only through their
        /// properties. Reference and nullable fields start as null and bools as false, so an
        /// instance made with a bare new reports not valid, not exported and not modifiable until
        /// these are set.
        /// </summary>
        private string _collaCreation;
        private DateTime? _dateCreation;
        private DateTime? _dateDerniereModif;
        private DateTime? _dateValidation;
        private bool _estExporte;
        private bool _estModifiable;
        private bool _estDansDeclTVA;
        private bool _estValide;
        private Guid _id;
        private string _noFiscal;
        private int _noOrdre;
        private OrigineEcriture _origineEcriture;
        private string _siteCreation;
        private decimal? _tauxChange;
        private MasqueSaisieEcriture? _masqueSaisieEcriture;
        private int? _noTransfert;
        private string _deviseId;
        private decimal? _montantCreditDevise;
        private decimal? _montantDebitDevise;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public DateTime? DateDerniereModif { get => _dateDerniereModif; set => _dateDerniereModif = value; }

        [DataMember(Name = "C")]
        public string CollaCreation { get => _collaCreation; set => _collaCreation = value; }

        [DataMember(Name = "D")]
        public DateTime? DateValidation { get => _dateValidation; set => _dateValidation = value; }

        [DataMember(Name = "E")]
        public bool EstExporte { get => _estExporte; set => _estExporte = value; }

        [DataMember(Name = "F")]
        public bool EstModifiable { get => _estModifiable; set => _estModifiable = value; }

        [DataMember(Name = "G")]
        public bool EstDansDeclTVA { get => _estDansDeclTVA; set => _estDansDeclTVA = value; }

        [DataMember(Name = "H")]
        public bool EstValide { get => _estValide; set => _estValide = value; }

        [DataMember(Name = "I")]
        public string NoFiscal { get => _noFiscal; set => _noFiscal = value; }

        [DataMember(Name = "J")]
        public int NoOrdre { get => _noOrdre; set => _noOrdre = value; }

        [DataMember(Name = "K")]
        public OrigineEcriture OrigineEcriture { get => _origineEcriture; set => _origineEcriture = value; }

        /// <summary>
        /// Letter L is not used here: K is followed by M, so a payload element named L would match
        /// no member of this class.
        /// </summary>
        [DataMember(Name = "M")]
        public decimal? TauxChange { get => _tauxChange; set => _tauxChange = value; }

        [DataMember(Name = "N")]
        public string SiteCreation { get => _siteCreation; set => _siteCreation = value; }

        [DataMember(Name = "O")]
        public DateTime? DateCreation { get => _dateCreation; set => _dateCreation = value; }

        [DataMember(Name = "P")]
        public MasqueSaisieEcriture? MasqueSaisieEcriture
        {
            get => _masqueSaisieEcriture;
            set => _masqueSaisieEcriture = value;
        }

        [DataMember(Name = "Q")]
        public int? NoTransfert
        {
            get => _noTransfert;
            set => _noTransfert = value;
        }

        [DataMember(Name = "R")]
        public string DeviseId
        {
            get => _deviseId;
            set => _deviseId = value;
        }

        /// <summary>
        /// DeviseId, TauxChange and the two currency amounts mirror members of
        /// MvtInfosComplementaire but under other letters (R, M, S, T here against H, G, E, D
        /// there), so the two classes do not share a payload shape for these values.
        /// </summary>
        [DataMember(Name = "S")]
        public decimal? MontantCreditDevise
        {
            get => _montantCreditDevise;
            set => _montantCreditDevise = value;
        }

        [DataMember(Name = "T")]
        public decimal? MontantDebitDevise
        {
            get => _montantDebitDevise;
            set => _montantDebitDevise = value;
        }
    }
}
