namespace Lanlavik.GI.External.GestionInterne.Tiers.Associes
{
    using System;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    /// <summary>
    /// Information d'un Associé
    /// </summary>
    [DataContract]
    public class AssocieV1
    {
        /// <summary>
        /// Code fonction
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string CodeFonction
        {
            // The wire names are the short letters in DataMember.Name, not the property names. A
            // property can be renamed freely, but changing a letter breaks existing peers.
            get; set;
        }

        /// <summary>
        /// complément d'information
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public ComplementAssocieV1 ComplementAssocie
        {
            // With EmitDefaultValue false, a null complement is left out of the output entirely
            // rather than written as an empty element.
            get;
            set;
        }

        /// <summary>
        /// Immatriculation
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public ImmatriculationAssocieV1 Immatriculation
        {
            get;
            set;
        }

        /// <summary>
        /// Type de denomination
        /// </summary>
        [DataMember(Name = "D")]
        public int TypeDenomination
        {
            // Non-nullable, so an absent element reads as 0.
            get; set;
        }

        /// <summary>
        /// Quotité de la personne ou de la dénomination
        /// </summary>
        [DataMember(Name = "G")]
        public string Denomination
        {
            // The wire name jumps from D to G. Reusing E or F for a new member puts it at a
            // position that alphabetical member ordering already implies.
            get;
            set;
        }

        /// <summary>
        /// Libellé de la Forme Juridique
        /// </summary>
        [DataMember(Name = "H")]
        public string FormeJuridique
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé du Nom commercial
        /// </summary>
        [DataMember(Name = "I")]
        public string NomCommercial
        {
            get;
            set;
        }

        /// <summary>
        /// Est signataire
        /// </summary>
        [DataMember(Name = "J")]
        public bool Signataire
        {
            // A missing element reads as false, so a missing flag means "not a signatory".
            get;
            set;
        }
    }
}
