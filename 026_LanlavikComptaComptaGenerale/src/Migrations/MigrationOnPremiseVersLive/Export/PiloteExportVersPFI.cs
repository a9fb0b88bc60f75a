using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste;
using Lanlavik.Data;
using Lanlavik.Net;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// Pilote d'export des données d'un dossier on premise au format protobuf dans le but de migrer une base on premise vers une base Live
    /// </summary>
    public class PiloteExportVersPFI : IPiloteMigrationOnPremiseVersLive
	{

		#region Private Fields
		/// <summary>
		/// Liste des executeurs d'actions de la migration
		/// </summary>
		private readonly List<IExecuteurMigrationOnPremiseVersLive> _listeExecuteur;
		/// <summary>
		/// Gestionnaire du rapport de la migration
		/// </summary>
		private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;
		/// <summary>
		/// Gestionnaire de jauge d'avancement
		/// </summary>
		private readonly IGestionnaireJaugeAvancement _gestionnaireJauge;
		/// <summary>
		/// Gestionnaire du changement de poste Pilote Informatique
		/// </summary>
		private readonly IGestionnaireChangementPostePI _gestionnaireChangementPoste;
		/// <summary>
		/// Poste Pilote Informatique associé au domaine
		/// </summary>
		private readonly int _domaineId;
		/// <summary>
		/// Résultat de l'export
		/// </summary>
		private ResultatExportDonneesVersPFI Resultat { get; set; }
		#endregion

		#region Constructor

		/// <summary>
		/// Créer une nouvelle instance du pilote d'export des données d'un dossier on premise au format protobuf dans le but de migrer une base on premise vers une base Live
		/// </summary>
		/// <param name="domaineId">Poste Pilote Informatique rattaché au domaine</param>
		/// <param name="listeExecuteur">Liste des executeurs</param>
		/// <param name="gestionnaireRapport">Gestionnaire du rapport de la migration</param>
		/// <param name="gestionnaireJauge">Gestionnaire de jauge d'avancement</param>
		/// <param name="gestionnaireChangementPoste">Gestionnaire du changement de poste Pilote Informatique</param>
		public PiloteExportVersPFI(int domaineId, List<IExecuteurMigrationOnPremiseVersLive> listeExecuteur, IGestionnaireRapportDonneesMigrationLive gestionnaireRapport, IGestionnaireJaugeAvancement gestionnaireJauge, IGestionnaireChangementPostePI gestionnaireChangementPoste)
		{
			// The executor list and the three managers are required. The domain identifier is an
			// int and is not checked.
			Requires.NotNull(listeExecuteur, nameof(listeExecuteur));
			Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));
			Requires.NotNull(gestionnaireJauge, nameof(gestionnaireJauge));
			Requires.NotNull(gestionnaireChangementPoste, nameof(gestionnaireChangementPoste));

			_domaineId = domaineId;
			_listeExecuteur = listeExecuteur;
			_gestionnaireRapport = gestionnaireRapport;
			_gestionnaireJauge = gestionnaireJauge;
			_gestionnaireChangementPoste = gestionnaireChangementPoste;
			// This instance is passed to every executor in turn, so one step can read what an
			// earlier step filled in. It is created once per pilot, so running the treatment twice
			// on the same pilot reuses and accumulates into the same object.
			Resultat = new ResultatExportDonneesVersPFI();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Exécute le traitement des étapes d'export des données
		/// </summary>
		/// <returns>Résultat de l'exécution du traitement</returns>
		public BusinessResult<ResultatExportDonneesVersPFI> ExecuterTraitement()
		{
			// This starting Value is replaced by the shared Resultat as soon as one step runs. It
			// is returned as is only when the steps never start, for example when report
			// initialisation fails.
			var brResultatExecution = new BusinessResult<ResultatExportDonneesVersPFI>
			{
				Value = new ResultatExportDonneesVersPFI()
			};

			// This runs before the loop so the main gauge is started with the executor count and
			// the report exists before any step adds to it. If report initialisation fails, every
			// step below is skipped and the rollback branch runs.
			brResultatExecution.Merge(TraitementAvantExport());

			// Steps run by ascending Ordre, whatever their position in the list. Rollback below
			// uses the reverse of this order.
			foreach (var executeur in _listeExecuteur.OrderBy(e => e.Ordre))
			{
				// Connectivity is checked again before each step because a link can drop
				// mid-export. The HasViolations guard stops the same connection error from being
				// added once per remaining step.
				if (!InternetConnection.CheckInternetConnection(true) && !brResultatExecution.HasViolations(COBusinessErrorKinds.ErreurInattendue))
				{
					brResultatExecution.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ConnexionInternetInexistante");
				}

				// After the first failure the remaining steps are not run. The gauge still moves
				// one step for each of them, so it reaches its total of _listeExecuteur.Count
				// either way.
				if (brResultatExecution.IsSuccess)
				{
					var brEtapeTraitement = executeur.ExecuterTraitement(Resultat);
					// The shared Resultat is attached before merging, so even a failing step's
					// partial data ends up in the returned value and in the report.
					brResultatExecution.Value = Resultat;

					brResultatExecution.Merge(brEtapeTraitement);
				}
				else
				{
					_gestionnaireJauge.PasserEtapeSuivante();
				}
			}

			if (brResultatExecution.IsSuccess)
			{
				// The workstation key is disabled only when every step succeeded. A failed export
				// leaves the local workstation usable.
				brResultatExecution.Merge(TraitementApresExport());
			}
			else
			{
				// Every executor is asked to undo, in descending Ordre, including those that never
				// ran because an earlier step failed. AnnulerTraitement must therefore cope with a
				// step that had nothing to undo. Undo errors are merged into the result and do not
				// stop the later cancellations.
				foreach (var executeur in _listeExecuteur.OrderByDescending(e => e.Ordre))
				{
					var brTraitementAnnulation = executeur.AnnulerTraitement();

					brResultatExecution.Merge(brTraitementAnnulation);
				}
			}

			// The report is finalised on both paths and receives the combined result, including
			// any rollback errors.
			brResultatExecution.Merge(_gestionnaireRapport.FinaliserRapport(brResultatExecution));

			return brResultatExecution;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Réalise les traitements nécessaires avant d'exécuter les étapes de l'export des données
		/// </summary>
		/// <returns>Résultat du traitement</returns>
		private BusinessResult TraitementAvantExport()
		{
			// The total is the executor count because each executor advances the gauge by exactly
			// one step, whether it runs or is skipped.
			_gestionnaireJauge.LancerJaugePrincipale(_listeExecuteur.Count);
			return _gestionnaireRapport.InitialiserRapport();
		}

        /// <summary>
        /// Réalise les traitements nécessaires après avoir exécuté les étapes de l'export des données
        /// </summary>
        /// <returns>Résultat du traitement</returns>
        private BusinessResult TraitementApresExport()
        {
            BusinessResult brTraitement = new BusinessResult();
            // The main gauge is stopped even if disabling the key reports a violation. That
            // violation reaches the caller through the merged result.
            brTraitement.Merge(_gestionnaireChangementPoste.DesactiverClePI(_domaineId));
            _gestionnaireJauge.ArreterJaugePrincipale();
            return brTraitement;
        }

		#endregion
	}
}
