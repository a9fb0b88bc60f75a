using Lanlavik.Data.Messaging;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Paramètre de l'assistant de configuration de la messagerie : le paramétrage à modifier (null : un nouveau)
    /// et le type de compte imposé à l'assistant (null : au choix de l'utilisateur).
    /// </summary>
    public class MessagingConfigurationWizardParameter
    {
        /// <summary>
        /// Paramétrage de messagerie à modifier ; null pour en ajouter un.
        /// </summary>
        public MessagingParameter MessagingParameter { get; set; }

        /// <summary>
        /// Type de compte imposé à l'assistant ; null pour laisser le choix.
        /// </summary>
        public AccountType? WizardAccountTypeContext { get; set; }
    }
}
