/*
 * Data contract that carries an account's messaging parameters through IMessagingService. All 16
 * properties are DataMember members with no explicit name, so each one is serialized under its
 * property name. Renaming a property therefore changes the contract that both ends of the service
 * must agree on. MessagingParameterStorageAdapter fills and reads every member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Forme enregistrée des paramètres d'un compte de messagerie, échangée avec le service de messagerie :
    /// les mots de passe y sont des chaînes.
    /// </summary>
    [DataContract]
    public class MessagingParametersStorage
    {
        /// <summary>
        /// Technical key that the service operations take alongside the domain id.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public AccountType AccountType { get; set; }

        [DataMember]
        public string MessagingClient { get; set; }

        [DataMember]
        public Guid MessagingProvider { get; set; }

        [DataMember]
        public string AccountName { get; set; }

        [DataMember]
        public string AccountAddress { get; set; }

        /// <summary>
        /// Plain-text form of the account password, produced by the adapter from the SecureString
        /// and turned back into one on reading.
        /// </summary>
        [DataMember]
        public string AccountPassword { get; set; }

        [DataMember]
        public string SmtpServerAddress { get; set; }

        [DataMember]
        public int ServerPort { get; set; }

        [DataMember]
        public SecurityType SecurityType { get; set; }

        [DataMember]
        public bool AuthenticationRequired { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string UserPassword { get; set; }

        [DataMember]
        public bool DisplayMessagingWindows { get; set; }

        [DataMember]
        public string ApplicationId { get; set; }

        /// <summary>
        /// A null list and an empty list travel as different values, and the adapter keeps that
        /// difference.
        /// </summary>
        [DataMember]
        public List<string> Scopes { get; set; }
    }
}
