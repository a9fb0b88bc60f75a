using System;
using System.Globalization;
using System.Threading;
using Lanlavik.Data;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Classe représentant la migration de bases de données pour un schéma en méthode oneway.
    /// </summary>
    public class MigrationBddParSchemaOneWay : MigrationBddParSchema
    {
        #region Constructeur

        /// <summary>
        /// Constructeur de <see cref="MigrationBddParSchemaOneWay"/>.
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="application">Nom de l'application</param>
        /// <param name="versionMajeureCible">Version Majeure Cible.</param>
        /// <param name="releaseCible">La version de release cible pour la migration du schéma courant</param>
        /// <param name="migrationBddService">Le service de migration de base de données</param>
        /// <param name="notifiable">Le notifiable de migration de base de données</param>
        public MigrationBddParSchemaOneWay(string nomSchema, Common.Application application, Version versionMajeureCible, Version releaseCible, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable)
            : this(null, nomSchema, application, versionMajeureCible, releaseCible, migrationBddService, notifiable, TypeMigrationBdd.Complete)
        {
        }
        
        /// <summary>
        /// Constructeur de <see cref="MigrationBddParSchemaOneWay"/>.
        /// </summary>
        /// <param name="nomBaseLogiqueSql">Nom de la base logique (pour les alias SQL) </param>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="application">Nom de l'application</param>
        /// <param name="versionMajeureCible">Version Majeure Cible.</param>
        /// <param name="releaseCible">La version de release cible pour la migration du schéma courant</param>
        /// <param name="migrationBddService">Le service de migration de base de données</param>
        /// <param name="notifiable">Le notifiable de migration de base de données</param>
        public MigrationBddParSchemaOneWay(string nomBaseLogiqueSql, string nomSchema, Common.Application application, Version versionMajeureCible, Version releaseCible, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable)
            : this(nomBaseLogiqueSql, nomSchema, application, versionMajeureCible, releaseCible, migrationBddService, notifiable, TypeMigrationBdd.Complete)
        {
        }

        /// <summary>
        /// Constructeur de <see cref="MigrationBddParSchemaOneWay"/>.
        /// </summary>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="application">Nom de l'application</param>
        /// <param name="versionMajeureCible">Version Majeure Cible.</param>
        /// <param name="releaseCible">La version de release cible pour la migration du schéma courant</param>
        /// <param name="migrationBddService">Le service de migration de base de données</param>
        /// <param name="notifiable">Le notifiable de migration de base de données</param>
        /// <param name="typeMigration">Type de migration</param>        
        public MigrationBddParSchemaOneWay(string nomSchema, Common.Application application, Version versionMajeureCible, Version releaseCible, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration)
            : this(null, nomSchema, application, versionMajeureCible, releaseCible, migrationBddService, notifiable, typeMigration)
        {
        }
        
        /// <summary>
        /// Constructeur de <see cref="MigrationBddParSchemaOneWay"/>.
        /// </summary>
        /// <param name="nomBaseLogiqueSql">Nom de la base logique (pour les alias SQL) </param>
        /// <param name="nomSchema">Nom du schéma</param>
        /// <param name="application">Nom de l'application</param>
        /// <param name="versionMajeureCible">Version Majeure Cible.</param>
        /// <param name="releaseCible">La version de release cible pour la migration du schéma courant</param>
        /// <param name="migrationBddService">Le service de migration de base de données</param>
        /// <param name="notifiable">Le notifiable de migration de base de données</param>
        /// <param name="typeMigration">Type de migration</param>        
        public MigrationBddParSchemaOneWay(string nomBaseLogiqueSql, string nomSchema, Common.Application application, Version versionMajeureCible, Version releaseCible, IExecuteMigration migrationBddService, NotifiableMigrationBdd notifiable, TypeMigrationBdd typeMigration)
            : base(nomBaseLogiqueSql, nomSchema, application, versionMajeureCible, releaseCible, migrationBddService, notifiable, typeMigration)
        {
        }

        #endregion

        #region Execute

        /// <summary>
        /// Execute la migration du schéma en méthode oneway.
        /// </summary>
        public override void Execute()
        {
            NotifierAvancementMigration();

            // If the schema is already at or above the target, nothing is started.
            if (EstVersionCibleNonAtteinte())
            {
                ExecuterMigrationSchema();
                AttendreFinMigrationSchema();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Is version cible non atteinte
        /// </summary>
        /// <returns>True si la version atteinte du schéma est inférieure à la version cible</returns>
        private bool EstVersionCibleNonAtteinte()
        {
            Version versionAtteinte = new Version(0, 0, 1, 0);
            int nbTentativeEnCoursRechercheVersion = 0;
            bool estNecessaireArreterRechercheSuitePbRechercheVersion = false;

            versionAtteinte = RechercheVersionAtteinteSchema(versionAtteinte, ref estNecessaireArreterRechercheSuitePbRechercheVersion, ref nbTentativeEnCoursRechercheVersion);

            // Version comparison is by component: 16.40.5 < 16.40.10.
            return versionAtteinte < this.ReleaseCible;
        }
        
        /// <summary>
        /// Retourne l'identifiant de traitement de la migration.
        /// </summary>
        /// <returns>L'identifiant de traitement</returns>
        private Guid RecupereIdTraitementMigrationSchema()
        {
            // Throws NullReferenceException if Notifiable is not a NotifiableLinkedToIdBase, since
            // the cast gives null.
            return (this.Notifiable as Notify.NotifiableLinkedToIdBase<NotificationSchemaMigrationBdd>).LinkedId;
        }

        /// <summary>
        /// Notifier l'avancement de la migration
        /// </summary>
        private void NotifierAvancementMigration()
        {
            Notifiable.OnNext(new NotificationSchemaMigrationBdd() { Message = String.Format(CultureInfo.InvariantCulture, "Migration du schéma {0} pour l'application {1} et la version cible {2}", SchemaConcerne, ApplicationConcernee, ReleaseCible) });
        }

        /// <summary>
        /// Initialiser la migration de schéma
        /// </summary>
        private void ExecuterMigrationSchema()
        {
            Guid idTraitement = RecupereIdTraitementMigrationSchema();

            // The processing id ties the background migration to the notifier, and the result of
            // this call is not checked.
            this.MigrationService.ExecuteMigration(this.DonneSchemaMigrationBdd(), idTraitement);
        }

        /// <summary>
        /// Recherche si la migration du schéma est déclarée en erreur.
        /// </summary>
        /// <returns>True si la migration du schéma est déclarée en erreur sinon false</returns>
        private bool EstMigrationSchemaEnErreur()
        {
            BusinessResult<bool> brMigration = this.MigrationService.GetErreurMigrationNOLOCK(this.SchemaConcerne);

            MigrationBddRules.TraceInternalNonCritique(String.Format(System.Globalization.CultureInfo.CurrentCulture, "EstMigrationSchemaEnErreur : brMigration.IsSuccess {0} ,brMigration.Value {1} ?", Convert.ToString(brMigration.IsSuccess, CultureInfo.CurrentCulture), brMigration.IsSuccess ? Convert.ToString(brMigration.Value, CultureInfo.CurrentCulture) : "??"));

            // A failed read counts as an error, just like an error flag set to true.
            return !brMigration.IsSuccess || (brMigration.IsSuccess && brMigration.Value);
        }

        /// <summary>
        /// Calcule de la temporisation de recherche de version atteinte
        /// </summary>
        /// <param name="valeurTemporisationCourante">Temporisation courante</param>
        /// <param name="valeurTemporisationMax">Temporisation max</param>
        /// <returns>Nouvelle temporisation à appliquer</returns>
        private static int CalculeValeurTemporisationRechercheVersionAtteinte(int valeurTemporisationCourante, int valeurTemporisationMax)
        {
            // Adds 500 ms each time up to the max: with 1000 and 10000 the pauses are 1000, 1500,
            // 2000, ... then 10000 from the nineteenth pause on.
            return Math.Min(valeurTemporisationCourante + MigrationBddRules.IncrementTimeDelay_in_ms, valeurTemporisationMax);
        }

        /// <summary>
        /// Temporise
        /// </summary>
        /// <param name="valeurPause">Valeur de temporisation</param>
        /// <param name="valeurPauseMax">Valeur max temporisation</param>
        private static void TemporiserRechercheVersionAtteinte(ref int valeurPause, int valeurPauseMax)
        {
            // The pause comes before the first check, giving the migration time to start.
            Thread.Sleep(valeurPause);

            valeurPause = CalculeValeurTemporisationRechercheVersionAtteinte(valeurPause, valeurPauseMax);
        }

        /// <summary>
        /// Obtient la version atteinte du schéma
        /// </summary>
        BusinessResult<Version> ObtientVersionAtteinteSchema()
        {
            return this.MigrationService.DonneVersionActuelleSchemaNOLOCK(this.SchemaConcerne);
        }

        /// <summary>
        /// Recherche de la version atteinte du schéma
        /// </summary>
        /// <param name="versionEnCours">Version en cours</param>
        /// <param name="estNecessaireArreterRechercheSuitePbRechercheVersion">Est nécessaire d'arrêter suite problème de recherche de version</param>
        /// <param name="nbTentativeEnCoursRechercheVersion">Nb tentatives en cours</param>
        /// <returns>La version atteinte</returns>
        private Version RechercheVersionAtteinteSchema(Version versionEnCours, ref bool estNecessaireArreterRechercheSuitePbRechercheVersion, ref int nbTentativeEnCoursRechercheVersion)
        {
            Version versionAtteinte = versionEnCours;
            BusinessResult<Version> brVersionSchema = ObtientVersionAtteinteSchema();

            if (brVersionSchema.IsSuccess)
            {
                // A successful read resets the counter, so only consecutive failures lead to
                // giving up.
                nbTentativeEnCoursRechercheVersion = 0;
                // On failure the previous version is kept, so the loop goes on with the last known
                // value.
                versionAtteinte = brVersionSchema.Value;
            }
            else
            //Erreur lors de la recherche de la version atteinte
            {
                MigrationBddRules.TraceInternalCritique(String.Format(System.Globalization.CultureInfo.CurrentCulture, "Echec de ObtientVersionAtteinteSchema tentative {0}", nbTentativeEnCoursRechercheVersion + 1));

                nbTentativeEnCoursRechercheVersion = nbTentativeEnCoursRechercheVersion + 1;

                //Si nombre d’essai démasquant dépassé -> on doit passer en erreur 
                if (nbTentativeEnCoursRechercheVersion > MigrationBddRules.NbreDeTentativeAvantAbandon)
                {
                    estNecessaireArreterRechercheSuitePbRechercheVersion = true;
                }
            }

            return versionAtteinte;
        }

        /// <summary>
        /// Initialise la temporisation pour rechercher version atteinte
        /// </summary>
        /// <param name="valeurPauseEntre2RecherchesVersionAtteinte">Valeur de pause entre 2 recherches de version atteinte</param>
        /// <param name="valeurMaxPauseEntre2RecherchesVersionAtteinte">Valeur max de pause entre 2 recherches de version atteinte</param>
        private void InitialiserTemporisationRechercheVersionAtteinte(out int valeurPauseEntre2RecherchesVersionAtteinte, out int valeurMaxPauseEntre2RecherchesVersionAtteinte)
        {
            if (this.MigrationService.EstContexteComptaGIGC())
            {
                valeurPauseEntre2RecherchesVersionAtteinte = MigrationBddRules.InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms;
                valeurMaxPauseEntre2RecherchesVersionAtteinte = MigrationBddRules.MaxTimeDelayBetweenSchemaVersionCheck_in_ms;
            }
            else
            {
                // Outside that context the pause stays fixed at 500 ms, since start and max are
                // the same.
                valeurPauseEntre2RecherchesVersionAtteinte = MigrationBddRules.IncrementTimeDelay_in_ms;
                valeurMaxPauseEntre2RecherchesVersionAtteinte = valeurPauseEntre2RecherchesVersionAtteinte;
            }
        }

        /// <summary>
        /// Boucle sur la récupération de la version atteinte du schéma afin de connaître l’état de la migration du schéma
        /// </summary>
        void AttendreFinMigrationSchema()
        {
            int valeurPauseEntre2RecherchesVersionAtteinte, valeurMaxPauseEntre2RecherchesVersionAtteinte;
            InitialiserTemporisationRechercheVersionAtteinte(out valeurPauseEntre2RecherchesVersionAtteinte, out valeurMaxPauseEntre2RecherchesVersionAtteinte);
            Version versionAtteinte = new Version(0, 0, 1, 0);
            int nbTentativeEnCoursRechercheVersion = 0;
            bool estNecessaireArreterRechercheSuitePbRechercheVersion = false;

            do
            {
                TemporiserRechercheVersionAtteinte(ref valeurPauseEntre2RecherchesVersionAtteinte, valeurMaxPauseEntre2RecherchesVersionAtteinte);

                // Progress 0 with Running acts as a heartbeat on each turn.
                base.Notifiable.OnProgress(0, EtatTraitement.EnCours, string.Empty);

                versionAtteinte = RechercheVersionAtteinteSchema(versionAtteinte, ref estNecessaireArreterRechercheSuitePbRechercheVersion, ref nbTentativeEnCoursRechercheVersion);

                // Error state is checked after each version read, even when the read succeeded.
                if (estNecessaireArreterRechercheSuitePbRechercheVersion || this.EstMigrationSchemaEnErreur())
                {
                    // Cancellation ends the wait; no error message is sent from here.
                    base.Notifiable.Cancellation();
                    break;
                }
                else
                {
                    MigrationBddRules.TraceInternalNonCritique(string.Format(System.Globalization.CultureInfo.CurrentCulture, "versionAtteinte {0} < this.ReleaseCible {1} ?", versionAtteinte, ReleaseCible));
                }
            }
            while (versionAtteinte < this.ReleaseCible);
        }

        #endregion
    }
}
