using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
using TypeInterface = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Describes one column of a configurable import: its type, ordering, limits and links to other
    /// columns.
    /// </summary>
    [DataContract]
    public class TypeCol
    {
        [DataMember]
        public short Id { get; set; }

        [DataMember]
        public TypeInterface TypeInterface { get; set; }

        [DataMember]
        public TypeDonnee TypeDonnee { get; set; }

        /// <summary>
        /// Nullable integer, not a bool, so more than two hidden states may be stored.
        /// </summary>
        [DataMember]
        public int? ColonneCachee { get; set; }

        [DataMember]
        public bool EstColonneEcrivainObligatoire { get; set; }

        [DataMember]
        public bool EstColonneObligatoire { get; set; }

        [DataMember]
        public bool EstColonneRestreinte { get; set; }

        [DataMember]
        public short? ColonneDestinationId { get; set; }

        [DataMember]
        public short? ColonneLieeId { get; set; }

        [DataMember]
        public int? LargeurAffichage { get; set; }

        [DataMember]
        public string LibelleGrille { get; set;}

        /// <summary>
        /// LongueurString and LongueurOrigineAutorisee are both optional lengths, and null means no
        /// limit is sent.
        /// </summary>
        [DataMember]
        public int? LongueurString { get; set; }

        [DataMember]
        public int? LongueurOrigineAutorisee { get; set; }

        [DataMember]
        public int NoOrdre { get; set; }

        [DataMember]
        public int NoOrdreAlphabetique { get; set; }

        [DataMember]
        public string EnumColonne { get; set; }

        /// <summary>
        /// Numeric and date bounds are nullable, so each side of a range can be left open.
        /// </summary>
        [DataMember]
        public decimal? NombreMini { get; set; }

        [DataMember]
        public decimal? NombreMaxi { get; set; }

        [DataMember]
        public DateTime? DtMini { get; set; }

        [DataMember]
        public DateTime? DtMaxi { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
