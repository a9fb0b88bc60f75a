/*
 * Imports parameter packages from a folder passed in by the native caller and reports the combined
 * result back to it. Each package in the folder is first opened as a zip so its header can be read
 * and the highest version it contains can be recorded. Only if every header reads successfully are
 * the packages sent, one at a time from lowest to highest version, to the streaming deployment
 * service while a progress gauge runs. A package file is deleted once its own deployment has
 * succeeded. The first failure stops the run, leaving that file and any later ones on disk.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Ionic.Zip;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Services;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Lanlavik.Compta.Common.Interop.ApplicationParametree
{
	/// <summary>
	///  Interop d'import des fichier IEF 
	/// </summary>
	public class ImportFichierIEFInteropService : CONativeObjectBase
	{
		/// <summary>
		/// Only the "TraitementImportFichierIEF" command is handled, matched case-sensitively. Any
		/// other command leaves e untouched.
		/// </summary>
		protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
		{
			if (string.Equals(e.Command, "TraitementImportFichierIEF", StringComparison.Ordinal))
			{
				var resultatGeneral = new BusinessResult();

				// e.Arguments is taken as a directory path. Only its top level is searched.
				string[] fichierIEF = Directory.GetFiles(e.Arguments, "*" + PackagerRules.ExtentionPackageParametrage, SearchOption.TopDirectoryOnly);
				// Holds each file path with its highest contained version, which becomes the
				// import sort key. GetFiles returns each path once, so Add cannot hit a duplicate
				// key.
				Dictionary<string, Version> listefichierVersion = new Dictionary<string, Version>();

				foreach (var fichier in fichierIEF)
				{

					using (ZipFile zip = ZipFile.Read(fichier))
					{
						var informationEnteteFICHIERIEF = PackagerRules.ObtenirInformationsEntete(zip);
						resultatGeneral.Merge(informationEnteteFICHIERIEF);

						// resultatGeneral accumulates results across files, so one bad header
						// makes it fail for good. The loop then stops and no file is imported.
						if (resultatGeneral.IsSuccess)
						{
							//Recuperer la version la plus élevée
							var versionMax = informationEnteteFICHIERIEF.Value.ListeConteneurVersion.Select(c => VersionParametrageRules.ObtenirVersion(c.Version)).Max();
							listefichierVersion.Add(fichier, versionMax);
						}
						else
						{
							break;
						}
					}
				}

				//Traitement import des fichiers IEF
				if (resultatGeneral.IsSuccess == true && listefichierVersion.Count > 0)
				{
					// The wait status and gauge are undone in the outer finally, even if an import
					// throws.
					Wait.EnableWaitStatus();
					Lanlavik.Wait waitDialog = new Lanlavik.Wait();
					try
					{
						waitDialog.Start(WaitDialogMode.Jauge, WaitOptions.None, listefichierVersion.Count, null, ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.AttenteIntegration"));

						var importService = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
						try
						{
							// Files are deployed in ascending order of their highest version. For
							// example, a file reaching 2.1 is deployed before one reaching 3.0.
							foreach (var FichierVersion in listefichierVersion.OrderBy(kvp => kvp.Value))
							{
								using (var stream = StreamHelperBrameRio.FileToStream(FichierVersion.Key))
								{
									ParametreDeployerPackage argument = new ParametreDeployerPackage()
									{
										InStream = stream,
										DomaineId = ClientContext.Current.DomainId,
										VersionApplication = Assembly.GetExecutingAssembly().GetName().Version,
										CodeClient = ClientContext.Current.AuthenticatedUser.Login,
										NomPoste = Environment.MachineName,
										VersionBaseActuelle = GeneralesRules.ObtenirVersionSchemaCOPROFI(),
										EstPosteReseauLanlavik = ApplicationHelper.TryIsEmployeeMachine(),
										ListeVersionId = null
									};

									// Each call gets a fresh stream over one file, plus the
									// current client, domain, machine and schema context.
									var resultatImportFichier = importService.DeployerPackage(argument);
									resultatGeneral.Merge(resultatImportFichier.Br);
								}
								waitDialog.ProgressOne();

								// Progress is counted before this check, so the gauge also
								// advances for the file that failed. A failed file is not deleted,
								// and later files are neither imported nor deleted.
								if (resultatGeneral.IsSuccess == false)
								{
									break;
								}

								//Suppression du fichier IEF
								System.IO.File.Delete(FichierVersion.Key);

							}
						}
						finally
						{
							//Libérer le service streaming
							ServiceStreamingHelper.LibererServiceStreaming(importService);
						}
					}
					finally
					{
						// This runs on both success and failure, so the UI never stays in the wait
						// state.
						waitDialog.Stop();
						Wait.DisableWaitStatus();
					}

				}
				// Violations are shown here, including any header-reading error, and the same
				// result is also handed back to the native caller.
				BrameRioUIBusinessResultHelper.ShowViolations(resultatGeneral);
				e.BusinessResult = resultatGeneral;
			}
		}


	}
}
