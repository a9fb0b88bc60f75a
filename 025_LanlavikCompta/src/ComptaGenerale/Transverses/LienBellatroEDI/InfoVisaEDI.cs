using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    /// <summary>
    /// Informations du visa pour un document EDI
    /// </summary>
    [DataContract]
    public class InfoVisaEDI
    {
        /// <summary>
        /// Code du document EDI
        /// </summary>
        [DataMember]
        public string CodeDocument { get; set; }
        /// <summary>
        /// Nom du destinataire du document envoyé en EDI
        /// </summary>
        [DataMember]
        public string NomDestinataire { get; set; }
        /// <summary>
        /// Etat de la demande du visa
        /// </summary>
        [DataMember]
        public TypeEtatVisaEDI EtatDemandeVisa { get; set; }
        /// <summary>
        /// Date du visa du destinataire
        /// </summary>
        [DataMember]
        public DateTime? DateVisa { get; set; }
    }
}
