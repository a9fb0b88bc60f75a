using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>
    /// Collaborative portal settings shown on screen. Opening and closing of files each use
    /// ModePropositionEchange but are set independently of each other. UrlUI and
    /// UrlInterfaceWindows are two separate addresses. EstSSOActive and SecretSSO are separate
    /// values, and nothing in this class ties one to the other. LogoId is never null, being a Guid.
    /// </summary>
    public class ParametrageBellatroCollaboratifUI
    {
        #region propriétés publiques

        /// <summary>
        /// Identifiant du logo que doit afficher l'utilisateur dans sa page d'authentification
        /// </summary>
        public Guid LogoId { get; set; }

        /// <summary>
        /// Message de la page d'authentification
        /// </summary>
        public string MessageAuthentificationUI { get; set; }

        /// <summary>
        /// Message de la page d'acceuil
        /// </summary>
        public string MessageAcceuilUI { get; set; }

        /// <summary>
        /// Indique si le service est installé sur une base dédiée uniquement à I.saCollaboratif
        /// </summary>
        public bool EstBaseDedieeUI { get; set; }

        /// <summary>
        /// Url de connexion dite "externe"
        /// </summary>
        public string UrlUI { get; set; }

        /// <summary>
        /// Méthode par défaut pour l'échange douvert de dossiers
        /// </summary>
        public ModePropositionEchange ModePropositionOuvertureDossierUI { get; set; }

        /// <summary>
        /// Méthode d'envoi du dossier lors d'une fermeture a distance.
        /// L'envoi peut se faire en mode : Fournir systématiquement le compte .
        /// </summary>
        public ModePropositionEchange ModePropositionFermetureDossierUI { get; set; }

        /// <summary>
        /// Url de l'interface Windows
        /// </summary>
        public string UrlInterfaceWindows { get; set; }

        /// <summary>
        /// Secret utilisé pour l'authentification unique
        /// </summary>
        public string SecretSSO { get; set; }

        /// <summary>
        /// Indique si l'authentification unique est activée
        /// </summary>
        public bool EstSSOActive { get; set; }

        /// <summary>
        /// Mode de gestion de les validations des dates dans les tableaux de bord
        /// </summary>
        public bool EstGestionDateValidationTableauBord { get; set; }
        #endregion
    }
}
