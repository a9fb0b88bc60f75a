namespace Lanlavik.CFGIP.Common.MigrationBase
{    
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Treatment;

    /// <summary>
    /// Interface de la class ExecuteMigration
    /// </summary>
    public interface IExecuteMigration
    {
        /// <summary>
        /// Exécute toutes les migrations connues
        /// </summary>
        /// <param name="schemaMigrationBdd">Migration à exécuter</param>
        /// <returns>Résultat contenant les informations communes entre les migrations (nom de la migration, schema, ...) et un tableau contenant le résultat pour chaque migration</returns>
        BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd);
        
        /// <summary>
        /// Exécute toutes les migrations connues
        /// </summary>
        /// <param name="schemaMigrationBdd">Migration à exécuter</param>
        /// <param name="idRapportTraitement">Identifiant du rapport de traitement</param>
        void ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd, Guid idRapportTraitement);
        
        /// <summary>
        /// Exécute les traitements pre/post migration
        /// </summary>
        /// <param name="typeTraitements">Pre ou post traitement</param>
        /// <param name="radicauxApplications">Radicaux des applications à exécuter</param>
        /// <param name="idRapportTraitement">Identifiant du rapport de traitement</param>
        void ExecutePrePostTraitements(PrePostTraitements typeTraitements, IEnumerable<string> radicauxApplications, Guid idRapportTraitement);
        
        /// <summary>
        /// Retourne l'état de la migration lors de la relance de l'utilitaire de migration dans un contexte ASP
        /// </summary>
        /// <param name="idTraitement">Identifiant de l'instance du traitement</param>
        /// <returns>BR contenant l'état de la migration en cours dans la propriété Value</returns>
        BusinessResult<TreatmentState> DonneEtatMigration(Guid idTraitement);

        /// <summary>
        /// Retrourner le statut de la migration d'un schéma
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <returns>Vrai s'il y a une erreur de migration pour le schéma donné</returns>
        BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema);

        /// <summary>
        /// charger la valeur du statut de la migration d'un schéma dans QUID
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="erreurMigration">Erreur lors de la migration</param>
        void SetErreurMigration(string nomSchema, bool erreurMigration);

        /// <summary>
        /// Retourne la version actuelle de la base en cours de migration (version du package de migration en cours ou version du package de la
        /// dernière migration si aucune migration en cours)
        /// </summary>
        /// <param name="nomBaseLogiqueSql">Nom De la base logique</param>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <returns>Version actuelle de la migration de la base et liste des ressources publiées</returns>
        BusinessResult<Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema);

        /// <summary>
        /// Retourne la version actuelle de la base en cours de migration (version du package de migration en cours ou version du package de la
        /// dernière migration si aucune migration en cours)
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <returns>Version actuelle de la migration de la base et liste des ressources publiées</returns>
        BusinessResult<Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema);

        /// <summary>
        /// Préparer la base en vue d'une migration
        /// </summary>
        /// <param name="nomBaseLogique">Nom logique de la base. Null ou empty pour toutes les bases</param>
        /// <returns>Résultat de l'opération</returns>
        BusinessResult PrepareMigration(string nomBaseLogique = null);
        
        /// <summary>
        /// Méthode integrée à la lib UpdaterBase. Elle évite d'aller systématiquement exécuter 
        /// le script de la table R90ContexteCompta quand le site client n'est pas un GIGC.
        /// Pour les versions antérieures à la 19.50.10, c'est l'utilitaire de migration 
        /// qui concaténait le script de la R90ContexteCompta avec le reste du script de migration (permettant l'erreur de migration).
        /// Lors du passage en version 19.50.10, cette fusion n'est plus permise. Le script de migration est d'abord paersé, lu ligne par ligne 
        /// et préparé pour son exécution.
        /// Pour pallier cet appel systématique aux scripts de contexteCompta, les lignes qui suivent 
        /// ont été ajoutées.
        /// </summary>
        /// <returns>si le pattern update de la RV90Contexte est présent dans le script</returns>
        bool EstContexteComptaGIGC();

        /// <summary>
        /// Setter le flag d'erreur de migration de l'emplacement QD+BDCI à false
        /// </summary>
        void ResetSetErreurMigration();
        
        /// <summary>
        /// Changer le mode RCSI de la base données
        /// </summary>
        /// <param name="modeRCSI">On/Off</param>
        /// <param name="nomBaseLogique">Nom SQL de la base de données auprès de laquelle il faut changer le mode RCSI</param>
        void ChangeRCSIMode(string modeRCSI, string nomBaseLogique);

        /// <summary>
        /// Changer le mode LockEscalation de la base données
        /// </summary>
        /// <param name="modeLockEscalation">AUTO/DISABLE</param>
        /// <param name="nomBaseLogique">Nom SQL de la base de données auprès de laquelle il faut changer le mode LockEscalation</param>
        void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique);
    }
}
