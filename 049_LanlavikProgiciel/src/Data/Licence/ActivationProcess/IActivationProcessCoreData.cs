using System;
using System.IO;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Données et moyens de l'activation d'une licence sur le poste.
    /// </summary>
    public interface IActivationProcessCoreData
    {
        /// <summary>
        /// Licence installée à activer.
        /// </summary>
        InstalledLicence InstalledLicence { get; set; }

        /// <summary>
        /// Besoin d'activation établi pour la licence.
        /// </summary>
        ActivationRequired ActivationRequired { get; set; }

        /// <summary>
        /// Version de l'application.
        /// </summary>
        Version ApplicationVersion { get; }

        /// <summary>
        /// Plus petite version de l'application qui puisse être activée.
        /// </summary>
        Version MinAuthorizedVersion { get; }

        /// <summary>
        /// Date du serveur.
        /// </summary>
        DateTime SystemDate { get; }

        /// <summary>
        /// Identifiant de la machine.
        /// </summary>
        Guid MachineId { get; }

        /// <summary>
        /// Vrai si le poste joint internet.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Délai (en jours) d'avertissement avant la date limite d'activation.
        /// </summary>
        int WarningDelayBeforeActivation { get; }

        /// <summary>
        /// Demande au serveur de licences s'il reste des machines à activer pour la licence.
        /// </summary>
        bool CheckRemainingActivableMachine(string idLicence, byte[] machineHash, out bool activationOnNewMachine, out bool willUseTolerance, out int numberOfPreviousActivations, out BusinessResult br);

        /// <summary>
        /// Demande au serveur de licences la clé d'activation de la clé d'installation, et la licence activée.
        /// </summary>
        byte[] GetActivationKey(byte[] installKey, out Stream licenceStream, out BusinessResult br);

        /// <summary>
        /// Demande à l'utilisateur la clé d'activation de la clé d'installation.
        /// </summary>
        bool GetVisualActivationKey(byte[] installKey, out byte[] activationKey);

        /// <summary>
        /// Installe la licence activée.
        /// </summary>
        BusinessResult InstallLicence(Stream licenceStream);

        /// <summary>
        /// Enregistre l'état de la licence.
        /// </summary>
        void SaveLicence(InstalledLicence installedLicence);
    }
}
