using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Traitement EDI d'une déclaration
    /// </summary>
    [DataContract]
    public class BellatroTraitementEDIV2
    {
        /// <summary>
        /// Millésime
        /// </summary>
        [DataMember]
        public int? Millesime { get; set; }

        /// <summary>
        /// Numéro d'interchange
        /// </summary>
        [DataMember]
        public string NumInterchange { get; set; }

        /// <summary>
        /// Date du traitement
        /// </summary>
        [DataMember]
        public DateTime? DateTraitement { get; set; }

        /// <summary>
        /// État du traitement
        /// </summary>
        [DataMember]
        public BellatroTypeEtatEDIV2? Etat { get; set; }

        /// <summary>
        /// Compte rendu
        /// </summary>
        [DataMember]
        public SolriTixteRenduEDIV2 CompteRenduEDI { get; set; }
    }
}
