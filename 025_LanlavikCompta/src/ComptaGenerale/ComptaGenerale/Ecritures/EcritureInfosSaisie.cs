/*
 * Carries the data typed in when an accounting entry is captured: invoice number and date, due
 * date, document type, payment mode reference and the EstSaisieLibLibre flag, exposed as
 * [DataMember] properties A to G over plain backing fields.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class EcritureInfosSaisie : IEcritureInfosSaisie
    {
        private DateTime? _dateFacture;
        private bool _estSaisieLibLibre;
        private Guid _id;
        private string _noFacture;
        /// <summary>
        /// TypeDocument and ModeReglementId are nullable, so null means not given and stays
        /// distinct from the enum's first value or an empty Guid.
        /// </summary>
        private TypeDocument? _typeDocument;
        private Guid? _modeReglementId;
        private DateTime? _dateEcheance;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public DateTime? DateFacture { get => _dateFacture; set => _dateFacture = value; }

        [DataMember(Name = "C")]
        public bool EstSaisieLibLibre { get => _estSaisieLibLibre; set => _estSaisieLibLibre = value; }

        [DataMember(Name = "D")]
        public string NoFacture { get => _noFacture; set => _noFacture = value; }

        [DataMember(Name = "E")]
        public TypeDocument? TypeDocument { get => _typeDocument; set => _typeDocument = value; }

        [DataMember(Name = "F")]
        public Guid? ModeReglementId { get => _modeReglementId; set => _modeReglementId = value; }

        [DataMember(Name = "G")]
        public DateTime? DateEcheance { get => _dateEcheance; set => _dateEcheance = value; }
    }
}
