using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration d'un associé
    /// </summary>
    [DataContract]
    public class BellatroDeclarationAssocieV1
    {
        /// <summary>
        /// Date de la déclaration
        /// </summary>
        [DataMember]
        public DateTime DateDeclaration { get; set; }

        /// <summary>
        /// Déclaration faite
        /// </summary>
        [DataMember]
        public bool Declaration { get; set; }

        /// <summary>
        /// Déclaration transmise en EDI
        /// </summary>
        [DataMember]
        public bool EDI { get; set; }
    }
}
