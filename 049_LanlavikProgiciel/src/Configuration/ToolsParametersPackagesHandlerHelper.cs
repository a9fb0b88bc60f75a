/*
 * Looks for parameter update packages aimed at tools, downloads each eligible one and applies the
 * ToolsSettings.ini it carries. CheckToolsParamsUpdates takes the given updates or fetches them
 * from UpdaterServiceProxy, keeps those tagged TARGET=TOOLS in an installable state, and passes
 * them to AcquireAndInstallParams. That method downloads each package into one temp directory,
 * applies those marked KIND=TOOLSSETTINGS through HandleToolsSettingsPackage, and reports each
 * outcome back through UpdaterServiceProxy. Errors are gathered in the returned BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Lanlavik;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Data.Package;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Progiciel.Configuration
{	/// <summary>
	/// Ensembles de méthodes permettant de télécharger et installer des packages de paramètres d’outils.
	/// </summary>
	public static class ToolsParametersPackagesHandlerHelper
	{
		/// <summary>
		/// Keys and values read from package description properties; values are trimmed and
		/// compared ignoring case.
		/// </summary>
		private const string Kind = "KIND";
		private const string ToolsSettings = "TOOLSSETTINGS";
		private const string TargetKey = "TARGET";
		private const string Tools = "TOOLS";

		/// <summary>
		/// Stores the tools settings.
		/// </summary>
		/// <param name="stream"></param>
		public static void StoreSettings(Stream stream)
		{
			ToolsParametersPackagesStore.SaveSettings(stream);
		}

		/// <summary>
		/// Teste la présence de nouveaux paramètres d’outils disponibles.
		/// </summary>
		/// 
		/// <param name="updates"> Les packages de paramètres disponibles, si on les a déjà. Si null, l'appel à UpdaterServiceProxy.GetAvailableParamsUpdateInfos déclenche tous les parsings.</param>
		/// 
		/// <returns>Le résultat de l’opération.</returns>
		public static BusinessResult CheckToolsParamsUpdates(IEnumerable<ParamUpdateState> updates = null)
		{
			var operationResult = new BusinessResult();

			var notificationSettings = SetupParameters.Default.Client.NotificationMode;
			// A notification mode of "None", in any case, turns the whole check off and returns
			// the new result unchanged.
			if (String.Equals(notificationSettings, "None", StringComparison.OrdinalIgnoreCase)) { return operationResult; }

			try
			{
				IEnumerable<ParamUpdateState> paramsUpdates = null;
				if (updates == null)
				{
					// Fetched only when the caller passed null. A failed call still merges its
					// errors, but paramsUpdates stays null, so nothing is installed.
					var result = UpdaterServiceProxy.GetAvailableParamsUpdateInfos(false, true);
					operationResult.Merge(result);
					if (result.IsSuccess)
					{
						paramsUpdates = result.Value;
					}
				}
				else
				{
					paramsUpdates = updates;
				}

				if (EnumerableHelper.IsNotNullOrEmpty(paramsUpdates))
				{
					// A package qualifies only if some property has key TARGET and value TOOLS,
					// for example " target " = "Tools ", and its state is UserConsentRequired or
					// Activable.
					var toolsUpdates = paramsUpdates.Where(update => update.ParamPackageDescription.Description.Properties.Any(prop =>
						String.Equals(prop.Key.Trim(), TargetKey, StringComparison.OrdinalIgnoreCase) && String.Equals(prop.Value.Trim(), Tools, StringComparison.OrdinalIgnoreCase)))
						.Where(update => update.InstallState == ControllableUpdateState.UserConsentRequired || update.InstallState == ControllableUpdateState.Activable);
					if (toolsUpdates.Any())
					{
						var toolsAcquisitionOperationResult = AcquireAndInstallParams(toolsUpdates);
						operationResult.Merge(toolsAcquisitionOperationResult);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex, TraceLevel.Verbose, ExceptionUserImpact.Silent);
				operationResult.AddError(0, ex.ToString());
				Trace.WriteLine(ex.ToString(), TraceLevel.Verbose);
			}

			return operationResult;
		}

		private static BusinessResult AcquireAndInstallParams(IEnumerable<ParamUpdateState> toolsUpdates)
		{
			var operationResult = new BusinessResult();

			// One shared temp directory receives every package downloaded in this pass.
			var tempWorkingDirectory = DirectoryHelper.CreateUniqueTempDirectory();
			foreach (var toolsUpdate in toolsUpdates)
			{
				var acquisitionResult = UpdaterServiceProxy.AcquireUpdate(toolsUpdate.ParamPackageDescription, tempWorkingDirectory);
				operationResult.Merge(acquisitionResult);

				// A failed download is skipped; its errors are already merged. A package with no
				// KIND, or another KIND, is downloaded but neither applied nor logged.
				if (acquisitionResult.IsSuccess)
				{
					string kind;
					if (toolsUpdate.ParamPackageDescription.Description.Properties.TryGetValue(Kind, out kind))
					{
						if (String.Equals(kind.Trim(), ToolsSettings, StringComparison.OrdinalIgnoreCase))
						{
							//recu par ce biais => mettre à jour ToolsSettings
							var mergeResult = new BusinessResult();
							// Applies the settings; the following check tests the outcome of
							// this call.
							var handleResult = new BusinessResult();
							try
							{
								// Any exception while reading the zip or storing the settings
								// becomes an error, so the loop goes on to the next package.
								HandleToolsSettingsPackage(acquisitionResult);
							}
							catch (Exception ex)
							{
								handleResult.AddError(0, ex.ToString());
							}
							if (handleResult.IsSuccess)
							{
								// Success is logged with an empty message. On failure the error is
								// added to the overall result, and the violation messages are
								// logged.
								mergeResult = UpdaterServiceProxy.LogParamUpdateState(toolsUpdate.ParamPackageDescription.Description.Id.Value, handleResult.IsSuccess, "");
								operationResult.Merge(mergeResult);
							}
							else
							{
								operationResult.Merge(handleResult);
								mergeResult = UpdaterServiceProxy.LogParamUpdateState(toolsUpdate.ParamPackageDescription.Description.Id.Value, handleResult.IsSuccess, handleResult.GetAllViolationMessages());
								operationResult.Merge(mergeResult);
							}
						}
					}
				}
			}
			return operationResult;
		}

		private static void HandleToolsSettingsPackage(BusinessResult<string> acquisitionResult)
		{
			FileStream stream = null;
			try
			{
				// The acquisition result's value is the path of the downloaded zip file.
				stream = File.OpenRead(acquisitionResult.Value);
				using (var package = new ZipArchive(stream, ZipArchiveMode.Read))
				{
					// Only the first entry whose name ends with ToolsSettings.ini (any case) is
					// used. With no such entry nothing is applied, yet the package counts as
					// handled.
					var entry = package.Entries.FirstOrDefault(e => e.Name.EndsWith("ToolsSettings.ini", StringComparison.OrdinalIgnoreCase));
					if (entry != null)
					{
						using (var iniStream = entry.Open())
						{
							StoreSettings(iniStream);
						}
					}
				}
			}
			finally
			{
				// The finally block closes the file even if the ZipArchive constructor throws
				// before the using block takes the stream.
				stream?.Dispose();
			}
		}
	}
}
