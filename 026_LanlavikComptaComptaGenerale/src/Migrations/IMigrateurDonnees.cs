using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Permet de migrer spécifiquement les données d'un patch en lien avec le runtime de la Compta
    /// </summary>
    public interface IMigrateurDonnees
    {
        /// <summary>
        /// La version majeure de l'application pour laquelle a été implémenté le migrateur.
        /// Dans le cas de la Compta, cette version correspond au numéro de patch minimal avec lequel sont 
        /// introduits les modifications de structures de la BDD
        /// </summary>
        Version VersionMajeureCible { get; }

        /// <summary>
        /// Permet de migrer les données hors dossier
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine du dossier</param>
        /// <param name="versionDonneesActuelle">Représente la version des données en cours d'utilisation avant le migrateur</param>
        /// <returns>Le résultat de la migration et la version des données en cours d'utilisation</returns>
        BusinessResult<Version> ExecuterMigrationDonneesHorsDossier(int domaineId, Version versionDonneesActuelle);

        /// <summary>
        /// Permet de migrer les données par dossier
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine du dossier</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="versionsDossier">Contient les informations liées aux versions des données du dossier
        /// spécifié en paramètres
        /// </param>
        /// <returns>Le résultat de la migration et les nouvelles versions des données du dossier en cours</returns>
        BusinessResult<VersionsDossier> ExecuterMigrationDonneesDossier(int domaineId, Guid dossierId, VersionsDossier versionsDossier);
    }
}
