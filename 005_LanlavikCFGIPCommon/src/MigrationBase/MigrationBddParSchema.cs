using System;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.Executable;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Classe représentant la migration de bases de données pour un schéma.
    /// </summary>
    public class MigrationBddParSchema : NotifierLeafExecutableBase<NotificationSchemaMigrationBdd>
    {
        private string _nomBaseLogiqueSql;
        private string _schemaConcerne;
        private Common.Application _applicationConcernee;
        private Version _releaseCible;
        private Version _versionMajeureCible;

        private IExecuteMigration _migrationService;
        private TypeMigrationBdd _typeMigration;

        /// <summary>
        /// Nom de la base logique SQL cible
        /// </summary>
        protected string NomBaseLogiqueSql => _nomBaseLogiqueSql;

        /// <summary>
        /// Schema concerne
        /// </summary>
        protected string SchemaConcerne => _schemaConcerne;

        /// <summary>
        /// Application concernée
        /// </summary>
        public Common.Application ApplicationConcernee
        {
            get { return _applicationConcernee; }
            protected set { _applicationConcernee = value; }
        }

        /// <summary>
        /// Version release cible
        /// </summary>
        protected Version ReleaseCible => _releaseCible;

        /// <summary>
        /// Service de migration de base de données
        /// </summary>
        protected IExecuteMigration MigrationService => _migrationService;

        /// <summary>
        /// Constructeur de <see cref="MigrationBddParSchema"/>.
        /// </summary>
        /// <param name="nomBaseLogiqueSql">Nom base logique SQL (pour les alias SQL) de façon à se connecter aux bases de données vers le COMPTA</param>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="application">Nom de l'application</param>
        /// <param name="versionMajeureCible">Version Majeure Cible.</param>
        /// <param name="releaseCible">La version de release cible pour la migration du schéma courant</param>
        /// <param name="migrationBddService">Le service de migration de base de données</param>
        /// <param name="notifiable">Le notifiable de migration de base de données</param>
        /// <param name="typeMigration">Type de migration</param>        
        public MigrationBddParSchema(string nomBaseLogiqueSql, string nomSchema, Common.Application application, Version versionMajeureCible, Version releaseCible, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration)
        {
            _nomBaseLogiqueSql = nomBaseLogiqueSql;
            _schemaConcerne = nomSchema;
            _applicationConcernee = application;
            _versionMajeureCible = versionMajeureCible;
            _releaseCible = releaseCible;
            _migrationService = migrationBddService;

            // Notifiable is set from the argument here, since this class does not pass it to a
            // base constructor.
            Notifiable = notifiable;

            _typeMigration = typeMigration;
        }

        /// <summary>
        /// Constructeur de <see cref="MigrationBddParSchema"/>.
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="application">Nom de l'application</param>
        /// <param name="versionMajeureCible">Version Majeure Cible.</param>
        /// <param name="releaseCible">La version de release cible pour la migration du schéma courant</param>
        /// <param name="migrationBddService">Le service de migration de base de données</param>
        /// <param name="notifiable">Le notifiable de migration de base de données</param>
        public MigrationBddParSchema(string nomSchema, Common.Application application, Version versionMajeureCible, Version releaseCible, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable)
            : this(null, nomSchema, application, versionMajeureCible, releaseCible, migrationBddService, notifiable, TypeMigrationBdd.Complet)
        {
        }

        /// <summary>
        /// Execute la migration du schéma.
        /// </summary>
        public override void Execute()
        {
            // Same message text as the one-way subclass, so both modes report alike.
            this.Notifiable.OnNext(new NotificationSchemaMigrationBdd() { Message = String.Format(CultureInfo.InvariantCulture, "Migration du schéma {0} pour l'application {1} et la version cible {2}", _schemaConcerne, _applicationConcernee, _releaseCible) });
            // Blocking call: execution waits here until the migration service returns.
            BusinessResult brMigration = this.MigrationService.ExecuteMigration(this.DonneSchemaMigrationBdd());

            if (!brMigration.IsSuccess)
            {
                // On failure the error is reported first, then the run is cancelled so later steps
                // are not executed.
                this.Notifiable.OnError(brMigration);
                this.Notifiable.Cancellation();
            }
        }

        /// <summary>
        /// Retourne les données de migration pour un schéma.
        /// </summary>
        /// <returns>Les données de migration pour un schéma</returns>
        protected virtual SchemaMigrationBdd DonneSchemaMigrationBdd()
        {
            // Virtual so a subclass can send different migration data; a new object on each call.
            return new SchemaMigrationBdd()
            {
                NomLogiqueBaseSQL = _nomBaseLogiqueSql,
                Application = _applicationConcernee,
                NomSchema = _schemaConcerne,
                VersionMajeureCible = _versionMajeureCible,
                ReleaseCible = _releaseCible,
                TypeMigration = _typeMigration
            };
        }
    }
}
