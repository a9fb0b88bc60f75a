using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Compte rendu d'un traitement EDI
    /// </summary>
    [DataContract]
    public class SolriTixteRenduEDIV2
    {
        /// <summary>
        /// Date du compte rendu
        /// </summary>
        [DataMember]
        public DateTime? DateCompteRendu { get; set; }

        /// <summary>
        /// Texte du compte rendu
        /// </summary>
        [DataMember]
        public string Texte { get; set; }
    }
}
