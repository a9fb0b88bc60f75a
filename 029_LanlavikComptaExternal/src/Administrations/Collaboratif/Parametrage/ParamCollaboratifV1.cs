using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.Parametrage
{
    /// <summary>
    /// Paramétrage collaboratif échangé par le service externe
    /// </summary>
    [DataContract]
    public class ParamCollaboratifV1
    {
        /// <summary>
        /// Identifiant du logo
        /// </summary>
        [DataMember]
        public Guid LogoId { get; set; }

        /// <summary>
        /// Message d'authentification
        /// </summary>
        [DataMember]
        public string MessageAuthentification { get; set; }

        /// <summary>
        /// Message d'accueil
        /// </summary>
        [DataMember]
        public string MessageAccueil { get; set; }

        /// <summary>
        /// Indique si la base est dédiée
        /// </summary>
        [DataMember]
        public bool EstBaseDediee { get; set; }

        /// <summary>
        /// Mode de proposition d'un échange à la fermeture du dossier
        /// </summary>
        [DataMember]
        public ModePropositionEchangeV1 ModePropositionFermetureDossier { get; set; }

        /// <summary>
        /// Mode de proposition d'un échange à l'ouverture du dossier
        /// </summary>
        [DataMember]
        public ModePropositionEchangeV1 ModePropositionOuvertureDossier { get; set; }

        /// <summary>
        /// Adresse du site collaboratif
        /// </summary>
        [DataMember]
        public string Url { get; set; }

        /// <summary>
        /// Adresse de l'interface Windows
        /// </summary>
        [DataMember]
        public string UrlInterfaceWindows { get; set; }

        /// <summary>
        /// Adresse de téléchargement de l'installation du poste FAH
        /// </summary>
        [DataMember]
        public string UrlTelechargementSetupTortaliaFAH { get; set; }

        /// <summary>
        /// Indique si la date de validation des tableaux de bord est gérée
        /// </summary>
        [DataMember]
        public bool EstGestionDateValidationTableauBord { get; set; }

        /// <summary>
        /// Indique si l'authentification unique est active
        /// </summary>
        [DataMember]
        public bool EstSSOActive { get; set; }
    }
}
