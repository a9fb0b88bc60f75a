using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Informations de visa d'un document EDI modifiées par le back-office
    /// </summary>
    [DataContract]
    public class BellatroInfoVisaV1
    {
        /// <summary>
        /// Code du document
        /// </summary>
        [DataMember]
        public string CodeDocument { get; set; }

        /// <summary>
        /// Nom du destinataire de l'EDI
        /// </summary>
        [DataMember]
        public string NomDestinataire { get; set; }

        /// <summary>
        /// État de la demande de visa
        /// </summary>
        [DataMember]
        public BellatroTypeEtatVisaEDIV1 EtatDemandeVisa { get; set; }
    }
}
