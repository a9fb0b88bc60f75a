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

        /// <summary>
        /// Exécute la migration d'un schéma
        /// </summary>
        /// <param name="schemaMigrationBdd">Schéma à migrer</param>
        /// <returns>Résultat de la migration</returns>
        Lanlavik.Data.BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd);

        /// <summary>
        /// Exécute les pré ou post traitements de la migration des applications données
        /// </summary>
        /// <param name="typeTraitements">Pré ou post traitements</param>
        /// <param name="radicauxApplications">Radicaux des applications</param>
        /// <param name="idRapportTraitement">Identifiant du rapport de traitement</param>
        void ExecutePrePostTraitements(PrePostTraitements typeTraitements, IEnumerable<string> radicauxApplications, Guid idRapportTraitement);

        /// <summary>
        /// Vérifie la compatibilité des schémas à migrer
        /// </summary>
        /// <param name="listeSchemaMigrationBdd">Schémas à migrer</param>
        /// <returns>Vrai si les schémas sont compatibles</returns>
        Lanlavik.Data.BusinessResult<bool> VerifieCompatibilite(List<SchemaMigrationBdd> listeSchemaMigrationBdd);

        /// <summary>
        /// Donne l'état du traitement de migration
        /// </summary>
        /// <param name="idTraitement">Identifiant du traitement</param>
        /// <returns>Etat du traitement</returns>
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> DonneEtatMigration(Guid idTraitement);

        /// <summary>
        /// Indique, sans verrou, si la migration du schéma est en erreur
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <returns>Vrai si la migration est en erreur</returns>
        Lanlavik.Data.BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema);

        /// <summary>
        /// Donne la version actuelle du schéma dans la base logique
        /// </summary>
        /// <param name="nomBaseLogiqueSql">Nom de la base logique</param>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <returns>Version du schéma</returns>
        Lanlavik.Data.BusinessResult<Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema);

        /// <summary>
        /// Donne, sans verrou, la version actuelle du schéma
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <returns>Version du schéma</returns>
        Lanlavik.Data.BusinessResult<Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema);

        /// <summary>
        /// Prépare la migration de la base logique
        /// </summary>
        /// <param name="nomBaseLogique">Nom de la base logique</param>
        /// <returns>Résultat de la préparation</returns>
        Lanlavik.Data.BusinessResult PrepareMigration(string nomBaseLogique);

        /// <summary>
        /// Renseigne le libellé des bases à migrer
        /// </summary>
        /// <param name="listeBases">Bases à migrer</param>
        /// <returns>Les bases avec leur libellé</returns>
        Lanlavik.Data.BusinessResult<List<BaseMigration>> AlimenteLibelleBases(List<BaseMigration> listeBases);

        /// <summary>
        /// Contrôle les contraintes non approuvées de la base
        /// </summary>
        /// <returns>Résultat du contrôle</returns>
        Lanlavik.Data.BusinessResult CheckConstraintsNotTrusted();
    }
}
