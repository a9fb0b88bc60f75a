using System;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.CheckVolumes;
using Lanlavik.Windows;
using Lanlavik.Windows.InputBox;

namespace Lanlavik.Progiciel.Windows.Startup.Providers
{
    /// <summary>
    /// Fournisseur des entrées de la vérification de licence en mode visuel : l'utilisateur accepte les
    /// conditions d'utilisation, saisit la clé d'activation, confirme et lit les échecs dans des boîtes de dialogue.
    /// </summary>
    public class UILicenceInputProvider : ILicenceInputProvider
    {
        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static readonly ObjectDescription<UILicenceInputProvider> Description = new ObjectDescription<UILicenceInputProvider>(ObjectScope.Local);

        /// <summary>
        /// Vrai quand le processus tourne dans une session où l'utilisateur peut répondre.
        /// </summary>
        public bool IsInteractiveSession()
        {
            return Environment.UserInteractive;
        }

        /// <summary>
        /// Demande l'acceptation des conditions d'utilisation de la licence.
        /// </summary>
        public bool AcceptTermsOfUse(string licenceId)
        {
            return DialogBox.Confirm("Acceptez-vous les conditions d'utilisation de la licence " + licenceId + " ?") == MessageBoxResult.OK;
        }

        /// <summary>
        /// Montre la clé d'installation et demande la clé d'activation (en base 64) ; faux si l'utilisateur
        /// renonce ou si la saisie n'est pas une clé.
        /// </summary>
        public bool Activation(byte[] installKey, out byte[] activationKey)
        {
            activationKey = null;
            string saisie = new InputBoxService().ShowInputBox("Activation de la licence", "Clé d'installation : " + Convert.ToBase64String(installKey) + "\nSaisissez la clé d'activation correspondante.", null, MessageBoxResult.OK, 0);
            if (string.IsNullOrWhiteSpace(saisie))
            {
                return false;
            }

            try
            {
                activationKey = Convert.FromBase64String(saisie.Trim());
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Demande une confirmation.
        /// </summary>
        public bool AskConfirmation(string message, string caption)
        {
            return DialogBox.Confirm(caption + "\n\n" + message) == MessageBoxResult.OK;
        }

        /// <summary>
        /// Signale un échec de la vérification.
        /// </summary>
        public void Failure(string message, string caption)
        {
            DialogBox.Error(caption + "\n\n" + message);
        }

        /// <summary>
        /// Signale un échec dû aux volumes épuisés ; le message les décrit.
        /// </summary>
        public void Failure(string message, string caption, UsedVolumeCollection exhaustedUsedVolumes)
        {
            Failure(message, caption);
        }

        /// <summary>
        /// Seul un administrateur du domaine traite les avertissements de la licence.
        /// </summary>
        public bool UserCanHandleLicenceWarningsInternal(User user, InstalledLicence licence)
        {
            return user != null && user.IsRoot;
        }
    }
}
