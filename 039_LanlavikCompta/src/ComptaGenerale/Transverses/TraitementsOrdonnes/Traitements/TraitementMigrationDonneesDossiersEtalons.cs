using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using System.IO;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement visant à migrer les données des dossiers étalons
	/// </summary>
	public class TraitementMigrationDonneesDossiersEtalons : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public TraitementMigrationDonneesDossiersEtalons(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "coetalon.mou")
		{
		}

		#endregion Constructeurs

		#region Propriétés

		/// <summary>
		/// Libellé du traitement
		/// </summary>
		protected override string MessageTraitement
		{
			get
			{
				return ApplicationResources.Instance
					.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementMigrationDonneesDossiersEtalons");
			}
		}

		/// <summary>
		/// Indique si le traitement doit s'exécuter
		/// </summary>
		public override bool NeedExecute
		{
			get
			{
				// Runs when there are update files, or in cloud mode outside FAH mode even with no
				// files, so the online-documents step is still reached.
				return base.NeedExecute && (PossedeFichiersATraiter || ((ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Cloud) && !ApplicationHelper.EstModeFAH));
			}
		}

		#endregion Propriétés

		#region Méthodes

		protected override void InitialiserListeRepertoiresCibles()
		{
			// Both the update directory and the base update directory are scanned for
			// "coetalon.mou" files.
			AjouterRepertoireMAJ();
			AjouterRepertoireMAJBase();
		}

		/// <summary>
		/// Corps du traitement
		/// </summary>
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult result = new BusinessResult();

			// Each entry maps a reference-file id to a pair whose first item is the reference code
			// and whose second is a directory name relative to the database folder.
			var listeIdEtalonsResult = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeIdDossierEtalonRepcta();
			result.Merge(listeIdEtalonsResult);

			// An empty or failed list ends the step with nothing done, including the
			// online-documents part.
			if (result.IsSuccess && !listeIdEtalonsResult.Value.IsNullOrEmpty())
			{
				if (PossedeFichiersATraiter)
				{
					result.Merge(TraiterEtalons(new Dictionary<Guid, Tuple<string, string>>(listeIdEtalonsResult.Value)));

					// Migration opens each reference file in turn, so the last one opened stays as
					// the current file and is closed here.
					if (!Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId.IsNullOrEmpty())
						ManagerTraitementESDossier.Instance.ExecuterFermetureDossier(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, TypeEntreeDossier.Gestion);

					//On supprime bien les fichiers seulement si le traitement se termine sans erreur
					if (result.IsSuccess)
						SupprimerFichiers();
				}
				else if (DonneesPartagees.CodesEtalonPFIAMigrer.Any())
				{
					// With no files to process, only the reference files whose codes were queued
					// in the shared data are migrated.
					var etalonPFIA = listeIdEtalonsResult.Value
											.Where(eta => DonneesPartagees.CodesEtalonPFIAMigrer.Contains(eta.Value.Item1))
											.ToDictionary(d => d.Key, d => d.Value);

					result.Merge(TraiterEtalons(etalonPFIA));
				}

				//Traitement Documents en ligne
				if (result.IsSuccess && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Cloud)
				{
					result.Merge(GestionMigrationDocumentsEnLigne(listeIdEtalonsResult.Value));
				}
			}

			return result;
		}

		/// <summary>
		/// Gère la migration des messages pour les dossiers ayant activé les GEF
		/// </summary>
		private BusinessResult GestionMigrationDocumentsEnLigne(Dictionary<Guid, Tuple<string, string>> listeEtalons)
		{
			var br = new BusinessResult();

			var roleEtalonParamGeneraux = new List<RoleEtalon> { RoleEtalon.ParametresGeneraux };

			//Pour chaque étalons de la liste si le dossier a les documents en GE on execute la migration
			listeEtalons.ForEach(etalon =>
			{
				var messageGEFActivee = GetPreferenceDocumentsEnLigne(etalon.Key);

				br.Merge(messageGEFActivee);

				if (messageGEFActivee.IsSuccess && messageGEFActivee?.Value == true)
				{
					//On récupère la liste des dossiers liés à cet étalon dont la version correspond au paramGeneraux pour la migration
					var listeDossierEnLienValideAvecEtalon = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEnLienValideAvecEtalon(etalon.Key, Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, true, NiveauContenuDossier.Complet, roleEtalonParamGeneraux);

					br.Merge(listeDossierEnLienValideAvecEtalon);

					if (listeDossierEnLienValideAvecEtalon.IsSuccessAndNotNull)
					{
						listeDossierEnLienValideAvecEtalon.Value.ForEach(dossier =>
						{
							br.Merge(MigrerDocumentsEnLigne(dossier.Id));
						});
					}
				}
			});

			return br;
		}

		/// <summary>
		/// Test si le dossier possède la gestion des documents en ligne
		/// </summary>
		private BusinessResult<bool> GetPreferenceDocumentsEnLigne(Guid dossierId)
		{
			var result = new BusinessResult<bool>();
			// Stays false when the preference read fails, so callers must check IsSuccess as well
			// as Value.
			result.Value = false;

			var synthesePrefGenerale = ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(dossierId);
			result.Merge(synthesePrefGenerale);

			if (synthesePrefGenerale.IsSuccess)
			{
				result.Value = ComptaGenerale.GED.DocumentRules.EstGestionDocumentEnLigne(synthesePrefGenerale.Value);
			}

			return result;
		}

		/// <summary>
		/// Lance la migration GEF sur le dossier passé en paramètre après avoir activé la PG DocEnLigne.
		/// </summary>
		private BusinessResult MigrerDocumentsEnLigne(Guid dossierId)
		{
			var br = new BusinessResult();

			var synthesePrefGenerale = ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(dossierId);

			br.Merge(synthesePrefGenerale);

			// Files that already have online documents enabled are skipped, so running this step
			// again does nothing to them.
			if (br.IsSuccess && !ComptaGenerale.GED.DocumentRules.EstGestionDocumentEnLigne(synthesePrefGenerale.Value))
			{
				synthesePrefGenerale.Value.DocumentsEnLigne = true;

				//Activation de la gestion des documents en ligne
				br.Merge(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerPreferenceValeur(dossierId, synthesePrefGenerale.Value));

				// The invoice-link migration runs only once the preference has been saved, so a
				// file is never migrated with the option still off.
				if (br.IsSuccess)
				{
					//Execution de la migration des liens factures
					br.Merge(ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationDossier(dossierId, TypeDocumentMigrationGEF.Compet));
				}
			}

			return br;
		}

		/// <summary>
		/// Traite les étalons demandés pour réaliser la migration suffisamment tôt dans le lot.
		/// </summary>
		private BusinessResult TraiterEtalons(Dictionary<Guid, Tuple<string, string>> etalonsATraiter)
		{
			BusinessResult result = new BusinessResult();

			// The batch flag is reset in the finally block, so an exception cannot leave it set
			// for later openings.
			PiloteCoMigrationDonnees.EstTraitementEnLot = true;
			try
			{
				//On migre d'abord les dossiers étalons techniques dans un sous-ensemble, car les dossiers Repcta en ont besoin pour initialiser le contexte et les pointeurs sur les nomenclatures de mise en place
				result.Merge(TraiterEtalonSpecifiqueSiExiste(etalonsATraiter, "STDBA"));
				if (result.IsSuccess)
				{
					result.Merge(TraiterEtalonSpecifiqueSiExiste(etalonsATraiter, "STDBIC"));
					if (result.IsSuccess)
					{
						// Stops at the first failure; reference files after it in the dictionary
						// order are left unprocessed.
						foreach (var etalonATraiter in etalonsATraiter)
						{
							result.Merge(TraiterEtalon(etalonATraiter));
							if (!result.IsSuccess)
								break;
						}
					}
				}

				// Runs even after a failure, since it sits outside the success checks.
				var piloteMigration = new FournisseurPiloteCoMigrationTraitementEntreeDossier();
				piloteMigration.ReconstruireIndexBddSiNecessaireEnThreadSecondaire();
			}
			finally
			{
				PiloteCoMigrationDonnees.EstTraitementEnLot = false;
			}

			return result;
		}

		/// <summary>
		/// Traite l'étalon passé en paramètre s'il y a un dossier étalon avec le code passé en paramètre dans la liste des étalons
		/// </summary>
		private BusinessResult TraiterEtalonSpecifiqueSiExiste(Dictionary<Guid, Tuple<string, string>> etalons, string codeEtalon)
		{
			BusinessResult result = new BusinessResult();
			var etalon = etalons.FirstOrDefault(dic => dic.Value.Item1.EqualsIgnoreCase(codeEtalon));
			if (!etalon.Key.IsNullOrEmpty())
			{
				result.Merge(TraiterEtalon(etalon));
				// Removes the entry from the caller's dictionary so the main loop does not process
				// it a second time; the caller's dictionary is changed.
				etalons.Remove(etalon.Key);
			}

			return result;
		}

		/// <summary>
		/// Traite l'étalon passé en paramètre
		/// </summary>
		private BusinessResult TraiterEtalon(KeyValuePair<Guid, Tuple<string, string>> etalonATraiter)
		{
			BusinessResult result = new BusinessResult();

			if (VerifierEtalon(etalonATraiter))
			{
				// Shows the label followed by the code pair, for example "label : (STDBA, dir)".
				base.UpdateStatut(String.Concat(MessageTraitement, " : ", etalonATraiter.Value?.ToString()));
				result.Merge(ChoixEntreeDossierHelper.OuvrirDossier(etalonATraiter.Key, TypeEntreeDossier.MigrationDonneesEnLot));

				//Si ce n'est pas un succès on identifie les etalons en erreurs pour ne pas bloquer l'utilisateur.
				if (!result.IsSuccess)
				{
					// Prefixes each violation with the reference code, for example "[STDBA]
					// message", so the failing file can be identified.
					result.Violations.ForEach(v => v.Message = String.Concat("[", etalonATraiter.Value.Item1, "] ", v.Message));
				}
			}

			return result;
		}

		/// <summary>
		/// Renvoi true si l'étalon est à prendre en compte, false sinon
		/// </summary>
		private static bool VerifierEtalon(KeyValuePair<Guid, Tuple<string, string>> etalon)
		{
			// In FAH mode the directory check is skipped. Otherwise an empty directory name fails
			// the check.
			bool cleConformeOuPasDeRepertoireAssocie = ApplicationHelper.EstModeFAH;
			if (!cleConformeOuPasDeRepertoireAssocie && !String.IsNullOrEmpty(etalon.Value.Item2))
			{
				var repertoire = Path.Combine(new DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName, etalon.Value.Item2);
				// On a GC base the directory must also contain Stes.db; elsewhere it only has to
				// exist.
				if (!ApplicationGCHelper.EstBaseGC() && Directory.Exists(repertoire)
					|| ApplicationGCHelper.EstBaseGC() && Directory.Exists(repertoire) && File.Exists(Path.Combine(repertoire, "Stes.db")))
				{
					cleConformeOuPasDeRepertoireAssocie = true;
				}
			}

			if (cleConformeOuPasDeRepertoireAssocie)
			{
				//On ne prend que les étalons dont la version moulinette est > à celle nécessaire à la migration
				cleConformeOuPasDeRepertoireAssocie = VerifierEtalonCompatibleMigration(etalon.Key, etalon.Value.Item1);
			}

			return cleConformeOuPasDeRepertoireAssocie;
		}

		/// <summary>
		/// Récupère la version de moulinette du dossier.
		/// Récupère directement via la propriété DernièreMoulinette si elle est renseignée.
		/// Sinon, ouverture du unitOfWorkManager pour récupérer les versions dans la database du dossier sans l'ouvrir dans son état final.
		/// </summary>
		private static System.Version ObtenirVersionMoulinetteDossier(Dossier dossier, Guid dossierId)
		{
			System.Version versionMoulinette = null;

			// Falls back to the file's stored versions when the loaded object carries no
			// last-update version; the result may still be null.
			if (dossier.Versions != null && dossier.Versions.DerniereMoulinette != null)
			{
				versionMoulinette = dossier.Versions.DerniereMoulinette;
			}
			else
			{
				var versionsDossier = ServiceProviderHelper<IDossierService>.Instance.DonnerVersionsDossier(dossier.DomaineId, dossierId);
				if (versionsDossier.IsSuccess && versionsDossier.Value != null)
				{
					versionMoulinette = versionsDossier.Value.DerniereMoulinette;
				}
			}

			return versionMoulinette;
		}

		/// <summary>
		/// Vérifie si l'étalon est compatible pour la migration
		/// </summary>
		private static bool VerifierEtalonCompatibleMigration(Guid dossierId, string codeEtalon)
		{
			// Any reference file older than 12.99.0 is rejected; for example, 12.98.5 fails and
			// 12.99.0 passes.
			var versionMinCompatibleMigration = new System.Version(12, 99, 0);

			//Si la version de l'étalon est strictement inférieure à cette version cela signifie que cet étalon devra être supprimé.
			//Et que si des sauvegardes récentes de l'étalon sont disponibles il est préférable de les utiliser.
			var dossierResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Minimal);
			if (!dossierResult.IsSuccess)
			{
				Trace.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Erreur lors du traitement de migration de l'étalon {0}", codeEtalon), TraceLevel.Error);
				Trace.WriteLine(dossierResult.GetAllViolationMessages(), TraceLevel.Error);
				return false;
			}

			// Company files and files whose version is unknown (null) are accepted without the
			// version check.
			if (dossierResult.Value != null && !dossierResult.Value.EstEntreprise)
			{
				var versionMoulinette = ObtenirVersionMoulinetteDossier(dossierResult.Value, dossierId);
				if (versionMoulinette != null && Lanlavik.VersionUtils.Compare(versionMoulinette, versionMinCompatibleMigration) < 0)
				{
					Trace.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Erreur lors du traitement de migration de l'étalon {0} : dossier étalon trop ancien, il faut le supprimer et éventuellement remonter une sauvegarde récente.", codeEtalon), TraceLevel.Error);
					return false;
				}
			}

			return true;
		}

		#endregion Méthodes
	}
}
