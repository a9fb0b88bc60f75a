using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Compte rendu d'un traitement EDI
    /// </summary>
    [DataContract]
    public class SolriTixteRenduEDIV1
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
