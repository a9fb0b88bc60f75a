/*
 * Supplies the migration pilot with what it needs when a dossier is opened: a progress window, the
 * application mode and interop flag, the running assembly version, reads and updates of dossier
 * versions through the dossier service, the Delphi data migration through an interop sender, the
 * Core data migration, and index rebuilds. Each member delegates to a static helper, to a service
 * resolved at call time, or to a static flag, so the class keeps no state of its own. The only
 * shared state it changes itself is the pilot's static reindexing flag, which the background
 * rebuild reads and then clears.
 */
using System;
using System.Reflection;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Compta.ComptaGenerale.Migrations.Interop;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Classe de migration des données Delphi vers la base Core réellement ouverte au démarrage du pilote Co
	/// </summary>
	public class FournisseurPiloteCoMigrationTraitementEntreeDossier : IFournisseurPiloteCoMigrationDonnees
	{
		public FournisseurPiloteCoMigrationTraitementEntreeDossier()
		{

		}

		public Wait DonnerFenetreEtatAvancement()
		{
			// Builds a new window on each call rather than handing out a shared one.
			return new Wait();
		}

		public ModeFonctionnementApplication DonnerModeFonctionnementApplication()
		{
			return ApplicationHelper.ModeFonctionnement;
		}

		public Version DonnerVersionCourante()
		{
			// Uses the version of the assembly that contains this class, not that of the entry
			// executable.
			return Assembly.GetExecutingAssembly().GetName().Version;
		}

		public BusinessResult<VersionsDossier> DonnerVersionsDossier(int? domaineId, Guid dossierId)
		{
			return ServiceProviderHelper<IDossierService>.Instance.DonnerVersionsDossier(domaineId, dossierId);
		}

		public Boolean EstInteropAutorise()
		{
			return ApplicationHelper.EstInteropAutorise;
		}

		public BusinessResult TraiterMigrationDelphi(Version versionMajeureAttendue)
		{
			BusinessResult businessResult = new BusinessResult();
			// The sender is disposed as soon as its single migration call returns, and its outcome
			// is merged into a fresh result, so the caller always gets a non-null result.
			using (MigrationDossierInteropServiceSender service = new MigrationDossierInteropServiceSender())
			{
				businessResult.Merge(service.MigrationDonneesDossierPourVersion(versionMajeureAttendue));
			}
			return businessResult;
		}

		public void MettreAJourVersionDerniereManipulationDossier(Int32 domaineId, Guid dossierId, Version versionDernierManipulationDossier)
		{
			ServiceProviderHelper<IDossierService>.Instance.MettreAJourVersionDerniereManipulationDossier(domaineId, dossierId, versionDernierManipulationDossier);
		}

		public BusinessResult<VersionsDossier> MigrerDonneesDossier(Int32 domaineId, Guid dossierId, Version versionMajeureAttendue, VersionsDossier versionsDossier)
		{
			// Aligns the service provider configuration with the one held by the main singleton
			// before the migration service is resolved, so the call below runs with that
			// configuration.
			ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
			return ServiceProviderHelper<IMigrationDonneesService>.Instance.MigrerDonneesDossier(domaineId, dossierId, versionMajeureAttendue, versionsDossier);
		}

		public void ReconstruireIndexBDDSiPossible(Boolean estModeTSE)
		{
			ServiceProviderHelper<ISauvegardeService>.Instance.ReconstruireIndexBDDSiPossible(estModeTSE);
		}

		public void ReconstruireIndexBddSiNecessaireEnThreadSecondaire()
		{
			// The flag is static on the pilot, so every caller sees the same value; when it is
			// false the method does nothing.
			if (PiloteCoMigrationDonnees.EstReindexationNecessaire)
			{
				ThreadHelper.StartWithProgressBar(
					new System.Threading.Thread(() =>
					{
						// The background rebuild always passes false for the TSE mode argument.
						ReconstruireIndexBDDSiPossible(false);
					}),
					ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.ReindexationBDD"),
					ApplicationResources.Instance.GetString("ComptaGenerale.Common.Migration.Patienter"));

				// Cleared once the rebuild thread has been handed to the progress-bar helper, so a
				// later call does not start a second rebuild for the same request.
				PiloteCoMigrationDonnees.EstReindexationNecessaire = false;
			}
		}
	}
}
