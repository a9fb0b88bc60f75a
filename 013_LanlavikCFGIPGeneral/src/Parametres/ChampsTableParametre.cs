namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des champs de la table Parametre.
    /// </summary>
    internal static class ChampsTableParametre
    {
        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ DroitsPourGI.
        /// </summary>
        public const string DroitsPourGI = "DroitsPourGI";

        /// <summary>
        /// Nom du champ DroitsPourCompta.
        /// </summary>
        public const string DroitsPourCompta = "DroitsPourCompta";

        /// <summary>
        /// Nom du champ DroitsPourPaye.
        /// </summary>
        public const string DroitsPourPaye = "DroitsPourPaye";

        /// <summary>
        /// Nom du champ DroitsPourGC.
        /// </summary>
        public const string DroitsPourGC = "DroitsPourGC";

        /// <summary>
        /// Nom du champ CheminExeGED.
        /// </summary>
        public const string CheminExeGED = "CheminExeGED";

        /// <summary>
        /// Nom du champ NomBaseGED.
        /// </summary>
        public const string NomBaseGED = "NomBaseGED";

        /// <summary>
        /// Nom du champ AutoriseMajGED.
        /// </summary>
        public const string AutoriseMajGED = "AutoriseMajGED";

        /// <summary>
        /// Nom du champ InclureUtilisateursExternesGED.
        /// </summary>
        public const string InclureUtilisateursExternesGED = "InclureUtilisateursExternesGED";

        /// <summary>
        /// Nom du champ ProtocoleInternetId.
        /// </summary>
        public const string ProtocoleInternetId = "ProtocoleInternetId";

        /// <summary>
        /// Nom du champ MAPIAutomatique.
        /// </summary>
        public const string MAPIAutomatique = "MAPIAutomatique";

        /// <summary>
        /// Nom du champ MAPIProfilDefaut.
        /// </summary>
        public const string MAPIProfilDefaut = "MAPIProfilDefaut";

        /// <summary>
        /// Nom du champ SMTPLAN.
        /// </summary>
        public const string SMTPLAN = "SMTPLAN";

        /// <summary>
        /// Nom du champ SMTPServiceConnexion.
        /// </summary>
        public const string SMTPServiceConnexion = "SMTPServiceConnexion";

        /// <summary>
        /// Nom du champ SMTPServeur.
        /// </summary>
        public const string SMTPServeur = "SMTPServeur";

        /// <summary>
        /// Nom du champ SMTPNomExpediteur.
        /// </summary>
        public const string SMTPNomExpediteur = "SMTPNomExpediteur";

        /// <summary>
        /// Nom du champ SMTPEmailExpediteur.
        /// </summary>
        public const string SMTPEmailExpediteur = "SMTPEmailExpediteur";

        /// <summary>
        /// Nom du champ SMTPCompte.
        /// </summary>
        public const string SMTPCompte = "SMTPCompte";

        /// <summary>
        /// Nom du champ SMTPMotDePasse.
        /// </summary>
        public const string SMTPMotDePasse = "SMTPMotDePasse";

        /// <summary>
        /// Nom du champ SMTPPort.
        /// </summary>
        public const string SMTPPort = "SMTPPort";

        /// <summary>
        /// Nom du champ EmailExpediteurSociete.
        /// </summary>
        public const string EmailExpediteurSociete = "EmailExpediteurSociete";

        /// <summary>
        /// Nom du champ ExpediteurEmailSMTPId.
        /// </summary>
        public const string ExpediteurEmailSMTPId = "ExpediteurEmailSMTPId";
    }
}
