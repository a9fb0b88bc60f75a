using System;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Contrat du Pilote de l'envoi des préférences vers la plateforme
    /// </summary>
    public interface IPiloteEnvoiPreferencesUtilisateur
    {
        /// <summary>
        /// Envoyer les preferences utilisateur.
        /// </summary>
        BusinessResult EnvoyerPreferencesUtilisateur(Int32 domaineId);
    }
}
