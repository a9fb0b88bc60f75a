using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence.CheckVolumes;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Entrées de l'utilisateur que demande la vérification de licence : conditions d'utilisation,
    /// clé d'activation, confirmations et messages d'échec.
    /// </summary>
    public interface ILicenceInputProvider
    {
        /// <summary>
        /// Vrai quand un utilisateur peut répondre (session interactive).
        /// </summary>
        bool IsInteractiveSession();

        /// <summary>
        /// Demande l'acceptation des conditions d'utilisation de la licence donnée par son numéro.
        /// </summary>
        bool AcceptTermsOfUse(string licenceId);

        /// <summary>
        /// Montre la clé d'installation et demande la clé d'activation correspondante ; faux si l'utilisateur renonce.
        /// </summary>
        bool Activation(byte[] installKey, out byte[] activationKey);

        /// <summary>
        /// Demande une confirmation.
        /// </summary>
        bool AskConfirmation(string message, string caption);

        /// <summary>
        /// Signale un échec de la vérification.
        /// </summary>
        void Failure(string message, string caption);

        /// <summary>
        /// Signale un échec de la vérification dû aux volumes épuisés.
        /// </summary>
        void Failure(string message, string caption, UsedVolumeCollection exhaustedUsedVolumes);

        /// <summary>
        /// Vrai si l'utilisateur peut traiter les avertissements de la licence.
        /// </summary>
        bool UserCanHandleLicenceWarningsInternal(User user, InstalledLicence licence);
    }
}
