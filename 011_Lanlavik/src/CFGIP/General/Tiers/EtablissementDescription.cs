/*
 * Holds the descriptive details of an establishment: activity codes, names, tax liability flags, a
 * main address and an optional correspondence address.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// No member sets a Name, so the property names themselves become the serialized names, and
    /// renaming any property changes the data contract.
    /// </summary>
    [DataContract]
    public class EtablissementDescription
    {
        [DataMember]
        public string CodeNafId { get; set; }

        [DataMember]
        public Adresse Adresse { get; set; }

        [DataMember]
        public string CodeCPF { get; set; }

        [DataMember]
        public string Denomination { get; set; }

        [DataMember]
        public string NomCommercial { get; set; }

        [DataMember]
        public string LibelleActivite { get; set; }

        [DataMember]
        public bool? AssujettiTaxeApprentissage { get; set; }

        [DataMember]
        public bool? AssujettiTaxeFormation { get; set; }

        [DataMember]
        public bool? AssujettiTva { get; set; }

        /// <summary>
        /// Kept as a nullable decimal, and this class enforces no range on it.
        /// </summary>
        [DataMember]
        public decimal? PourcentageAssujettiTva { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public bool? IdentiqueEntreprise { get; set; }

        [DataMember]
        public DateTime? ADate { get; set; }

        /// <summary>
        /// The correspondence type, the associated tiers Guid and AdresseCorrespondance sit side by
        /// side, and nothing in this class ties them together.
        /// </summary>
        [DataMember]
        public TypeAdresseCorrespondance? TypeAdresseCorrespondance { get; set; }

        [DataMember]
        public Guid? AssocieAdresseCorrespondanceTiersId { get; set; }

        [DataMember]
        public Adresse AdresseCorrespondance { get; set; }
    }
}
