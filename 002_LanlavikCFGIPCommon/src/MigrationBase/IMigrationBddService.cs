using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Définition du service de migration de la base SQL
    /// </summary>
    public interface IMigrationBddService
    {
        /// <summary>
        /// Méthode DonneVersionSchemas
        /// </summary>
        /// <param name="dataBaseName">Name base de données</param>
        /// <returns>Schéma version</returns>
        /// <exception cref="Exception">Base pas ok</exception>
        Dictionary<string, Version> DonneVersionSchemas(string dataBaseName);

        /// <summary>
        /// Méthode DonneVersionAttendueOutils
        /// </summary>
        /// <returns>Version</returns>
        Version DonneVersionAttendueOutils();

        /// <summary>
        /// Méthode SetErreurMigration
        /// </summary>
        /// <param name="nomSchema">Nom schema</param>
        /// <param name="erreurMigration">Bool erreur Migration</param>
        void SetErreurMigration(string nomSchema, bool erreurMigration);

        /// <summary>
        /// Reset de l'erreur de migration
        /// </summary>
        void ResetSetErreurMigration();

        /// <summary>
        /// Méthode ChangeRCSIMode
        /// </summary>
        /// <param name="modeRCSI">Mode RCSI à appliquer</param>
        /// <param name="nomBaseLogique">Nom de la base logique</param>
        void ChangeRCSIMode(string modeRCSI, string nomBaseLogique);

        /// <summary>
        /// Méthode ChangeLockEscalationMode
        /// </summary>
        /// <param name="modeLockEscalation">Mode LockEscalation à appliquer</param>
        /// <param name="nomBaseLogique">Nom de la base logique</param>
        void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique);

        /// <summary>
        /// Méthode EstContexteComptaGIGC
        /// </summary>
        /// <returns>True si on est sur la compta GIGC</returns>
        bool EstContexteComptaGIGC();
    }
}
