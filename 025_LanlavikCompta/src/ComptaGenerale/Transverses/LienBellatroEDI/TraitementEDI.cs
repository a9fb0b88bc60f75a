using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    /// <summary>
    /// Classe qui contient les informations relatives aux différents traitement EDI
    /// </summary>
    [DataContract]
    public class TraitementEDI
    {
        /// <summary>
        /// Date de traitement de la déclaration
        /// </summary>
        [DataMember]
        public DateTime? DateTraitement { get; set; }

        /// <summary>
        /// Numéro d'interchange de la déclaration
        /// </summary>
        [DataMember]
        public string NumInterchange { get; set; }

        /// <summary>
        /// Millesime de la déclaration
        /// </summary>
        [DataMember]
        public Int32? Millesime { get; set; }

        /// <summary>
        /// Etat du traitement EDI de la déclaration
        /// </summary>
        [DataMember]
        public TypeEtatEDI? Etat { get; set; }

        /// <summary>
        /// Compte Rendu associé à l'envoi EDI
        /// </summary>
        [DataMember]
        public CompteRenduEDI CompteRenduEDI { get; set; }
    }
}
