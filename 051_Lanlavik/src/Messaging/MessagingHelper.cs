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
