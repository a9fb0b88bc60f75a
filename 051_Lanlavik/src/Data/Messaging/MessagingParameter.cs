using System;
using System.Collections.Generic;
using System.Security;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Paramètres d'un compte de messagerie : type de compte, client ou serveur d'envoi, identifiants
    /// et sécurité de la connexion.
    /// </summary>
    public class MessagingParameter
    {
        /// <summary>
        /// Identifiant technique ; Guid vide pour un paramètre pas encore enregistré.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        public AccountType AccountType { get; set; }

        /// <summary>
        /// Nom du client de messagerie du poste (comptes MAPI).
        /// </summary>
        public string MessagingClient { get; set; }

        /// <summary>
        /// Fournisseur de messagerie choisi (Guid vide pour un serveur saisi).
        /// </summary>
        public Guid MessagingProvider { get; set; }

        public string AccountName { get; set; }

        public string AccountAddress { get; set; }

        public SecureString AccountPassword { get; set; }

        public string SmtpServerAddress { get; set; }

        public int ServerPort { get; set; }

        public SecurityType SecurityType { get; set; }

        public bool AuthenticationRequired { get; set; }

        public string UserName { get; set; }

        public SecureString UserPassword { get; set; }

        /// <summary>
        /// Vrai pour ouvrir la fenêtre du client de messagerie avant l'envoi.
        /// </summary>
        public bool DisplayMessagingWindows { get; set; }

        /// <summary>
        /// Identifiant de l'application inscrite auprès du fournisseur (comptes en ligne).
        /// </summary>
        public string ApplicationId { get; set; }

        /// <summary>
        /// Autorisations demandées au fournisseur (comptes en ligne).
        /// </summary>
        public List<string> Scopes { get; set; }
    }
}
