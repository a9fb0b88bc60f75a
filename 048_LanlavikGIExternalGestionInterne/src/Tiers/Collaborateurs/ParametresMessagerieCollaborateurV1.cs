using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Représente les données d'un paramètre messagerie collaborateur
    /// </summary>
    [DataContract]
    public class ParametresMessagerieCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit  le flag "UtilisationMessagerie"
        /// </summary>
        [DataMember(Name = "PMA")]
        public bool UtilisationMessagerie { get; set; }

        /// <summary>
        /// Obtient ou définit  l'identifiant du protocole utilisé
        /// </summary>
        [DataMember(Name = "PMB")]
        public int ProtocoleId { get; set; }

        /// <summary>
        /// Obtient ou définit le serveur POP3
        /// </summary>
        [DataMember(Name = "PMC")]
        public string ServeurMessagerie { get; set; }

        /// <summary>
        /// Obtient ou définit le port
        /// </summary>
        [DataMember(Name = "PMD")]
        public int? Port { get; set; }

        /// <summary>
        /// Obtient ou définit  l'utilisateur
        /// </summary>
        [DataMember(Name = "PME")]
        public string Utilisateur { get; set; }

        /// <summary>
        /// Obtient ou définit  le mot de pass
        /// </summary>
        [DataMember(Name = "PMF")]
        public string MotPasse { get; set; }

        /// <summary>
        /// Obtient ou définit  le flag "EstTousEmailARecuperer"
        /// </summary>
        [DataMember(Name = "PMG")]
        public bool EstTousEmailsARecuperer { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "LaisserOriginal"
        /// </summary>
        [DataMember(Name = "PMH")]
        public bool LaisserOriginal { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "SSLActif"
        /// </summary>
        [DataMember(Name = "PMI")]
        public bool SSLActif { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "TransfertAutoVersGRC"
        /// </summary>
        [DataMember(Name = "PML")]
        public bool TransfertAutoVersGRC { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "CreationActionAutorise"
        /// </summary>
        [DataMember(Name = "PMM")]
        public bool CreationActionAutorise { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "NotificationReceptionEmail"
        /// </summary>
        [DataMember(Name = "PMCA")]
        public bool NotificationReceptionEmail { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "UniquementMailsRecents".
        /// </summary>
        [DataMember(Name = "PMCB")]
        public bool UniquementMailsRecents { get; set; }
    }
}
