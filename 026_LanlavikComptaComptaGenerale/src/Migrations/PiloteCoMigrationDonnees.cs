namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.Moulinette;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.ExceptionServices;
    using System.Threading;

    /// <summary>
    /// Controleur de déroulement de la migration des données
    /// </summary>
    public class PiloteCoMigrationDonnees
    {
        private Version _versionCourante;

        private Wait _fenetreEtatAvancement;

        private readonly IFournisseurPiloteCoMigrationDonnees _fournisseurPilote;

        private readonly bool _estThreadSecondaire;

        private static bool estTraitementEnLot;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteCoMigrationDonnees" />.
        /// </summary>
        /// <param name="fournisseur">Fournisseur des dépendances nécessaires au pilotage de la migration des données</param>
        /// <remarks>
        /// On utilise un thread secondaire par défaut
        /// </remarks>
        public PiloteCoMigrationDonnees(IFournisseurPiloteCoMigrationDonnees fournisseur)
            : this(fournisseur, true)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteCoMigrationDonnees" />.
        /// </summary>
        /// <param name="fournisseur">Fournisseur des dépendances nécessaires au pilotage de la migration des données.</param>
        /// <param name="estThreadSecondaire">si à <c>true</c> va utiliser un thread secondaire pour le pilotage de la migration des données.</param>
        public PiloteCoMigrationDonnees(IFournisseurPiloteCoMigrationDonnees fournisseur, bool estThreadSecondaire)
        {
            this._fournisseurPilote = fournisseur;
            // The single-argument constructor passes true, so the migration uses a secondary
            // thread by default.
            this._estThreadSecondaire = estThreadSecondaire;
        }

        #region Propriétés

        /// <summary>
        /// Détermine si le traitement en cours est un traitement en lot ou non
        /// </summary>
        public static bool EstTraitementEnLot
        {
            get
            {
                return estTraitementEnLot;
            }

            set
            {
                // Any change of batch mode, whether starting or ending, clears the pending reindex
                // flag, so read EstReindexationNecessaire before resetting EstTraitementEnLot.
                // Both are static and shared by every instance.
                EstReindexationNecessaire = false;
                estTraitementEnLot = value;
            }
        }

        /// <summary>
        /// Détermine si une réindexation de la base est nécessaire en fin de traitement en lot
        /// </summary>
        public static bool EstReindexationNecessaire { get; set; }

        /// <summary>
        /// Récupère la version de la manipulation attendue par l'application
        /// </summary>
        public Version VersionCourante
        {
            get
            {
                if (this._versionCourante == null)
                {
                    // Loaded once per instance and cached for every later comparison.
                    this._versionCourante = this._fournisseurPilote.DonnerVersionCourante();
                }

                return this._versionCourante;
            }
        }

        /// <summary>
        /// Récupère la fenêtre affichant l'état d'avancement
        /// </summary>
        public Wait FenetreEtatAvancement
        {
            get
            {
                if (_fenetreEtatAvancement == null)
                {
                    // The provider may return null. Every caller uses ?. or a null check, and a
                    // null value is asked for again on each access.
                    _fenetreEtatAvancement = _fournisseurPilote.DonnerFenetreEtatAvancement();
                }

                return _fenetreEtatAvancement;
            }
        }

        #endregion

        #region Méthode publiques

        /// <summary>
        /// Lancer la migration des données d'un dossier si nécessaire
        /// </summary>
        /// <param name="domaineId">Id de domaine</param>
        /// <param name="dossierATraiter">Dossier à traiter</param>
        public BusinessResult LancerMigrationDonneesDossier(int domaineId, Dossier dossierATraiter)
        {
            BusinessResult brResult = new BusinessResult();

            // Versions are fetched only when one of the three values is missing. Otherwise the
            // values already on the dossier are trusted.
            if (dossierATraiter.Versions == null || dossierATraiter.Versions.DerniereMoulinette == null || dossierATraiter.Versions.DerniereManipulation == null)
            {
                BusinessResult<VersionsDossier> brVersions = _fournisseurPilote.DonnerVersionsDossier(domaineId, dossierATraiter.Id);
                brResult.Merge(brVersions);
                dossierATraiter.Versions = brVersions.Value;
            }

            // An error is also reported when the fetch succeeds but still leaves a version
            // missing.
            if (brResult.IsSuccess && dossierATraiter.Versions != null && dossierATraiter.Versions.DerniereMoulinette != null && dossierATraiter.Versions.DerniereManipulation != null)
            {
                // A complete dossier that needs no migration returns a successful, empty result.
                if (MigrationDonneesRules.EstDossierAMigrer(dossierATraiter.Versions, VersionCourante))
                {
                    brResult.Merge(MigrerDossier(domaineId, dossierATraiter));
                }
            }
            else
            {
                brResult.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Common.Migration.MsgErreurRecuperationVersionsDossier");
            }

            return brResult;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Migrer un dossier
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierATraiter">Dossier à traiter</param>
        private BusinessResult MigrerDossier(int domaineId, Dossier dossierATraiter)
        {
            // The partner-mode check runs before any window is shown, so a refused dossier shows
            // no progress.
            BusinessResult brResult = EstMigrationDossierPossible(dossierATraiter);

            if (brResult.IsSuccess)
            {
                // SI ON RECONSTRUIT
                Version versionDerniereMoulinetteAvantTraitement = dossierATraiter.Versions.DerniereMoulinette;

                // Déterminer les versions majeures dont les procédures de migration seront à lancer
                var versionsMajeuresMigrationAJouer = MigrationDonneesRules.DonnerVersionsMigrationAJouer(dossierATraiter.Versions);

                // Décompte du nb d'étapes de traitement nécessaires
                int nbEtapeTraitement = versionsMajeuresMigrationAJouer.Count();
                if (_fournisseurPilote.EstInteropAutorise())
                {
                    // With interop each version takes two progress steps, the Delphi procedure and
                    // the data migration, and each calls ProgressOne. For example, 3 versions give
                    // 6 steps, and Start adds 1 for the index, so 7 in all.
                    nbEtapeTraitement *= 2;
                }

                try
                {
                    // Affichage de la fenêtre d'état d'avancement
                    AfficherFenetreEtatAvancement(nbEtapeTraitement, dossierATraiter.Code);

                    // Lancer la migration des données du dossier
                    brResult.Merge(LancerMigrationDonneesDossierPourLesVersionsAJouer(domaineId, dossierATraiter, versionsMajeuresMigrationAJouer));

                    if (brResult.IsSuccess)
                    {
                        // Au niveau applicatif
                        MonterLaVersionDossierAuNiveauApplication(domaineId, dossierATraiter);
                        GererLaReindexationBDD(versionDerniereMoulinetteAvantTraitement, dossierATraiter);
                    }

                    // This consumes the extra step that AfficherFenetreEtatAvancement reserves for
                    // the index rebuild.
                    this.FenetreEtatAvancement?.ProgressOne();
                }
                finally
                {
                    try
                    {
                        // A NullReferenceException from Stop is only traced, so it cannot replace
                        // the migration result or an exception already propagating from the try
                        // block.
                        FenetreEtatAvancement?.Stop();
                    }
                    catch (NullReferenceException nrExc)
                    {
                        Trace.WriteLine("Wait.Stop : {0}".FormatForInvariantCulture(nrExc.Message));
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Afficher la fenêtre d'état d'avancement
        /// </summary>
        /// <param name="nbEtapeTraitement">Nombre d'étapes de traitement</param>
        /// <param name="codeDossierAAfficher">Code du dossier pour lequel on fait le traitement</param>
        private void AfficherFenetreEtatAvancement(int nbEtapeTraitement, string codeDossierAAfficher)
        {
            this.FenetreEtatAvancement?.Start(
                WaitDialogMode.Animate,
                WaitOptions.None,
                nbEtapeTraitement + 1, // + 1 pour la reconstruction de l'index de la BDD du dossier
                ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.TitreMiseAJourDonneesDossier", codeDossierAAfficher),
                ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.TitreMiseAJourDonneesDossier", codeDossierAAfficher));
        }

        /// <summary>
        /// Lancer les procédures de migration pour les versions majeures du dossier ciblées
        /// </summary>
        private BusinessResult LancerMigrationDonneesDossierPourLesVersionsAJouer(
            int domaineId,
            Dossier dossierATraiter,
            IEnumerable<Version> versionsMajeuresMigrationAJouer)
        {
            BusinessResult brResult = new BusinessResult();

            foreach (Version version in versionsMajeuresMigrationAJouer)
            {
                BusinessResult<VersionsDossier> brResultMigration = LancerMigrationDonneesDossierPourVersion(domaineId, dossierATraiter, version);
                brResult.Merge(brResultMigration);

                // Stops at the first failing version. Versions is not replaced for that version,
                // so the dossier keeps the state of the last successful one.
                if (!brResult.IsSuccess)
                {
                    break;
                }

                // The next version's migration receives the versions returned by this one.
                dossierATraiter.Versions = brResultMigration.Value;
            }

            return brResult;
        }

        /// <summary>
        /// Mettre à jour la version dossier au niveau application
        /// </summary>
        /// <param name="domaineId">Id de domaine</param>
        /// <param name="dossierATraiter">Dossier dont on monte le niveau de version</param>
        private void MonterLaVersionDossierAuNiveauApplication(int domaineId, Dossier dossierATraiter)
        {
            // The version is only ever raised to VersionCourante, never lowered. It is persisted
            // first and then copied onto the in-memory dossier.
            if (VersionUtils.Compare(dossierATraiter.Versions.DerniereManipulation, VersionCourante) == -1)
            {
                _fournisseurPilote.MettreAJourVersionDerniereManipulationDossier(domaineId, dossierATraiter.Id, VersionCourante);
                dossierATraiter.Versions.DerniereManipulation = VersionCourante;
            }
        }

        /// <summary>
        /// Définir si on doit faire une reconstruction suite à migration des données au cours du traitement
        /// </summary>
        private void GererLaReindexationBDD(Version versionDerniereMoulinetteAvantTraitement, Dossier dossierATraiter)
        {
            // The index is rebuilt only when the moulinette version changed during this run.
            // Raising only the manipulation version does not trigger it.
            if (VersionUtils.Compare(versionDerniereMoulinetteAvantTraitement, dossierATraiter.Versions.DerniereMoulinette) != 0)
            {
                if (!EstTraitementEnLot)
                {
                    // Outside a batch the rebuild runs on its own thread. Without a progress
                    // window that thread is started and not joined, so MigrerDossier can return
                    // before the rebuild ends.
                    Thread thReconstructionIndex = new Thread(new ThreadStart(
                () =>
                {
                    _fournisseurPilote.ReconstruireIndexBDDSiPossible(false);
                }));

                    if (FenetreEtatAvancement != null)
                    {
                        FenetreEtatAvancement.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.StatutReconstructionIndex");
                        ThreadHelper.StartWithProgressBar(thReconstructionIndex, ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.ReindexationBDD"), ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.Patienter"));
                    }
                    else
                    {
                        thReconstructionIndex.Start();
                    }
                }
                else
                {
                    // In a batch the rebuild is only flagged, and whoever ends the batch has to
                    // read EstReindexationNecessaire and run it once.
                    EstReindexationNecessaire = true;
                }
            }
        }

        /// <summary>
        /// Lancer la migration des données du dossier pour une version données
        /// </summary>
        private BusinessResult<VersionsDossier> LancerMigrationDonneesDossierPourVersion(int domaineId, Dossier dossier, Version versionMajeureAttendue)
        {
            BusinessResult<VersionsDossier> result = new BusinessResult<VersionsDossier>();

            // Mettre à jour l'état de la fenêtre d'avancement
            string statutEtape = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.DetailMiseANiveauDossier", dossier.Code, versionMajeureAttendue.ToString(2));
            if (FenetreEtatAvancement != null)
            {
                FenetreEtatAvancement.Status = statutEtape;
            }

            if (_fournisseurPilote.EstInteropAutorise())
            {
                // Exécuter la procédure de migration delphi
                result.Merge(_fournisseurPilote.TraiterMigrationDelphi(versionMajeureAttendue));

                FenetreEtatAvancement?.ProgressOne();
            }

            // When the Delphi procedure fails, the data migration and its progress step are
            // skipped for this version.
            if (result.IsSuccess)
            { 
                if (_estThreadSecondaire)
                {
                    // On a secondary thread the calling thread keeps refreshing the window status
                    // while the migration runs.
                    result.MergeAll(MigrerDonnesDossierThreadSecondaire(domaineId, dossier, versionMajeureAttendue, statutEtape));
                }
                else
                {
                    result.MergeAll(_fournisseurPilote.MigrerDonneesDossier(domaineId, dossier.Id, versionMajeureAttendue, dossier.Versions));
                }

                FenetreEtatAvancement?.ProgressOne();
            }

            return result;
        }

        /// <summary>
        /// Migration des données d'un dossier dans un thread secondaire
        /// </summary>
        /// <param name="domaineId">Id de domaine</param>
        /// <param name="dossier">Dossier</param>
        /// <param name="versionMajeureAttendue">Version majeure attendue</param>
        /// <param name="statutEtape">Statut de l'étape</param>
        private BusinessResult<VersionsDossier> MigrerDonnesDossierThreadSecondaire(int domaineId, Dossier dossier, Version versionMajeureAttendue, string statutEtape)
        {
            BusinessResult<VersionsDossier> br = new BusinessResult<VersionsDossier>();
            ExceptionDispatchInfo erreurThread = null;

            // Lancer la migration des données dans un nouveau thread
            Thread thread = new Thread(() =>
            {
                try
                {
                    // br is filled on the worker thread and only read after IsAlive turns false.
                    br.MergeAll(_fournisseurPilote.MigrerDonneesDossier(domaineId, dossier.Id, versionMajeureAttendue, dossier.Versions));
                }
                catch (Exception exc)
                {
                    erreurThread = ExceptionDispatchInfo.Capture(exc);
                }
            });

            thread.Start();

            // On se met en attente que le thread de traitement se termine en mettant à jour la fenêtre d'état d'avancement avec le statut en cours.
            while (thread.IsAlive)
            {
                if (FenetreEtatAvancement != null)
                {
                    FenetreEtatAvancement.Status = statutEtape;
                }

                // The status is re-applied once a second, so this method can return up to about
                // one second after the worker ends.
                Thread.Sleep(1000);
            }

            erreurThread?.Throw();

            return br;
        }

        private BusinessResult EstMigrationDossierPossible(Dossier dossierATraiter)
        {
            BusinessResult brResult = new BusinessResult();

            // In partner mode a dossier is refused when its moulinette version is below
            // VersionMoulzenmeDex, or when the major or minor number of its last manipulation is
            // below that of VersionCourante.
            if (_fournisseurPilote.DonnerModeFonctionnementApplication() == ModeFonctionnementApplication.Partenaire &&
                (VersionUtils.Compare(dossierATraiter.Versions.DerniereMoulinette, VersionMigrationDonnees.VersionMoulzenmeDex) == -1 ||
                    dossierATraiter.Versions.DerniereManipulation.Major < VersionCourante.Major ||
                     dossierATraiter.Versions.DerniereManipulation.Minor < VersionCourante.Minor))
            {
                // The message is resolved in the current UI culture and includes the dossier code.
                string libelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.Migration.DossierPasConvertisModePartenaire", CultureInfo.CurrentUICulture, dossierATraiter.Code);
                brResult.AddError(BusinessErrorKindsCompta.Common.DossierNonMoulinee, libelle);
            }
            return brResult;
        }
        #endregion
    }
}
