using System;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Microsoft.Win32;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Informations sur la messagerie du poste.
    /// </summary>
    public static class MessagingHelper
    {
        private const string MailClientsKey = @"Software\Clients\Mail";

        /// <summary>
        /// Nom du client de messagerie par défaut du poste (celui de l'utilisateur, sinon celui de la machine),
        /// vide s'il n'y en a pas.
        /// </summary>
        public static string DefaultMessagingClient
        {
            get
            {
                return ReadDefaultClient(Registry.CurrentUser) ?? ReadDefaultClient(Registry.LocalMachine) ?? string.Empty;
            }
        }

        /// <summary>
        /// Droit d'édition des messages en HTML avec ce paramétrage : refusé (masqué) pour un client MAPI autre
        /// que Microsoft Outlook, qui n'envoie que du texte ; accordé sinon.
        /// </summary>
        public static RightType GetHtmlEditRight(MessagingParameter messagingParameter)
        {
            if (messagingParameter == null)
            {
                throw new ArgumentNullException(nameof(messagingParameter));
            }
            if (messagingParameter.AccountType == AccountType.MAPI)
            {
                string client = string.IsNullOrEmpty(messagingParameter.MessagingClient) ? DefaultMessagingClient : messagingParameter.MessagingClient;
                return string.Equals(client, MessageManager.MicrosoftOutlook, StringComparison.OrdinalIgnoreCase) ? RightType.Update : RightType.Hidden;
            }
            return RightType.Update;
        }

        /// <summary>
        /// Paramètre de messagerie de l'identifiant donné, lu pour le domaine courant ; null quand il n'existe pas.
        /// </summary>
        public static BusinessResult GetMessagingParameterByMessagingParameterId(Guid messagingParameterId, out MessagingParameter messagingParameter)
        {
            messagingParameter = null;
            BusinessResult<MessagingParametersStorage> result = ServiceProviderHelper<IMessagingService>.Instance
                .GetMessagingParameters(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId, messagingParameterId);
            if (result.IsSuccess && result.Value != null)
            {
                messagingParameter = MessagingParameterStorageAdapter.MessagingParemeterStorageToMessagingParameter(result.Value);
            }
            return result;
        }

        private static string ReadDefaultClient(RegistryKey root)
        {
            try
            {
                using (RegistryKey key = root.OpenSubKey(MailClientsKey))
                {
                    string value = key?.GetValue(null) as string;
                    return string.IsNullOrEmpty(value) ? null : value;
                }
            }
            catch (System.Security.SecurityException)
            {
                return null;
            }
        }
    }
}
