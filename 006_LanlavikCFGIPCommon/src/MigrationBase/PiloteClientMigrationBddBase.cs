using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.CFGIP.Common.ListesReferences;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Classe de base de la migration des bases pour le client : utilisée pour le pilote et la migration unitaire de bases
    /// </summary>
    public abstract class PiloteClientMigrationBddBase : PiloteMigrationBddBase
    {
       private bool _estLanceDansThreadSecondaire;

        /// <summary>
        /// Liste des chemins des fichiers listes ref
        /// </summary>
        public List<string> ListecheminsFichiersListeRef { get { return _listecheminsFichiersListeRef; } }

        private List<string> _listecheminsFichiersListeRef = new List<string>();

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="identifiantTraitement">identifiant du traitement</param>
        /// <param name="estLanceDansThreadSecondaire">booleen valant true s'il faut lancer l'execution de la moulinette dans un thread en arrière plan</param>
        protected PiloteClientMigrationBddBase(Guid identifiantTraitement, bool estLanceDansThreadSecondaire = false)
            : base(identifiantTraitement)
        {
            _estLanceDansThreadSecondaire = estLanceDansThreadSecondaire;
            BarreDeChargementPilote = new Wait();
          }

        /// <summary>
        /// Barre de chargement du pilote
        /// </summary>
        public Wait BarreDeChargementPilote
        {
            get;
            set;
        }

        /// <summary>
        /// Execution du pilote
        /// </summary>
        public override void Execute()
        {
            // The notifiable instance is created before InitConfigDatabase so that it holds the
            // loading bar set in the constructor; the value returned is not kept here.
            DonneNouvelleInstanceNotifiable();
            InitConfigDatabase();
            // RestoreConfigDatabase runs in finally, so every path that passed InitConfigDatabase
            // restores the configuration, including an exception thrown by the upgrade or by
            // ApresExecutionMoulinette.
            try
            {
                if (_estLanceDansThreadSecondaire)
                {
                    DemarrageBarreDeChargementAvecThreadSecondaire();

                    Exception erreurWorker = null;
                    using (var worker = new BackgroundWorker())
                    {
                        worker.DoWork += BackgroundWorker_DoWork;
                        worker.RunWorkerCompleted += (s, args) => erreurWorker = args.Error;
                        worker.RunWorkerAsync();
                        // The UI thread stays in this loop until the worker ends, pumping the
                        // dispatcher so the bar keeps drawing. Each 20 ms tick advances the bar
                        // one step, and it wraps to 0 at 100, so it shows activity, not real
                        // progress.
                        while (worker.IsBusy)
                        {
                            Thread.Sleep(20);
                            if (BarreDeChargementPilote.Position < 100)
                            {
                                BarreDeChargementPilote.ProgressOne();
                            }
                            else
                            {
                                BarreDeChargementPilote.Position = 0;
                            }
                            // Without this call the UI thread would block in the loop and the wait
                            // dialog would never repaint.
                            DoEvents();
                        }
                    }

                    ArretBarreDeChargementAvecThreadSecondaire();

                    if (erreurWorker != null)
                    {
                        ExceptionDispatchInfo.Capture(erreurWorker).Throw();
                    }
                }
                else
                {
                    base.Execute();
                }

                // ApresExecutionMoulinette runs only after the upgrade returns without an
                // exception, in both threading modes.
                ApresExecutionMoulinette();
            }
            finally
            {
                RestoreConfigDatabase();
            }
        }

        /// <summary>
        /// Opérations à effectuer avant l'execution de la moulinette dans la classe dérivée
        /// </summary>
        protected override void AvantExecutionDerivee()
        {
            base.AvantExecutionDerivee();

            // In background mode Execute starts and stops the bar itself with a 100 scale, so the
            // derived hooks must not open a second one.
            if (!_estLanceDansThreadSecondaire)
            {
                DemarrageBarreDeChargementPilote();
            }
        }

        /// <summary>
        /// Demarrage de la barre de chargement du pilote
        /// </summary>
        protected virtual void DemarrageBarreDeChargementPilote()
        {
            BarreDeChargementPilote.Start(WaitDialogMode.Jauge, WaitOptions.None, 50, ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMiseAJourBaseNumInc", 1), ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMiseAJourBaseNumInc", 1));
        }

        /// <summary>
        /// Fermeture de la barre de chargement du pilote
        /// </summary>
        protected virtual void ArretBarreDeChargementPilote()
        {
            BarreDeChargementPilote.Stop();
        }

        /// <summary>
        /// Opérations à effectuer après l'execution de la moulinette dans la classe dérivée
        /// </summary>
        protected override void ApresExecutionDerivee()
        {
            base.ApresExecutionDerivee();

            if (!_estLanceDansThreadSecondaire)
            {
                ArretBarreDeChargementPilote();
            }
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread first takes the service configuration of the main singleton, so
            // that service calls made by base.Execute on this thread use the same configuration.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            base.Execute();
        }

        /// <summary>
        /// Propriété GetDispatcher
        /// </summary>
        protected virtual Dispatcher GetDispatcher
        {
            get { return System.Windows.Application.Current.Dispatcher; }
        }

        /// <summary>
        /// Méthode de rafraichissement de la barre de chargement dans le cas d'un thread secondaire
        /// </summary>
        private void DoEvents()
        {
            // An empty delegate queued at Background priority returns only after the dispatcher
            // has handled the pending higher-priority work, such as rendering.
            GetDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
        }

        /// <summary>
        /// Demarrage de la barre de chargement avec thread secondaire
        /// </summary>
        private void DemarrageBarreDeChargementAvecThreadSecondaire()
        {
            BarreDeChargementPilote.Start(WaitDialogMode.Jauge, WaitOptions.None, 100, ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMiseAJourBase"), ApplicationResources.Instance.GetString("CFGIP.Common.Moulinette.TitreMiseAJourBase"));
        }

        /// <summary>
        /// Fermeture de la barre de chargement avec thread secondaire
        /// </summary>
        private void ArretBarreDeChargementAvecThreadSecondaire()
        {
            BarreDeChargementPilote.Stop();
        }

        /// <summary>
        /// Opérations à effectuer une fois la moulinette terminée
        /// </summary>
        protected virtual void ApresExecutionMoulinette()
        {
        }

       /// <summary>
        /// Initialisation de la base
       /// </summary>
        protected virtual void InitConfigDatabase()
        {
        }

       /// <summary>
       /// restoration des l'apres initilisation de la base
       /// </summary>
        protected virtual void RestoreConfigDatabase()
        {
        }

        /// <summary>
        /// Retourne l'exécuteur de migration passant par un proxy.
        /// </summary>
        /// <returns>Exécuteur de migration</returns>
        protected override IExecuteMigration DonnerExecuteMigration()
        {
            return new ExecuteMigrationProxy();
        }

        
        /// <summary>
        /// Créé une nouvelle instance notifiable.
        /// </summary>
        protected override NotifiableMigrationBdd DonneNouvelleInstanceNotifiable()
        {
            var notifiable = new NotifiableMigrationBddAvecBarreDeChargement()
            {
                CompteurBoucle = 1,  //numéro d'incrément à laisser hardcodée, sinon le report envoi de mail n'est pas correcte dans le serveur de dépot selon le nombre d'incrément
                BarreDeChargement = BarreDeChargementPilote,
                DirectoryName = SetupParameters.Default.Client.ApplicationParamsDirectoryPath,
            };

            return notifiable;
        }

        protected override int ReportDomainId
        {
            get { return ClientContext.Current.DomainId; }
        }

        protected sealed override string ReportUserCode
        {
            get { return ClientContext.Current.AuthenticatedUser.Login; }
        }

        protected sealed override string ReportComputerName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// Enregistre le rapport avec un service proxy
        /// </summary>
        /// <param name="rapport">rapport à enregistrer</param>
        protected override BusinessResult EnregistrerRapport(TreatmentReport rapport)
        {
            var parametres = new TreatmentReportParameters();
            parametres.TreatmentReports = new List<TreatmentReport>();
            parametres.TreatmentReports.Add(rapport);
            using (var streamResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parametres))
            {
                return streamResponse.Br;
            }
        }

        /// <summary>
        /// Lire le rapport de migration avec un service proxy
        /// </summary>
        protected override BusinessResult<TreatmentReport> LireRapport()
        {
            var resultat = new BusinessResult<TreatmentReport>();
            var parametres = new TreatmentReportParameters();
            parametres.TreatmentReports = new List<TreatmentReport>();
            parametres.TreatmentReports.Add(
                    new TreatmentReport()
                    {
                        Id = IdentifiantTraitement,
                        DomainId = ClientContext.Current.DomainId,
                        TreatmentType = new TreatmentType() { Id = (short)TypeTraitement.MigrationBase.GetNumericValue() }
                    });
            bool bonResultat;
            TreatmentReportResponse reponse = null;
            // The response stream is read inside the using block, because it is no longer
            // available once streamResponse is disposed.
            using (var streamResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parametres))
            {
                resultat.Merge(streamResponse.Br);
                bonResultat = streamResponse.Br.IsSuccess;
                if (bonResultat)
                {
                    var fichierReceptionne = streamResponse.Stream;
                    var deserialiseur = new DataContractSerializer(typeof(TreatmentReportResponse));
                    reponse = (TreatmentReportResponse)deserialiseur.ReadObject(fichierReceptionne);
                }
            }
            // A failed load is taken to mean that no report exists. A new report is initialised,
            // and the load errors stay merged in resultat.
            if (!bonResultat) // Si le report n'existe pas : création
            {
                resultat.Value = MigrationBddRules.InitialiseRapportMigration(ClientContext.Current.DomainId, this.IdentifiantTraitement, ClientContext.Current.UserId, Environment.MachineName);
            }

            // A report returned by the service takes the place of the initialised one. Only the
            // first entry is used, and a null entry is ignored.
            if (reponse != null && !reponse.TreatmentReports.IsNullOrEmpty())
            {
                var rapport = reponse.TreatmentReports[0];
                if (rapport != null)
                {
                    resultat.Value = rapport;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Integre les listes ref si necessaire
        /// </summary>
        /// <returns>BusinessResult data = true si intégration nécessaire</returns>
        protected override BusinessResult<bool> IntegreListeRefSiNecessaire()
        {
            // BusinessResult contenant la vérification d'une d'intégration des listes
            var resultatIntegre = new BusinessResult<bool>();

            // With no reference-list files, the result is false and no service is called.
            if (!ListecheminsFichiersListeRef.IsNullOrEmpty())
            {
                var listeSchema = new List<string>();
                var dicoSchemaParNrVersionRef = new Dictionary<string, int>();

                // Lis les fichiers et mets les données dans les deux listes
                LireFichierListesRef(listeSchema, dicoSchemaParNrVersionRef);
                // Vérifie dans la base que l'intégration n'a pas eu lieu ou que d'autres listes de référence ont été livrées.
                resultatIntegre = ServiceProviderHelper<IListesReferencesService>.Instance.VerifierIntegrationListesRefsNecessaireParDate(listeSchema);
                // The version-number check runs only when the date check succeeds and reports that
                // integration is needed. Otherwise the date result is returned as it is.
                if (!resultatIntegre.IsSuccess || !resultatIntegre.Value)
                {
                    return resultatIntegre;
                }
                var businessResult = ServiceProviderHelper<IListesReferencesService>.Instance.VerifierIntegrationNecessaireParNrVersionListeRef(dicoSchemaParNrVersionRef);
                resultatIntegre.Merge(businessResult);
                // The final value comes from the version-number check alone, while its messages
                // are merged with those of the date check.
                resultatIntegre.Value = businessResult.Value;
                return resultatIntegre;
            }

            resultatIntegre.Value = false;
            return resultatIntegre;
        }

        /// <summary>
        /// Méthode de lecture des fichiers sélectionnés de listes réf
        /// </summary>
        /// <param name="listeSchema">liste des schémas à compléter</param>
        /// <param name="dicoSchemaParNrVersionRef">dictionnaire des numéros de version par schéma</param>
        private void LireFichierListesRef(List<string> listeSchema, Dictionary<string, int> dicoSchemaParNrVersionRef)
        {
            foreach (var cheminFichier in ListecheminsFichiersListeRef)
            {
                using (FileStream fs = File.OpenRead(cheminFichier))
                {
                    using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Read))
                    {
                        // A zip without the header entry is skipped without error. Only the first
                        // row of the header is read.
                        ZipArchiveEntry zipEntry = archive.GetEntry(Constantes.NomTableIdcEnteteMajListesRef);
                        if (zipEntry != null)
                        {
                            using (DataContainerReader dataContainerReader = new DataContainerReader(zipEntry.Open()))
                            {
                                if (dataContainerReader.Read())
                                {
                                    listeSchema.Add(dataContainerReader.GetString(dataContainerReader.GetOrdinal(Constantes.NomChampNomSchemaTableMajListesRef)));
                                    // The dictionary Add throws if two files declare the same
                                    // schema name.
                                    dicoSchemaParNrVersionRef.Add(dataContainerReader.GetString(dataContainerReader.GetOrdinal(Constantes.NomChampNomSchemaTableMajListesRef)), dataContainerReader.GetInt16(dataContainerReader.GetOrdinal(Constantes.NomChampNrVersionListeRefTableMajListesRef)));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Instanciation de la fabrique de migration qui sera utilisée pour instancier tout le service necessaire a la migration
        /// </summary>
        protected override IExecutableProvider ObtenirFournisseurExecutable()
        {
            // The reference-list check runs before the factory is built. Its messages go into the
            // notifiable result, and its value tells the factory whether to integrate.
            var integrationListeRef = IntegreListeRefSiNecessaire();
            Notifiable.BusinessResult.Merge(integrationListeRef);
            return new FabriqueMigrationBdd(DonnerListeSchema(), DonnerFournisseurDonneesMigration(), DonnerExecuteMigration(), Notifiable, TypeMigration, null, FabriqueMigrationsSupplementaires(), integrationListeRef.Value);
        }

        /// <summary>
        /// Retourne une instance de fabrique de migrations supplémentaires
        /// </summary>
        protected override IFabriqueMigrationsSupplementaires FabriqueMigrationsSupplementaires()
        {
            return new FabriqueClientMigrationsSupplementaires(Notifiable, null, ListecheminsFichiersListeRef);
        }
    }
}
