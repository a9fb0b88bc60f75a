using System.Runtime.Serialization;


namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Naviguateur
    /// </summary>
    [DataContract]
    public class ParametrageInternet
    {
        #region ProtocoleInternetId

        /// <summary>
        /// Indique le protocole Internet choisi par l'utilisateur 
        /// </summary>
        [DataMember(Name = "A")]
        public ProtocoleInternet ProtocoleInternetId { get; set; }

        #endregion ProtocoleInternetId

        #region MAPIAutomatique

        /// <summary>
        /// Indique si la configutation du protocole MAPI est automatique
        /// </summary>
        [DataMember(Name = "C")]
        public bool MAPIAutomatique
        {
            // Read-write auto-property carried in the contract as member "C"; the letter is the
            // wire name, so renaming the property does not change the contract but changing the
            // letter does.
            get;
            set;
        }
        #endregion

        #region MAPIProfilDefaut

        /// <summary>
        /// Indique si la configutation du protocole MAPI correspond au profil utilisé par défaut
        /// </summary>
        [DataMember(Name = "D")]
        public bool MAPIProfilDefaut
        {
            // Serialized as member "D"; bool defaults to false when the member is absent from the
            // incoming message.
            get;
            set;
        }
        #endregion

        #region SMTPLAN

        /// <summary>
        /// Indique si l'authentification pour le protocole SMTP est LAN
        /// </summary>
        [DataMember(Name = "E")]
        public bool SMTPLAN
        {
            // Carried as member "E"; members are keyed by their short letter names, so two members
            // must never share a letter.
            get;
            set;
        }
        #endregion

        #region SMTPServiceConnexion

        /// <summary>
        /// Service utilisé pour la connexion au serveur SMTP
        /// </summary>
        [DataMember(Name = "F")]
        public string SMTPServiceConnexion
        {
            // Member "F"; a string, so it arrives null when the sender omits it.
            get;
            set;
        }
        #endregion

        #region SMTPServeur

        /// <summary>
        /// Nom du serveur SMTP
        /// </summary>
        [DataMember(Name = "G")]
        public string SMTPServeur
        {
            // Member "G"; no validation is applied here, so an empty or null server name passes
            // through unchanged.
            get;
            set;
        }
        #endregion

        #region SMTPNomExpediteur
        /// <summary>
        /// Nom de l'expediteur pour SMTP
        /// </summary>
        [DataMember(Name = "H")]
        public string SMTPNomExpediteur { get; set; }
        #endregion SMTPNomExpediteur

        #region SMTPEmailExpediteur
        /// <summary>
        /// Email de l'expediteur pour SMTP
        /// </summary>
        [DataMember(Name = "I")]
        public string SMTPEmailExpediteur { get; set; }

        #endregion SMTPEmailExpediteur

        #region SMTPCompte
        /// <summary>
        /// Nom d'utilisateur pour l'authentification au serveur SMTP
        /// </summary>
        [DataMember(Name = "J")]
        public string SMTPCompte
        {
            // Member "J"; an empty or null account passes through as is.
            get;
            set;
        }
        #endregion

        #region SMTPMotDePasse
        /// <summary>
        /// Mot de passe pour l'authentification au serveur SMTP
        /// </summary>
        [DataMember(Name = "K")]
        public string SMTPMotDePasse
        {
            // Member "K"; the password travels in clear text inside this contract wherever it is
            // serialized.
            get;
            set;
        }
        #endregion

        #region SMTPPort

        /// <summary>
        /// Port du serveur SMTP
        /// </summary>
        [DataMember(Name = "L")]
        public int? SMTPPort
        {
            // Member "L"; nullable, so null means no port was given, as opposed to 0.
            get;
            set;
        }
        #endregion

        #region EmailExpediteurSociete
        /// <summary>
        /// Email de la société associée aux mails
        /// </summary>
        [DataMember(Name = "M")]
        public string EmailExpediteurSociete { get; set; }
        #endregion

        #region ExpediteurEmailSMTP
        /// <summary>
        /// Indique l'email expediteur a utiliser pour le protocole SMTP
        /// </summary>
        [DataMember(Name = "N")]
        public ExpediteurEmailSMTP ExpediteurEmailSMTPId { get; set; }
        #endregion ExpediteurEmailSMTP
    }
}
