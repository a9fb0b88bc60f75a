using System;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Contrat du pilote de l'importation des préférences utilisateur
    /// </summary>
    public interface IPiloteReceptionPreferencesUtilisateur
    {
        /// <summary>
        /// Recevoir les preferences utilisateur.
        /// </summary>
        /// <returns></returns>
        BusinessResult ImporterPreferencesUtilisateur(Int32 domaineId);
    }
}
