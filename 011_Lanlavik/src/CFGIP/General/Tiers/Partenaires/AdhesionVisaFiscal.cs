using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Tax-approval agreement between a company and a CEC partner tier. Signature dates are
    /// required, while termination dates are null until termination.
    /// </summary>
    [DataContract]
    public class AdhesionVisaFiscal
    {
        /// <summary>
        /// Identifiant du (partenaire CEC) tiers faisant office d'ordre des experts comptables
        /// </summary>
        [DataMember(Name = "A")]
        public Guid PartenaireCECTiersId { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise réel associé
        /// </summary>
        [DataMember(Name = "B")]
        public Guid TiersId { get; set; }

        /// <summary>
        /// Numéro d'enregistrement auprès de la DGFIP
        /// </summary>
        [DataMember(Name = "C")]
        public int NumeroRegistre { get; set; }

        /// <summary>
        /// Date de signature de la convention
        /// </summary>
        [DataMember(Name = "D")]
        public DateTime DateSignature { get; set; }

        /// <summary>
        /// Date de résiliation de la convention
        /// </summary>
        [DataMember(Name = "E")]
        public DateTime? DateResiliation { get; set; }

        /// <summary>
        /// Indique si la signature est confirmée coté Lanlavik et donc valide sur Isapaye
        /// </summary>
        [DataMember(Name = "F")]
        public bool Valide { get; set; }

        /// <summary>
        /// Date d'effet de la signature couverte par la convention
        /// </summary>
        [DataMember(Name = "G")]
        public DateTime DateEffetSignature { get; set; }

        /// <summary>
        /// Date d'effet de la résiliation couverte par la convention
        /// </summary>
        [DataMember(Name = "H")]
        public DateTime? DateEffetResiliation { get; set; }
    }
}
