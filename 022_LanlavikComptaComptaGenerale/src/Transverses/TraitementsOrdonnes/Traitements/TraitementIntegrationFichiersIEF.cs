/*
 * Deploys settings package files found in the target folders, in two passes over the same file
 * list. The first pass opens each file as a zip, reads its header and records the highest
 * container version it declares. The second pass sends the files to the streaming service in
 * ascending order of that version. Any failure stops the current pass, and the second pass runs
 * only if the first succeeded for every file. Each file that deploys successfully is recorded in
 * the history and then deleted.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Ionic.Zip;
using Lanlavik.Messaging;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement qui integre les fichiers .ief
	/// </summary>
	public class TraitementIntegrationFichiersIEF : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
		/// <summary></summary>
		/// <param name="definition">La définition de traitement</param>
		/// <param name="notifiable">Le notifiable de traitement ordonnés</param>
		/// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur</param>
		/// <param name="donneesPartagees">Les données partagées entre les traitements</param>
        public TraitementIntegrationFichiersIEF(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*" + PackagerRules.ExtentionPackageParametrage, true)
		{
		}

        /// <summary>
        /// Initialise la liste des répertoires cibles (MajBase, Maj)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            // The MajBase folder is added before the Maj folder, so it is searched first.
            this.AjouterRepertoireMAJBase();
            this.AjouterRepertoireMAJ();
        }

        /// <summary>
        /// Le message explicatif du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersIEF"); }
        }

		/// <summary>
		/// Integre les fichiers ief dans la base
		/// </summary>
		/// <returns>Le résultat du traitement.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Les exceptions sont propagées au niveau du businessresult.")]
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult result = new BusinessResult();
            // With no files found, the method returns an empty successful result and calls no
            // service.
            if (this.PossedeFichiersATraiter)
            {
                //On calcul les versions des package à importer
                Dictionary<string, Version> listeVersionPackage = new Dictionary<string, Version>();
                foreach (string fichier in this.FichiersATraiter)
                {
                    // The file is read as a zip archive and closed once its header has been read.
                    using (ZipFile zip = ZipFile.Read(fichier))
                    {
                        var resultExtract = PackagerRules.ObtenirInformationsEntete(zip);
                        // Errors accumulate in result, so one header that cannot be read fails the
                        // whole run.
                        result.Merge(resultExtract);

                        if (result.IsSuccess)
                        {
                            // A package with containers at versions 1.2 and 1.10 is ranked at
                            // 1.10, because versions are compared as Version objects, not as
                            // strings.
                            var versionMax = resultExtract.Value.ListeConteneurVersion.Select(c => VersionParametrageRules.ObtenirVersion(c.Version)).Max();
                            listeVersionPackage.Add(fichier, versionMax);
                        }
                        else
                        {
                            // The second pass is skipped entirely when any header fails, so no
                            // package from this run is deployed.
                            break;
                        }
                    }
                }
                
                // When this is reached with success, every file produced an entry, so the
                // dictionary holds as many entries as FichiersATraiter.
                if (result.IsSuccess && listeVersionPackage.Count > 0)
                {
                    // The wait status is turned off again in the finally block.
                    Wait.EnableWaitStatus();
                    var proxy = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                    try
                    {
                        var compteur = 0;

                        //On import les versions par ordre croissant des version du package
                        foreach (var fichier in listeVersionPackage.OrderBy(kvp => kvp.Value))
                        {

                            using (var flux = StreamHelperBrameRio.FileToStream(fichier.Key))
                            {
                                // Alongside the stream, the request carries the domain, the
                                // running assembly version, the user login, the machine name and
                                // the current schema version.
                                var br = proxy.DeployerPackage(new ParametreDeployerPackage
                                {
                                    InStream = flux,
                                    DomaineId = ClientContext.Current.DomainId,
                                    VersionApplication = Assembly.GetExecutingAssembly().GetName().Version,
                                    CodeClient = ClientContext.Current.AuthenticatedUser.Login,
                                    NomPoste = Environment.MachineName,
                                    VersionBaseActuelle = GeneralesRules.ObtenirVersionSchemaCOPROFI(),
                                    EstPosteReseauLanlavik = ApplicationHelper.TryIsEmployeeMachine(),
                                    ListeVersionId = null
                                });

                                result.Merge(br.Br);
                            }
                            
                            compteur++;
                            // With five files, the third deployment reports "3/5". The total
                            // matches the deployed set, because this loop runs only after all
                            // headers were read.
                            this.OnProgressTraitementInterne(compteur.ToString() + @"/" + this.FichiersATraiter.Count.ToString());
                            // result has merged every earlier deployment, so a failed one sends
                            // control to the break.
                            if (result.IsSuccess)
                            {
                                // The file is recorded in the history first and only then deleted
                                // from disk.
                                base.HistoriserFichierCorrectementTraite(fichier.Key);
                                System.IO.File.Delete(fichier.Key);
                            }
                            else
                            {
                                // The failing file and any later, higher-versioned packages are
                                // kept on disk for a later run. Files that were already deployed
                                // have been deleted.
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The streaming proxy is released and the wait status turned off, even
                        // when a deployment throws.
                        ServiceStreamingHelper.LibererServiceStreaming(proxy);
                        Wait.DisableWaitStatus();
                    }
                }
            }
            return result;
        }
	}
}
