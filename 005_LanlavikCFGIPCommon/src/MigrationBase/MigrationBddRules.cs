using System;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Rules de la Migration de base de données.
    /// </summary>
    public static class MigrationBddRules
    {
        /// <summary>
        /// Default timeouts; each property below returns the configured value when it is set,
        /// otherwise these.
        /// </summary>
        private const int _scriptMigrationSqlTimeout_Par_Defaut = 1200;
        private const int _scriptMigrationSqlTimeout_GI_CO = 2400;
        private const int _adminMigrationSqlTimeout_Par_Defaut = 600;
        private const int _initialTimeDelayBeforeFirstSchemaVersionCheck_in_ms = 1000;
        private const int _maxTimeDelayBetweenSchemaVersionCheck_in_ms = 10000;
        private const int _checkPointMigrationSqlTimeout_Par_Defaut = 1200;
        /// <summary>
        /// Used with the strict greater test in the one-way polling, so three failures are
        /// tolerated.
        /// </summary>
        private const int _nbreDeTentativeAvantAbandon = 3;

        //RG_ERP_080_630
        private const string _lockEscalationModeBeforeMigration = "OFF";
        //RG_ERP_080_660
        private const string _RCSIModeBeforeMigration = "OFF";


        /// <summary>
        /// Valeur du schéma outils en paramètres de moulinette.
        /// </summary>
        public const string SchemaOutils = "IP";

        /// <summary>
        /// Valeur du schéma CFGIP en paramètres de moulinette.
        /// </summary>
        public const string SchemaCFGIP = "CFGIP";

        /// <summary>
        /// Valeur du schéma E_Invoicing en paramètres de moulinette.
        /// </summary>
        public const string SchemaE_INVOICING = "E_INVOICING";

        /// <summary>
        /// Valeur de la version IP en paramètres de moulinettes.
        /// </summary>
        public const string VersionSchemaIPAttendue = "IP_Vers_Attendue";

        /// <summary>
        /// Time Out pour le checkpoint oracle.
        /// </summary>
        public static Int32 CheckPointMigrationSqlTimeout
        {
            // A configured value is used even if it is zero or negative; only a missing value
            // falls back to the default.
            get
            {
                if (ParametersMigrationBdd.Default.Startup.CheckPointMigrationSqlTimeout.HasValue)
                {
                    return ParametersMigrationBdd.Default.Startup.CheckPointMigrationSqlTimeout.Value;
                }

                return _checkPointMigrationSqlTimeout_Par_Defaut;
            }
        }

        /// <summary>
        /// Le Timeout pour le script de migration
        /// </summary>
        public static int ScriptMigrationSqlTimeoutParDefaut
        {
            get
            {
                if (ParametersMigrationBdd.Default.Startup.ScriptMigrationSqlTimeout_ParDefaut.HasValue)
                {
                    return ParametersMigrationBdd.Default.Startup.ScriptMigrationSqlTimeout_ParDefaut.Value;
                }

                return _scriptMigrationSqlTimeout_Par_Defaut;
            }
        }

        /// <summary>
        /// Le Timeout pour le script de migration pour GI_CO
        /// </summary>
        public static int ScriptMigrationSqlTimeout_GICO
        {
            get
            {
                if (ParametersMigrationBdd.Default.Startup.ScriptMigrationSqlTimeout_GICO.HasValue)
                {
                    return ParametersMigrationBdd.Default.Startup.ScriptMigrationSqlTimeout_GICO.Value;
                }

                return _scriptMigrationSqlTimeout_GI_CO;
            }
        }

        /// <summary>
        /// Le Timeout pour les autres scripts admin
        /// </summary>
        public static int AdminMigrationSqlTimeout
        {
            get
            {
                if (ParametersMigrationBdd.Default.Startup.AdminMigrationSqlTimeout.HasValue)
                {
                    return ParametersMigrationBdd.Default.Startup.AdminMigrationSqlTimeout.Value;
                }

                return _adminMigrationSqlTimeout_Par_Defaut;
            }
        }

        /// <summary>
        /// TimeoutS laissé au processus de migration à atteindre la page de garde avant de répondre aux qquestions sur la version du schéma pour le processus de monitoring
        /// </summary>
        public static int InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms
        {
            get
            {
                if (ParametersMigrationBdd.Default.StartupOneWay.InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms.HasValue)
                {
                    return ParametersMigrationBdd.Default.StartupOneWay.InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms.Value;
                }

                return _initialTimeDelayBeforeFirstSchemaVersionCheck_in_ms;
            }
        }

        /// <summary>
        /// TimeoutS entre 2 check de version apres le premier exigé
        /// </summary>
        public static int MaxTimeDelayBetweenSchemaVersionCheck_in_ms
        {
            get
            {
                if (ParametersMigrationBdd.Default.StartupOneWay.MaxTimeDelayBetweenSchemaVersionCheck_in_ms.HasValue)
                {
                    return ParametersMigrationBdd.Default.StartupOneWay.MaxTimeDelayBetweenSchemaVersionCheck_in_ms.Value;
                }

                return _maxTimeDelayBetweenSchemaVersionCheck_in_ms;
            }
        }

        /// <summary>
        /// Nb de tentatives de récup de version schema courant dans le processus de monitoring
        /// </summary>
        public static int NbreDeTentativeAvantAbandon
        {
            get
            {
                if (ParametersMigrationBdd.Default.StartupOneWay.NbreDeTentativeAvantAbandon.HasValue)
                {
                    return ParametersMigrationBdd.Default.StartupOneWay.NbreDeTentativeAvantAbandon.Value;
                }

                return _nbreDeTentativeAvantAbandon;
            }
        }

        /// <summary>
        /// Nouveau mode ESCALATION LOCK : OFF/ TABLE(défaut) / AUTO (le défaut)
        /// </summary>
        public static string LockEscalationModeBeforeMigration
        {
            get
            {
                // An empty or null setting falls back to "OFF".
                if (!String.IsNullOrEmpty(ParametersMigrationBdd.Default.StartupMigration.LockEscalationModeBeforeMigration))
                {
                    return ParametersMigrationBdd.Default.StartupMigration.LockEscalationModeBeforeMigration;
                }

                return _lockEscalationModeBeforeMigration;
            }
        }

        /// <summary>
        /// RCSI OFF/ON (validé en intégration)
        /// </summary>
        public static string RCSIModeBeforeMigration
        {
            get
            {
                if (!String.IsNullOrEmpty(ParametersMigrationBdd.Default.StartupMigration.RCSIModeBeforeMigration))
                {
                    return ParametersMigrationBdd.Default.StartupMigration.RCSIModeBeforeMigration;
                }

                return _RCSIModeBeforeMigration;
            }
        }

        /// <summary>
        /// CheckConstraintNotTrusted
        /// </summary>
        public static bool CheckConstraintsNotTrusted
        {
            // A missing setting means true.
            get { return ParametersMigrationBdd.Default.Startup.CheckConstraintsNotTrusted.GetValueOrDefault(true); }
        }

        /// <summary>
        /// DisableConstraints
        /// </summary>
        public static bool DisableConstraints
        {
            // A missing setting means true.
            get { return ParametersMigrationBdd.Default.Startup.DisableConstraints.GetValueOrDefault(true); }
        }

        /// <summary>
        /// Incrément en milliseconde
        /// </summary>
        public static readonly int IncrementTimeDelay_in_ms = 500;

        /// <summary>
        /// Initialisation en début d’un TREATMENT_REPORT
        /// </summary>
        /// <param name="idDomaine">ID Domaine</param>
        /// <param name="idTraitement">ID Traitement</param>
        /// <param name="codeUtilisateur">Code utilisateur</param>
        /// <param name="nomOrdinateur">Nom de l'ordinateur</param>
        /// <returns>Le TreatmentReport initialisé</returns>
        public static TreatmentReport InitialiseRapportMigration(int idDomaine, Guid idTraitement, string codeUtilisateur, string nomOrdinateur)
        {
            return new TreatmentReport()
            {
                DomainId = idDomaine,
                UserCode = codeUtilisateur,
                Title = "Migration de base",
                ComputerName = nomOrdinateur,
                StartDate = DateTime.Now,
                TreatmentState = TreatmentState.InProgress,
                Id = idTraitement,
                Comment = "Début de la migration\r\n".ToCharArray(),
                TreatmentType = new TreatmentType()
                {
                    Id = (short)EnumHelper.GetNumericValue<TypeTraitement>(TypeTraitement.MigrationBase)
                }
            };
        }

        /// <summary>
        /// Ecriture des traces de début de migration internes
        /// </summary>
        /// <param name="message">Message à tracer</param>
        public static void TraceInternalCritique(string message)
        {
            Trace.WriteLine(message, TraceLevel.Error);
        }

        /// <summary>
        /// Ecriture des traces de message intermédiaire pour la migration
        /// </summary>
        /// <param name="message">Message à tracer</param>
        public static void TraceInternalNonCritique(string message)
        {
            Trace.WriteLine(message, TraceLevel.Verbose);
        }
    }
}
