using Lanlavik.Executable;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Description de demande de migration de BDD.
    /// </summary>
    public class DescriptionSchemaPourMigration
    {
        /// <summary>
        /// Obtient ou définit le nom du schéma.
        /// </summary>
        /// <value>Le nom du schéma</value>
        public string NomSchema { get; set; }

        /// <summary>
        /// Obtient ou définit l'application.
        /// </summary>
        /// <value>L'application</value>
        public Application Application { get; set; }

        /// <summary>
        /// Obtient ou définit la version majeure cible.
        /// </summary>
        /// <value>La version majeure cible</value>
        public Version VersionMajeureCible { get; set; }
    }

    /// <summary>
    /// Fabrique de migration de BDD, fournissant une instance
    /// d'exécutable de migration de BDD.
    /// </summary>
    public class FabriqueMigrationBdd : IExecutableProvider
    {
        #region Membres

        private NotifiableMigrationBdd _notifiable;

        private List<DescriptionSchemaPourMigration> _listeDescriptionSchema;

        private IFournisseurDonneesMigration _fournisseur;

        private IExecuteMigration _migrationBddService;

        private TypeMigrationBdd _typeMigration;
        
        private string _nomLogiqueBaseSQL;

        private IFabriqueMigrationsSupplementaires _fabriqueMigrationsSupplementaires;

        private bool _doitLancerMajListeRef;

        #endregion

        #region Proprietes

        /// <summary>
        /// Obtient le notifiable de migration.
        /// </summary>
        /// <value>Le notifiable de migration</value>
        protected NotifiableMigrationBdd Notifiable
        {
            get { return _notifiable; }
        }

        /// <summary>
        /// Obtient la liste des descriptions de schéma pour migration.
        /// </summary>
        /// <value>La liste des descriptions de schéma pour migration</value>
        protected List<DescriptionSchemaPourMigration> ListeDescriptionSchema
        {
            get { return _listeDescriptionSchema; }
        }

        /// <summary>
        /// Obtient le fournisseur de données de migration.
        /// </summary>
        /// <value>Le fournisseur de données de migration</value>
        protected IFournisseurDonneesMigration Fournisseur
        {
            get { return _fournisseur; }
        }

        /// <summary>
        /// Obtient le service de migration.
        /// </summary>
        /// <value>Le service de migration</value>
        protected IExecuteMigration MigrationBddService
        {
            get { return _migrationBddService; }
        }

        /// <summary>
        /// Obtient le type de migration.
        /// </summary>
        /// <value>Le type de migration</value>
        protected TypeMigrationBdd TypeMigration
        {
            get { return _typeMigration; }
        }
        
        /// <summary>
        /// Obtient le nom logique de la BDD SQL.
        /// </summary>
        /// <value>Le nom logique de la BDD SQL</value>
        protected string NomLogiqueBaseSQL
        {
            get { return _nomLogiqueBaseSQL; }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBdd"/>.
        /// </summary>
        /// <param name="listeDescriptionSchema">La liste des descriptions de schéma</param>
        /// <param name="fournisseur">Le fournisseur de données de migration</param>
        /// <param name="migrationBddService">Le service de migration de BDD</param>
        /// <param name="notifiable">Le notifiable à associer au notifier interne</param>
        /// <param name="typeMigration">Le type de migration</param>
        public FabriqueMigrationBdd(List<DescriptionSchemaPourMigration> listeDescriptionSchema, IFournisseurDonneesMigration fournisseur, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration) :
            this(listeDescriptionSchema, fournisseur, migrationBddService, notifiable, typeMigration, null, null)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBdd"/>.
        /// </summary>
        /// <param name="listeDescriptionSchema">La liste des descriptions de schéma</param>
        /// <param name="fournisseur">Le fournisseur de données de migration</param>
        /// <param name="migrationBddService">Le service de migration de BDD</param>
        /// <param name="notifiable">Le notifiable à associer au notifier interne</param>
        /// <param name="typeMigration">Le type de migration</param>
        /// <param name="fabriqueMigrationsSupplementaires">La fabrique de migrations supplémentaires</param>
        public FabriqueMigrationBdd(
            List<DescriptionSchemaPourMigration> listeDescriptionSchema,
            IFournisseurDonneesMigration fournisseur,
            IExecuteMigration migrationBddService,
            NotifiableMigrationBdd notifiable,
            TypeMigrationBdd typeMigration,
            IFabriqueMigrationsSupplementaires fabriqueMigrationsSupplementaires) :
            this(listeDescriptionSchema, fournisseur, migrationBddService, notifiable, typeMigration, null, fabriqueMigrationsSupplementaires)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBdd"/>.
        /// </summary>
        /// <param name="listeDescriptionSchema">La liste des descriptions de schéma</param>
        /// <param name="fournisseur">Le fournisseur de données de migration</param>
        /// <param name="migrationBddService">Le service de migration de BDD</param>
        /// <param name="notifiable">Le notifiable à associer au notifier interne</param>
        /// <param name="typeMigration">Le type de migration</param>
        /// <param name="nomLogiqueBaseSQL">Le nom logique de la BDD SQL</param>
        public FabriqueMigrationBdd(List<DescriptionSchemaPourMigration> listeDescriptionSchema, IFournisseurDonneesMigration fournisseur, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration, string nomLogiqueBaseSQL) :
            this(listeDescriptionSchema, fournisseur, migrationBddService, notifiable, typeMigration, nomLogiqueBaseSQL, null)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBdd"/>.
        /// </summary>
        /// <param name="listeDescriptionSchema">La liste des descriptions de schéma</param>
        /// <param name="fournisseur">Le fournisseur de données de migration</param>
        /// <param name="migrationBddService">Le service de migration de BDD</param>
        /// <param name="notifiable">Le notifiable à associer au notifier interne</param>
        /// <param name="typeMigration">Le type de migration</param>
        /// <param name="nomLogiqueBaseSQL">Le nom logique de la BDD SQL</param>
        /// <param name="fabriqueMigrationsSupplementaires">La fabrique de migrations supplémentaires</param>
        public FabriqueMigrationBdd(
            List<DescriptionSchemaPourMigration> listeDescriptionSchema,
            IFournisseurDonneesMigration fournisseur,
            IExecuteMigration migrationBddService,
            NotifiableMigrationBdd notifiable,
            TypeMigrationBdd typeMigration,
            string nomLogiqueBaseSQL,
            IFabriqueMigrationsSupplementaires fabriqueMigrationsSupplementaires) : this(listeDescriptionSchema, fournisseur, migrationBddService, notifiable, typeMigration, nomLogiqueBaseSQL, fabriqueMigrationsSupplementaires, false)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueMigrationBdd"/>.
        /// </summary>
        /// <param name="listeDescriptionSchema">La liste des descriptions de schéma</param>
        /// <param name="fournisseur">Le fournisseur de données de migration</param>
        /// <param name="migrationBddService">Le service de migration de BDD</param>
        /// <param name="notifiable">Le notifiable à associer au notifier interne</param>
        /// <param name="typeMigration">Le type de migration</param>
        /// <param name="nomLogiqueBaseSQL">Le nom logique de la BDD SQL</param>
        /// <param name="fabriqueMigrationsSupplementaires">La fabrique de migrations supplémentaires</param>
        /// <param name="doitLancerMajListeRef">Indique si on doit effectuer la mise à jour des listes de références à la fin du parcours de migration</param>
        public FabriqueMigrationBdd(
            List<DescriptionSchemaPourMigration> listeDescriptionSchema,
            IFournisseurDonneesMigration fournisseur,
            IExecuteMigration migrationBddService,
            NotifiableMigrationBdd notifiable,
            TypeMigrationBdd typeMigration,
            string nomLogiqueBaseSQL,
            IFabriqueMigrationsSupplementaires fabriqueMigrationsSupplementaires,
            bool doitLancerMajListeRef)
        {
            _listeDescriptionSchema = listeDescriptionSchema;
            _fournisseur = fournisseur;
            _migrationBddService = migrationBddService;
            _notifiable = notifiable;
            _typeMigration = typeMigration;
            _nomLogiqueBaseSQL = nomLogiqueBaseSQL;
            _fabriqueMigrationsSupplementaires = fabriqueMigrationsSupplementaires;
            _doitLancerMajListeRef = doitLancerMajListeRef;
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Obtient une nouvelle instance de l'exécutable.
        /// </summary>
        /// <returns>L'exécutable résultant</returns>
        public IExecutable ObtenirExecutable()
        {
            var notifieur = new NotifieurCompositeExecutableSchemaMigrationBdd(_notifiable);

            foreach (Version version in _fournisseur.DonneListeVersionsMajeures())
            {
                var exec = DonnerExecutableParVersion(version);
                if (exec != null)
                {
                    notifieur.Add(exec);
                }
            }

            if (_doitLancerMajListeRef)
            {
                if (_fabriqueMigrationsSupplementaires != null)
                {
                    notifieur.Add(_fabriqueMigrationsSupplementaires.DonneInstanceExecutable(typeof(MoulinetteListesReferencesBase)));
                }
                else
                {
                    notifieur.Notifiable.BusinessResult.AddError(BusinessErrorKindsCFGIP.ErreurFabriqueNoninstanciee, ApplicationResources.Instance.GetString("ErreurMigrationSupp"));
                }
            }
            return notifieur;
        }

        /// <summary>
        /// Donne l'exécutable pour une version majeure donnée.
        /// </summary>
        /// <param name="versionMajeure">La version majeure</param>
        /// <returns>L'exécutable pour la version majeure</returns>
        protected virtual IExecutable DonnerExecutableParVersion(Version versionMajeure)
        {
            MigrationBddParVersion migrationVersion = null;

            foreach (Application application in _listeDescriptionSchema.Select(demandeMigration => demandeMigration.Application).Distinct())
            {
                var exec = DonnerExecutableParApplication(versionMajeure, application);
                if (exec != null)
                {
                    if (migrationVersion == null)
                    {
                        migrationVersion = new MigrationBddParVersion(versionMajeure, _notifiable);
                    }
                    migrationVersion.Add(exec);
                }
            }
            return migrationVersion;
        }

        /// <summary>
        /// Donne l'exécutable pour une application donnée pour la version majeure à traiter.
        /// </summary>
        /// <param name="versionMajeure">La version majeure</param>
        /// <param name="application">L'application</param>
        /// <returns>L'exécutable pour l'application</returns>
        protected virtual IExecutable DonnerExecutableParApplication(Version versionMajeure, Application application)
        {
            var demandes = (from demandeMigration in _listeDescriptionSchema
                            where demandeMigration.Application == application
                            select demandeMigration).ToList();

            MigrationBddParApplication migrationApplication = null;

            foreach (var demande in demandes)
            {
                var exec = DonnerExecutableParSchema(demande, versionMajeure, application);
                if (exec != null)
                {
                    if (migrationApplication == null)
                    {
                        migrationApplication = new MigrationBddParApplication(application, _notifiable);
                    }
                    migrationApplication.Add(exec);
                }
            }
            return migrationApplication;
        }

        /// <summary>
        /// Donne la liste des exécutables supplémentaires en fonction du schéma CFRIP à traiter pour la migration.
        /// </summary>
        /// <param name="nomSchema">Le nom de schéma</param>
        /// <param name="versionMajeure">La version majeure</param>
        /// <param name="application">L'application</param>
        /// <returns>L'exécutable pour les exécutables supplémentaires</returns>
        protected virtual IList<Type> DonnerExecutableSupplementaireParSchema(string nomSchema, Version versionMajeure, Application application)
        {
            List<Type> executablesSupplementaire = new List<Type>();

            if (versionMajeure == new Version(14, 10, 00) && application == Application.CFGIP && nomSchema.Equals("CFGIP"))
            {
                Version versionCFGIP;
                Fournisseur.DonneVersionsActuellesSchemas().TryGetValue(nomSchema, out versionCFGIP);

                if (versionCFGIP != null)
                {
                    if (versionCFGIP < new Version(14, 9, 2))
                    {
                        executablesSupplementaire.Add(typeof(MoulinetteParametrageMailBase));
                    }
                }
            }

            return executablesSupplementaire;
        }

        /// <summary>
        /// Donne l'exécutable pour un schéma CFGIP
        /// </summary>
        /// <param name="schema">le schéma</param>
        /// <param name="versionMajeure">La version majeure</param>
        /// <param name="application">L'application</param>
        /// <returns>L'exécutable pour le schéma</returns>
        protected virtual IExecutable DonnerExecutableParSchema(DescriptionSchemaPourMigration schema, Version versionMajeure, Application application)
        {
            CompositeExecutable compositeSchemaExecutable = null;
            var versionAttendue = _fournisseur.DonneVersionAttendue(versionMajeure, schema.NomSchema, application);
            Version versionActuelle;

            _fournisseur.DonneVersionsActuellesSchemas().TryGetValue(schema.NomSchema, out versionActuelle);

            if (versionActuelle == null)
            {
                if (application == Application.CFGIP)
                {
                    if (schema.NomSchema.Equals("E_INVOICING"))
                        versionActuelle = new Version(0, 0, 1);
                    else
                        _fournisseur.DonneVersionsActuellesSchemas().TryGetValue("CFGIP", out versionActuelle);
                }
                else
                    _fournisseur.DonneVersionsActuellesSchemas().TryGetValue("CO", out versionActuelle);
            }

            var versionMajeureReelle = this.ObtentionVersionMajeureSiMecaniqueJalon(versionMajeure, application);

            if (versionActuelle < versionAttendue && schema.VersionMajeureCible >= versionMajeureReelle)
            {
                compositeSchemaExecutable = new CompositeExecutable();
                compositeSchemaExecutable.Add(this.DonnerMigrationBddParSchema(schema.NomSchema, application, versionMajeureReelle, versionAttendue));

                IList<Type> executableSupplementaires = DonnerExecutableSupplementaireParSchema(schema.NomSchema, versionMajeureReelle, application);

                if (executableSupplementaires != null && _fabriqueMigrationsSupplementaires != null)
                {
                    foreach (Type type in executableSupplementaires)
                    {
                        var exec = _fabriqueMigrationsSupplementaires.DonneInstanceExecutable(type);
                        compositeSchemaExecutable.Add(exec);
                    }
                }
            }
            return compositeSchemaExecutable;
        }

        /// <summary>
        /// Permet lorsqu'une version a subie une mécanique "jalon" de retourner la version majeure correspondante.
        /// Par exemple (version majeure 12.5 => version majeure réelle 12 car 12.5 n'existe pas).
        /// Sinon on retourne simplement la version majeure fournie.
        /// </summary>
        /// <param name="versionMajeure">La version majeure fournie.</param>
        /// <param name="application">L'application.</param>
        /// <returns>La version réelle.</returns>
        protected virtual Version ObtentionVersionMajeureSiMecaniqueJalon(Version versionMajeure, Application application)
        {
            return versionMajeure;
        }

        /// <summary>
        /// Donne la Migration correspondant au schéma.
        /// </summary>
        /// <param name="nomSchema">Le nom du schéma</param>
        /// <param name="application">L'application</param>
        /// <param name="versionMajeure">La version majeure</param>
        /// <param name="versionCible">La version cible</param>
        /// <returns>Retourne la Migration correspondant au schéma</returns>
        protected virtual IExecutable DonnerMigrationBddParSchema(string nomSchema, Application application, Version versionMajeure, Version versionCible)
        {
            MigrationBddParSchema migrationBddParSchema;
            if (nomSchema.Equals("IP", System.StringComparison.OrdinalIgnoreCase))
            {
                migrationBddParSchema = new MigrationBddParSchema(_nomLogiqueBaseSQL, nomSchema, application, versionMajeure, versionCible, _migrationBddService, _notifiable, _typeMigration);
            }   
            else
            {
                migrationBddParSchema = new MigrationBddParSchemaOneWay(_nomLogiqueBaseSQL, nomSchema, application, versionMajeure, versionCible, _migrationBddService, _notifiable, _typeMigration);
            }
            
            migrationBddParSchema.Notifiable = _notifiable;
            return migrationBddParSchema;
        }
        #endregion
    }
}
