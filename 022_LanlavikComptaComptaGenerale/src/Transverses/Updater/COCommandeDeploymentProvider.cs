/*
 * Extends the base command deployment provider. LaunchParamUpdates runs the base parameter
 * updates, then adds the updater's parameters when the updater is active or the client setup
 * matches a debug configuration. LaunchSetupIfExist may change the post-patch flag and turn off
 * Restart for patch-carrier packages, and it always hands off to the base setup. PostPatchProcess
 * copies the update patch into a mirror folder built from the client parameters path.
 * GetDeploymentProviderInfos keeps the base information but replaces the patch application name.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.Data.Deployment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data;
using System.Net.Http;
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Updater
{
	/// <summary>
	/// Provider pour la gestion du déploiement des applications <see cref="ApplicationInfo" />.
	/// <para>Le produit "IJ-CO" supporte l'installation à chaud.</para>
	/// </summary>
	public class COCommandeDeploymentProvider : CommandDeploymentProvider
	{
		#region Champs
		/// <summary>
		/// Description du provider.
		/// </summary>
		public static readonly ObjectDescription<COCommandeDeploymentProvider> Description
		  = new ObjectDescription<COCommandeDeploymentProvider>(ObjectScope.Application);
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Lance les mises à jour uniquement paramétrages
		/// </summary>
		/// <param name="applicationInfos">Description du produit</param>
		/// <param name="specificUpdate">Facultatif : Identifiant de Déploiement si on ne veut le traitement que d'un seul déploiement </param>
		public override BusinessResult LaunchParamUpdates(ApplicationDescription applicationInfos, Nullable<Guid> specificUpdate)
		{
			BusinessResult ret = base.LaunchParamUpdates(applicationInfos, specificUpdate);
			// Debug mode needs all four settings at once: DownloadEnabled explicitly false (a null
			// value does not count), download server "Dynamic" and notification mode "None".
			bool debugUpdaterActivated = SetupParameters.Default.Client.DownloadEnabled != null && SetupParameters.Default.Client.DownloadEnabled.Value == false && SetupParameters.Default.Client.DownloadServer.Equals("Dynamic") && SetupParameters.Default.Client.NotificationMode.Equals("None");
			if (TraitementUpdateDeploiement.EstUpdaterActif() || debugUpdaterActivated)
			{
				var updateParam = TraitementUpdateDeploiement.RecupererUpdateParam(false, null);
				ret.Merge(updateParam);
			}
			return ret;
		}

		public override DeploymentProviderInfos GetDeploymentProviderInfos(ApplicationDescription applicationInfos)
		{
			DeploymentProviderInfos deploymentProviderInfos = base.GetDeploymentProviderInfos(applicationInfos);
			deploymentProviderInfos.ApplicationInfos.PatchApplicationName = "IS-CO";
			return deploymentProviderInfos;
		}

		/// <summary>
		/// Lance le setup seulement un setup existe.
		/// </summary>
		public override void LaunchSetupIfExist(bool isForcedUpdate = false, bool isQuietUpdate = false, bool postPatchProcess = false)
		{
			try
			{
				if (AcquiredPackageDescription.IsPatchCarrier)
				{
					// When the updater is active and notifications come from the server, the base
					// setup is told to run the post-patch step even if the caller passed false.
					if (TraitementUpdateDeploiement.EstUpdaterActif() && SetupParameters.Default.Client.NotificationMode.Equals("Server"))
					{
						postPatchProcess = true;
					}
					Restart = false;
				}
				// Returning from the try still runs the finally block, so the base setup is
				// reached on every path.
				return;
			}
			catch (Exception ex)
			{
				// Exceptions are traced and not rethrown; the finally block then calls the base
				// setup with whatever flag value was set before the failure.
				Lanlavik.Diagnostics.Trace.Write(@"Erreur sur un traitement de l'updater : " + ex.Message);
			}
			finally {
				base.LaunchSetupIfExist(isForcedUpdate, isQuietUpdate, postPatchProcess);
			}
		}

		/// <summary>
		/// Exécute un traitement complémentaire en locale après l'application du patch d'update
		/// </summary>
		public override BusinessResult PostPatchProcess()
		{
			BusinessResult ret = new BusinessResult();
			// The separator plus "Param.CO" is removed from the parameters path, and the report
			// and patch subfolders are appended. For example, "D:\App\Param.CO" becomes "D:\App",
			// and the two subfolders follow it.
			var mirrorPath = Path.Combine(StringHelper.RemoveTextPatternOccurences(SetupParameters.Default.Client.ApplicationParamsDirectoryPath, $"{Path.DirectorySeparatorChar}Param.CO"),
			  TransfertPSRules.RepertoireRapportTransfert, TransfertPSRules.RepertoireMajPatch);
			var brTraitementAFaire = TraitementUpdateDeploiement.CopieUpdatePatch( mirrorPath );
			ret.Merge(brTraitementAFaire);
			// Each violation is written to the trace, and the failed result is still returned.
			if (!ret.IsSuccess)
			{
				foreach (var item in ret.Violations)
				{
					Lanlavik.Diagnostics.Trace.Write(item.Message);
				}
			}
			return ret;
		}
		#endregion
	}
}
