/*
 * Describes one column type of an import interface: its identifiers, data and column kinds,
 * whether it is required or restricted, display settings and value limits. The class holds data
 * only and does not check any of these settings.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class TypeCol
    {
        /// <summary>
        /// A short, the same type as ColonneDestinationId and ColonneLieeId, which are nullable and
        /// so may be left empty.
        /// </summary>
        [DataMember]
        public short Id { get; set; }

        [DataMember]
        public TypeInterface TypeInterface { get; set; }

        [DataMember]
        public TypeDonnee? TypeDonnee { get; set; }

        [DataMember]
        public EnumTypeColonne? EnumColonne { get; set; }

        [DataMember]
        public int? ColonneCachee { get; set; }

        /// <summary>
        /// The three Est flags are plain booleans that default to false when they are not set.
        /// </summary>
        [DataMember]
        public Boolean EstColonneEcrivainObligatoire { get; set; }

        [DataMember]
        public Boolean EstColonneObligatoire { get; set; }

        [DataMember]
        public Boolean EstColonneRestreinte { get; set; }

        [DataMember]
        public short? ColonneDestinationId { get; set; }

        [DataMember]
        public short? ColonneLieeId { get; set; }

        [DataMember]
        public int? LargeurAffichage { get; set; }

        [DataMember]
        public String LibelleGrille { get; set; }

        [DataMember]
        public int? LongueurString { get; set; }

        [DataMember]
        public int? LongueurOrigineAutorisee { get; set; }

        /// <summary>
        /// Both order numbers are non-nullable and default to 0 when unset, so two unset columns
        /// get the same order number.
        /// </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        [DataMember]
        public int NoOrdreAlphabetique { get; set; }

        /// <summary>
        /// The minimum and maximum bounds are nullable and unchecked, so null means no bound and
        /// this class allows a minimum greater than the maximum.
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
        public String Libelle { get; set; }

        [DataMember]
        public String FormatDate { get; set; }
    }
}
