/*
 * Holds the VAT data of a movement: the amount before tax, VAT and prorata rates, the VAT code id,
 * the VAT movement type, the declaration date, its provenance and the EstIgnoreEncais flag,
 * exposed as [DataMember] properties A to I.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [DataContract]
    public class MvtInfosTVA : IMvtInfosTVA
    {
        private Guid _id;
        private decimal? _montantHT;
        /// <summary>
        /// ProvenanceMouvement is not nullable, so a movement never given one carries the enum's
        /// default value; TypeMouvementTVA, TVAId and the rates are nullable and read null when
        /// absent.
        /// </summary>
        private ProvenanceMouvement _provenanceMouvement;
        private decimal? _tauxProrata;
        private decimal? _tauxTVA;
        private DateTime? _dateDeclTVA;
        private Guid? _tvaId;
        private TypeMouvementTVA? _typeMouvementTVA;
        private bool _estIgnoreEncais;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public decimal? MontantHT { get => _montantHT; set => _montantHT = value; }

        [DataMember(Name = "C")]
        public ProvenanceMouvement ProvenanceMouvement { get => _provenanceMouvement; set => _provenanceMouvement = value; }

        [DataMember(Name = "D")]
        public decimal? TauxProrata { get => _tauxProrata; set => _tauxProrata = value; }

        /// <summary>
        /// Rates and MontantHT are stored as given; nothing here computes a VAT amount from
        /// MontantHT and TauxTVA.
        /// </summary>
        [DataMember(Name = "E")]
        public decimal? TauxTVA { get => _tauxTVA; set => _tauxTVA = value; }

        [DataMember(Name = "F")]
        public DateTime? DateDeclTVA { get => _dateDeclTVA; set => _dateDeclTVA = value; }

        [DataMember(Name = "G")]
        public Guid? TVAId { get => _tvaId; set => _tvaId = value; }

        [DataMember(Name = "H")]
        public TypeMouvementTVA? TypeMouvementTVA { get => _typeMouvementTVA; set => _typeMouvementTVA = value; }

        [DataMember(Name = "I")]
        public bool EstIgnoreEncais { get => _estIgnoreEncais; set => _estIgnoreEncais = value; }
    }
}
