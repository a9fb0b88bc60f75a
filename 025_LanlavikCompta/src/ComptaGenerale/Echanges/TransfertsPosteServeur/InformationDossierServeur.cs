using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Dossier présent sur un serveur de transfert, avec son détenteur et ses demandes de travaux.
    /// </summary>
    [DataContract]
    public class InformationDossierServeur : InformationDossierBase
    {
        [DataMember]
        public string NomServeur { get; set; }

        [DataMember]
        public string NomPoste { get; set; }

        [DataMember]
        public string Site { get; set; }

        /// <summary>
        /// Collaborateur qui détient l'original du dossier.
        /// </summary>
        [DataMember]
        public string CollaborateurDetenteur { get; set; }

        [DataMember]
        public InformationDemandesTravaux DemandesTravaux { get; set; }
    }
}
