using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Classe portant les propriétés d'une forme d'état.
    /// </summary>
    [DataContract]
    public class CForme
    {
        /// <summary>
        /// Propriété AccepteStructureBD
        /// </summary>
        [DataMember]
        public bool AccepteStructureBD { get; set; }

        /// <summary>
        /// Propriété AccepteStructureBP
        /// </summary>
        [DataMember]
        public bool AccepteStructureBP { get; set; }

        /// <summary>
        /// Propriété AccepteStructureHD
        /// </summary>
        [DataMember]
        public bool AccepteStructureHD { get; set; }

        /// <summary>
        /// Propriété AccepteStructureHP
        /// </summary>
        [DataMember]
        public bool AccepteStructureHP { get; set; }

        /// <summary>
        /// Propriété Code
        /// </summary>
        [DataMember, Key]
        public string Code { get; set; }

        /// <summary>
        /// Propriété DateModification
        /// </summary>
        [DataMember]
        public DateTime DateModification { get; set; }

        /// <summary>
        /// Propriété DroitModule
        /// </summary>
        [DataMember]
        public string DroitModule { get; set; }

        /// <summary>
        /// Propriété Format
        /// </summary>
        [DataMember]
        public short? Format { get; set; }

        /// <summary>
        /// Propriété Langue
        /// </summary>
        [DataMember]
        public string Langue { get; set; }

        /// <summary>
        /// Propriété Libelle
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Propriété Propriete
        /// </summary>
        [DataMember, Key]
        public TypePropriete Propriete { get; set; }

        /// <summary>
        /// Propriété Structure
        /// </summary>
        [DataMember]
        public int Structure { get; set; }

        /// <summary>
        /// Propriété TypeForme
        /// </summary>
        [DataMember, Key]
        public TypeForme TypeForme { get; set; }

        /// <summary>
        /// Propriété Chemin image Normal
        /// </summary>
        [DataMember]
        public string Image1 { get; set; }

        /// <summary>
        /// Propriété Chemin image Fond Rapport
        /// </summary>
        [DataMember]
        public string Image2 { get; set; }
    }
}
