/*
 * Serves callbacks coming from the native side of the interop bridge: CallFromNativeWorld matches
 * the command name, ignoring case, and sends it to routines that save or restore (remontée) a
 * dossier, write or read a perimeter/domain correspondence file, check the rights needed to
 * restore a reference (étalon) dossier, remove its leftovers, or find a dossier id by code.
 * Arguments arrive as a string in e.Arguments, often a SOAP-serialized SauvegardeDossierInterop or
 * DossierInterop. Outcomes go back through e.BusinessResult and, for some commands, through the
 * e.Result string. Save and restore share the SVGSQL temporary folder name and the SVGSQL.SVI
 * archive name under the dossier base path. A command matching no branch leaves e untouched.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.Interop.SauvegardeEntreprise;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Repertoires;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.Windows;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using ApplicationContext = Lanlavik.Compta.Common.ApplicationContext;
using BusinessResult = Lanlavik.Data.BusinessResult;
using IApplicationContext = Lanlavik.Compta.Common.IApplicationContext;
using IPerimetreService = Lanlavik.CFGIP.Common.IPerimetreService;
using ISauvegardeService = Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.ISauvegardeService;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Sauvegardes
{
    /// <summary>Objet interop de sauvegarde dossier.</summary>
    public class SauvegardeInteropService : CONativeObjectBase
    {
        /// <summary>
        /// Name of the temporary folder. The save builds it under CheminBaseDuDossierASauver. Both
        /// save and restore delete that folder under the base path when they finish.
        /// </summary>
        private const string RepertoireTempoSVGSQL = "SVGSQL";
        /// <summary>
        /// Archive file name. The save produces it in the dossier base directory, and the restore
        /// reads it back from the same directory.
        /// </summary>
        private const string FichierSVGSQL = "SVGSQL.SVI";

        /// <summary>Lance l'appel aux services applicatifs.</summary>
        /// <param name="sender">Déclenche l'événement.</param>
        /// <param name="e">S'appuie sur l'événement <see cref="CallBackEventArgs"/>.</param>
        protected override void CallFromNativeWorld(
            object sender,
            CallBackEventArgs e)
        {
            // Every comparison ignores case, so "sauvegardeservice" also matches. Only the first
            // matching branch runs.
            if (string.Equals(e.Command, "SauvegardeService", StringComparison.OrdinalIgnoreCase))
            {
                SauvegarderDossier(e);
            }
            else if (string.Equals(e.Command, "RemonteeService", StringComparison.OrdinalIgnoreCase))
            {
                string serializeInterop = e.Arguments;
                SauvegardeDossierInterop sauvegardeDossierInterop;
                SoapFormater.DeserializeString(serializeInterop, out sauvegardeDossierInterop);
                BusinessResult result = null;
                ExecuterRemonteeSauvegarde(sauvegardeDossierInterop, e);
                // The restore routine stores its outcome in e.BusinessResult. The "as" cast gives
                // null if that object is not a BusinessResult, and then both follow-up steps below
                // are skipped.
                result = e.BusinessResult as BusinessResult;
                /* Cas spécifique pour l'établissement. C'est un cas particulier où l'on se retrouve avec soit 0 établissement,
                 * soit 1 établissement voire 2 établissements.
                 */
                if (result != null && result.IsSuccess && sauvegardeDossierInterop.TypeDossier == TypeDossierEnum.Etablissement)
                {
                    // The merge changes the same object that e.BusinessResult points to. A failure
                    // while cleaning the establishment list therefore makes the check below fail
                    // and blocks the Bramerio step. Each ListeInfosSocieteId entry contributes its
                    // NouveauEntrepriseTiersId.
                    result.Merge(ServiceProviderHelper<Administrations.Dossiers.IDossierService>.Instance.NettoyerListeEtablissement(sauvegardeDossierInterop.ListeInfosSocieteId.Select(i => i.NouveauEntrepriseTiersId).ToList()));
                }

                if (result != null && result.IsSuccess)
                {
                    // Replaces e.BusinessResult outright. After a successful restore, the native
                    // side only sees the Bramerio outcome.
                    e.BusinessResult = RemonteeDonneeBramerio(sauvegardeDossierInterop);
                }
            }
            else if (string.Equals(e.Command, "SauvegardeDonneesIsarevis", StringComparison.OrdinalIgnoreCase))
            {
                // e.Result receives the last violation message, or an empty string when there was
                // no violation.
                e.Result = CreerFichierCorrespDomainePerimetre(e);
            }
            else if (string.Equals(e.Command, "RemonteeDonneesIsarevis", StringComparison.OrdinalIgnoreCase))
            {
                // Same contract as the save branch: the last violation message, or an empty
                // string.
                e.Result = RecodifierPerimetreProgTrvPerio(e);
            }
            else if (string.Equals(e.Command, "ControlerRemonteeEtalon", StringComparison.OrdinalIgnoreCase))
            {
                ControlerRemonteeEtalon(e);
            }
            else if (string.Equals(e.Command, "SupprimerResidusDossierEtalon", StringComparison.OrdinalIgnoreCase))
            {
                SupprimerResidusDossierEtalon(e);
            }
            else if (string.Equals(e.Command, "ObtenirRepertoireSauvegardeSortieAppli", StringComparison.OrdinalIgnoreCase))
            {
                // Always answers with an empty string and sets no BusinessResult.
                e.Result = string.Empty;
            }
            else if (string.Equals(e.Command, "ObtenirGuidDossierPourRSVG", StringComparison.OrdinalIgnoreCase))
            {
                ObtenirGuidDossierPourRSVG(e);
            }
        }

        /// <summary>
        /// e.Arguments holds a dossier code. e.Result receives the dossier Id as text only when the
        /// code resolves in both dossier services and the dossier has exactly one perimeter. On any
        /// failure it receives "ERREUR".
        /// </summary>
        private static void ObtenirGuidDossierPourRSVG(CallBackEventArgs e)
        {
            BusinessResult<Dossier> resDossierCFGIP = ServiceProviderHelper<IDossierService>.Instance.LireDosssierParCode(e.Arguments);
            // A successful lookup that finds no dossier adds no error. IsSuccess then stays true,
            // so e.Result is set neither to an Id nor to "ERREUR".
            if (resDossierCFGIP.IsSuccess && resDossierCFGIP.Value != null)
            {
                BusinessResult<Administrations.Dossiers.Dossier> resDossierCSA = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParId(resDossierCFGIP.Value.Id);
                // Every lookup is merged into resDossierCFGIP, so the final IsSuccess test sees
                // failures from all three services.
                resDossierCFGIP.Merge(resDossierCSA);
                if (resDossierCFGIP.IsSuccess && resDossierCSA.Value != null)
                {
                    // si en monoPerimetre
                    var resPerimetre = ServiceProviderHelper<IPerimetreService>.Instance.ObtenirNombrePerimetreDossier(resDossierCFGIP.Value.Id);
                    resDossierCFGIP.Merge(resPerimetre);
                    // Example: a dossier with 2 perimeters gets the error added below, so the
                    // caller receives "ERREUR" rather than an Id.
                    if (resDossierCFGIP.IsSuccess && resPerimetre.Value == 1)
                    {
                        e.Result = resDossierCFGIP.Value.Id.ToString();
                    }
                    else
                    {
                        // The message is empty. The error only turns IsSuccess false so that the
                        // sentinel value is returned.
                        resDossierCFGIP.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, string.Empty);    
                    }
                }
            }

            if (resDossierCFGIP.IsSuccess == false)
            {
                // "ERREUR" is the failure value the native side receives in place of an Id.
                e.Result = "ERREUR";
            }
        }

        /// <summary>
        /// Order matters. The company's VAT bank account data is cleaned first, then the file is
        /// saved, then the Bramerio data is saved, and each step runs only if the previous one
        /// succeeded.
        /// </summary>
        private static void SauvegarderDossier(CallBackEventArgs e)
        {
            BusinessResult result;
            string serializeInterop = e.Arguments;
            SauvegardeDossierInterop sauvegardeDossier;
            SoapFormater.DeserializeString(serializeInterop, out sauvegardeDossier);
            // The entreprise id comes from the default UI context, not from the deserialized
            // argument.
            e.BusinessResult = ServiceProviderHelper<IDeclarationTVAService>.Instance.NettoyerCompteBancaireTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
            if ((e.BusinessResult as BusinessResult).IsSuccess)
            {
                ExecuterSauvegarde(e, sauvegardeDossier);
                // ExecuterSauvegarde has replaced e.BusinessResult, either with the failed
                // definition result or with the pilot's notification result.
                result = e.BusinessResult as BusinessResult;
                if (result != null && result.IsSuccess)
                {
                    e.BusinessResult = SauvegardeDonneeBramerio(sauvegardeDossier);
                }
            }
        }

        /// <summary>
        /// Expects a SOAP-serialized DossierInterop. Only its IdEntreprise and Code are passed to
        /// the étalon service.
        /// </summary>
        private static void SupprimerResidusDossierEtalon(CallBackEventArgs e)
        {
            string serializeInterop = e.Arguments;
            DossierInterop dossierFonctionnel;
            SoapFormater.DeserializeString(serializeInterop, out dossierFonctionnel);
            e.BusinessResult = ServiceProviderHelper<Administrations.Etalons.IDossierEtalonService>.Instance.SupprimerResidusDossierEtalon(dossierFonctionnel.IdEntreprise, dossierFonctionnel.Code);
        }

        private static BusinessResult SauvegardeDonneeBramerio(
           SauvegardeDossierInterop sauvegardeDossierInterop)
        {
            return Lanlavik.Compta.ComptaGenerale.Echanges.SauvegardeRemonteeBramerioHelper.SauvegardeDonneeBramerio(sauvegardeDossierInterop.CheminBaseDuDossierASauver);
        }

        private static BusinessResult RemonteeDonneeBramerio(
            SauvegardeDossierInterop sauvegardeDossierInterop)
        {
            // ListeInfosSocieteId needs at least one entry. Only the first entry's
            // NouveauSocieteId is used.
            return Lanlavik.Compta.ComptaGenerale.Echanges.SauvegardeRemonteeBramerioHelper.RemonteeDonneeBramerio(sauvegardeDossierInterop.CheminBaseDuDossierASauver,
                sauvegardeDossierInterop.ListeInfosSocieteId[0].NouveauSocieteId);
        }

        /// <summary>
        /// Crée le fichier descriptif du corespondant domaine - perimetre du service comptabilité Pour la sauvgauard isarevis
        /// </summary>
        private static string CreerFichierCorrespDomainePerimetre(CallBackEventArgs e)
        {
            // Returned as e.Result, and left empty unless a violation is recorded.
            string message = string.Empty;

            BusinessResult result = new BusinessResult();

            // e.Arguments is the path of the file to write. An empty path returns an empty,
            // successful result and writes nothing.
            if (string.IsNullOrEmpty(e.Arguments))
            {
                e.BusinessResult = result;
                return string.Empty;
            }

            string fileMemo = e.Arguments;

            var perimetreBr = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
            result.Merge(perimetreBr);
            if (result.IsSuccess && perimetreBr.Value != null)
            {
                // Picks the perimeter whose DomaineId equals the current UI domain. When none
                // matches, no file is written and no error is added.
                Perimetre perimetreCourant = perimetreBr.Value.Find(p => p.DomaineId == UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
                if (perimetreCourant != null)
                {
                    // The line has the form "<perimetre Id>=<domaine Id>".
                    // RecodifierPerimetreProgTrvPerio later splits it on '='.
                    string contenuDomainePerimetre = perimetreCourant.Id + "=" + perimetreCourant.DomaineId;
                    try
                    {
                        File.WriteAllText(fileMemo, contenuDomainePerimetre);
                    }
                    catch (IOException ioE)
                    {
                        // Only IOException is turned into a DonneeIncorrecte violation. Other
                        // exceptions from WriteAllText propagate to the caller.
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ioE.Message, ioE);
                    }
                }
            }

            if (result.HasViolations())
            {
                // Each pass overwrites message, so only the last violation's text is returned.
                foreach (var violation in result.Violations)
                {
                    message = violation.Message;
                }
            }

            e.BusinessResult = result;

            return message;
        }

        /// <summary>
        /// Finds the perimeter of the current UI domain. Value starts as an empty Perimetre, so it
        /// stays non-null when the service fails. On success it becomes the Find result, which is
        /// null if no perimeter has that domain.
        /// </summary>
        private static BusinessResult<Perimetre> DonnerPerimetreUti()
        {
            BusinessResult<Perimetre> res = new BusinessResult<Perimetre>
                {
                Value = new Perimetre()
            };

            var perimetreBr = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
            res.Merge(perimetreBr);
            if (res.IsSuccess && perimetreBr.Value != null)
            {
                res.Value = perimetreBr.Value.Find(p => p.DomaineId == UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
            }

            return res;
        }


        /// <summary>
        /// Pour la remontée SAV ISAREVIS
        /// </summary>
        private static string RecodifierPerimetreProgTrvPerio(CallBackEventArgs e)
        {
            string message = string.Empty;

            BusinessResult result = new BusinessResult();

            // e.Arguments is the path of the correspondence file. An empty path returns an empty,
            // successful result.
            if (string.IsNullOrEmpty(e.Arguments))
            {
                e.BusinessResult = result;
                return string.Empty;
            }

            string fileDomainePerimetre = e.Arguments.ToString();

            // Callers test IsSuccess as well as Value, because a failed read still carries the
            // empty Perimetre.
            BusinessResult<Perimetre> perimetreCourantBr = DonnerPerimetreUti();
            result.Merge(perimetreCourantBr);
            if (result.IsSuccess && perimetreCourantBr.Value != null)
            {
                try
                {
                    string infoDomainePerimetreSource = File.ReadAllText(fileDomainePerimetre);
                    if (!string.IsNullOrEmpty(infoDomainePerimetreSource))
                    {
                        // Element 0 holds the perimeter Id and element 1 the domain Id, the same
                        // order CreerFichierCorrespDomainePerimetre writes.
                        string[] infoDomainePerimetreTableau = infoDomainePerimetreSource.Split('=');
                        if (infoDomainePerimetreTableau != null && infoDomainePerimetreTableau.HasElement())
                        {
                            // Trim drops surrounding whitespace such as a trailing newline. The
                            // domain Id is formatted with the current culture and compared
                            // ignoring case.
                            if (string.Compare(infoDomainePerimetreTableau[1].Trim(), perimetreCourantBr.Value.DomaineId.ToString(CultureInfo.CurrentCulture), StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Recoding happens only when the domain matches but the perimeter
                                // Id differs. Example: file "P1=D1" and current perimeter P2 in
                                // domain D1 gives RecodifierPerimetreIdProgTrvPerio(P2, P1). Files
                                // "P2=D1" or "P1=D9" change nothing.
                                if (string.Compare(infoDomainePerimetreTableau[0].Trim(), perimetreCourantBr.Value.Id.ToString(), StringComparison.OrdinalIgnoreCase) != 0)
                                {
                                    // Recoder le perimetre des programmes et périodes de travail
                                    BusinessResult resRecod = ServiceProviderHelper<ISauvegardeService>.Instance.RecodifierPerimetreIdProgTrvPerio(perimetreCourantBr.Value.Id, new Guid(infoDomainePerimetreTableau[0]));
                                    result.Merge(resRecod);
                                }
                            }
                        }
                    }
                }
                catch (IOException ioE)
                {
                    // Read errors become a DonneeIncorrecte violation, whose message is returned
                    // to the native side through e.Result.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ioE.Message, ioE);
                }
            }

            if (result.HasViolations())
            {
                foreach (var violation in result.Violations)
                {
                    message = violation.Message;
                }
            }

            e.BusinessResult = result;

            return message;
        }


        /// <summary>
        /// Extracts the current dossier into SVGSQL.SVI under CheminBaseDuDossierASauver. Source
        /// and destination use format version 1.0. The definition comes from the UI context's
        /// dossier and entreprise ids. e.BusinessResult ends up holding either the failed
        /// definition result or the pilot's result.
        /// </summary>
        private static void ExecuterSauvegarde(CallBackEventArgs e, SauvegardeDossierInterop sauvegardeDossier)
        {
            // 1) Créer la définition
            Version versionSauvegardeRemontee = new Version(1, 0);
            SourceVersionnee source = new SourceVersionnee(versionSauvegardeRemontee);
            DestinationFichierVersionnee destination = new DestinationFichierVersionnee(new DirectoryInfo(sauvegardeDossier.CheminBaseDuDossierASauver),
              new DirectoryInfo(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL)),
              FichierSVGSQL,
              versionSauvegardeRemontee);

            BusinessResult<DefinitionSauvegarde> saveDefinitionBR = DefinitionSauvegardeRemonteeRules.ObtenirDefinitionSauvegarde(
              new FournisseurDefinitionSauvegardeRemonterClient(
              UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
              UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise,
              sauvegardeDossier,
              false,
              String.Empty));
            // Returns before touching the file system. The caller sees this failure in
            // e.BusinessResult and skips the Bramerio step.
            if (saveDefinitionBR.IsSuccess == false)
            {
                e.BusinessResult = saveDefinitionBR;
                return;
            }

            DefinitionSauvegarde definition = saveDefinitionBR.Value;

            // Allowed diffusion domains are copied from the request only for étalon dossiers.
            // Other dossiers keep whatever the definition provider set.
            if (definition.EstDossierEtalon)
            {
                definition.DiffusionDomainesAutorises = sauvegardeDossier.DiffusionDomainesAutorises;
            }

            // 2) Créer le contexte d'extraction
            ContexteExtraction<DefinitionSauvegarde> contexteExtraction = new ContexteExtraction<DefinitionSauvegarde>(source, destination, definition, TypeModule.ComptaGenerale);

            // 3) S'assurer que la portée cible n'existe pas on l'efface donc le dossier temp 
            if (File.Exists(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, FichierSVGSQL)))
            {
                // An archive left from an earlier run is removed so the extraction starts from
                // nothing.
                File.Delete(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, FichierSVGSQL));
            }

            if (Directory.Exists(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL)))
            {
                // The temporary folder is removed recursively before the run, together with any
                // content left in it.
                Directory.Delete(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL), true);
            }

            // 4) Exécuter la sauvegarde
            PiloteSauvegardeClient piloteSauvegarde = new PiloteSauvegardeClient(contexteExtraction, new Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration.ManagerNotification());
            try
            {
                // If Execute throws, e.BusinessResult is not updated, but the finally block still
                // removes the temporary folder.
                piloteSauvegarde.Execute();
                e.BusinessResult = piloteSauvegarde.Notifiable.BusinessResult;
            }
            finally
            {
                if (Directory.Exists(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL)))
                {
                    Directory.Delete(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL), true);
                }
            }
        }

        /// <summary>
        /// Restores a dossier from SVGSQL.SVI in CheminBaseDuDossierASauver. It works in a fresh
        /// GUID-named folder under the directory returned by RepertoireInteropService. The
        /// definition is built from the first ListeInfosSocieteId entry rather than from the UI
        /// context, and the outcome is written to e.BusinessResult.
        /// </summary>
        private static void ExecuterRemonteeSauvegarde(SauvegardeDossierInterop sauvegardeDossier, CallBackEventArgs e)
        {
            string repertToUse;
            // The interop service is disposed as soon as the directory path has been read.
            using (RepertoireInteropService repertoireRegistreUtilisateur = new RepertoireInteropService())
            {
                repertToUse = repertoireRegistreUtilisateur.DonnerRepertoireBellatroCowt();
            }

            // Atttention on doit utiliser un répertoire uniuque encore plus dans le cas du multi exécution dans l'interface 
            // (Situation vécue : un dossier est sauvé plusieurs fois rapidement on peut avoir une erreur de synchro au niveau du dossier pour la sauvegarde en cours d'où un répertoire unique.
            DirectoryInfo repertoireTemp = new DirectoryInfo(Path.Combine(repertToUse, RepertoireTempoSVGSQL, Guid.NewGuid().ToString()));
            // A new Guid per call gives each restore its own folder, so rapid repeated restores of
            // one dossier do not collide.
            repertoireTemp.Create();

            // 1) Créer la définition
            Version versionSauvegardeRemontee = new Version(1, 0);
            SourceFichierVersionnee source = new SourceFichierVersionnee(new DirectoryInfo(sauvegardeDossier.CheminBaseDuDossierASauver),
              repertoireTemp,
              FichierSVGSQL,
              versionSauvegardeRemontee);

            DestinationVersionnee destination = new DestinationVersionnee(versionSauvegardeRemontee);
            // The full archive path, base directory plus SVGSQL.SVI, is handed to the definition
            // provider.
            string completedName = Path.Combine(source.RepertoireOrigine.FullName, source.NomFichier);
            var saveDefinitionBR = DefinitionSauvegardeRemonteeRules.ObtenirDefinitionRemontee(
              new FournisseurDefinitionSauvegardeRemonterClient(sauvegardeDossier.ListeInfosSocieteId[0].NouveauSocieteId, sauvegardeDossier.ListeInfosSocieteId[0].NouveauEntrepriseTiersId,
              sauvegardeDossier, true, completedName));
            if (saveDefinitionBR.IsSuccess == false)
            {
                // On failure the definition result is returned as is. CallFromNativeWorld then
                // skips the establishment cleanup and the Bramerio restore.
                e.BusinessResult = saveDefinitionBR;
                return;
            }

            DefinitionRemontee definition = saveDefinitionBR.Value;

            // 2) Créer le contexte d'intégration
            ContexteIntegration<DefinitionRemontee> contexteIntegration = new ContexteIntegration<DefinitionRemontee>(source, destination, definition, TypeModule.ComptaGenerale);

            // 3) Exécuter la sauvegarde
            PiloteRemonteeClient piloteRemontee = new PiloteRemonteeClient(contexteIntegration, new Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration.ManagerNotification());
            try
            {
                piloteRemontee.Execute();
                e.BusinessResult = piloteRemontee.Notifiable.BusinessResult;
            }
            finally
            {
                // The cleanup removes the SVGSQL folder under the dossier base path, the same
                // place the save uses.
                if (Directory.Exists(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL)))
                {
                    Directory.Delete(Path.Combine(sauvegardeDossier.CheminBaseDuDossierASauver, RepertoireTempoSVGSQL), true);
                }
            }
        }

        /// <summary>
        /// Decides whether an archive (path in e.Arguments) may be restored into the current
        /// domain. e.BusinessResult is set first, so every path leaves at least an empty successful
        /// result. Support posts and non-auditable archives skip the checks. An auditable archive
        /// that is neither a transfer of ownership nor an étalon save always gets the
        /// DonneeIntrouvable error.
        /// </summary>
        private static void ControlerRemonteeEtalon(CallBackEventArgs e)
        {
            BusinessResult result = new BusinessResult();
            e.BusinessResult = result;

            // Vérification du module application si ce n'est pas lanlavik --> contrôle du droit du domaine courant
            if (!ApplicationContext.Current.EstPosteSupportLanlavik)
            {
                SauvegardeAnalyser sauvegardeAnalyser = new SauvegardeAnalyser(e.Arguments, ApplicationContext.Current);
                if (sauvegardeAnalyser.EstAuditable)
                {
                    bool estTrouve = false;

                    // Cas transfert de propriété
                    if (sauvegardeAnalyser.Attribut.TransfertDePropriete)
                    {
                        // A transfer of ownership is accepted only when its destination domain
                        // equals the current UI domain. In that case the attribute's DomaineId is
                        // rewritten to that domain.
                        if (sauvegardeAnalyser.Attribut.DomaineDestination.HasValue)
                        {
                            if (sauvegardeAnalyser.Attribut.DomaineDestination.Value == UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine)
                            {
                                sauvegardeAnalyser.Attribut.DomaineId = sauvegardeAnalyser.Attribut.DomaineDestination.Value;
                                estTrouve = true;
                            }
                        }
                    }
                    // Cas sauvegarde d'un dossier étalon en vue d'une remontée --> controle du droit du domaine d'origine
                    else if (sauvegardeAnalyser.Attribut.EstSauvegardeEtalon)
                    {
                        // An étalon saved from the current domain is accepted directly. Otherwise
                        // the current perimeter needs a right on the origin domain's perimeter.
                        if (sauvegardeAnalyser.Attribut.DomaineId != UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine)
                        {
                            BusinessResult<List<Perimetre>> perimetreBr = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
                            result.Merge(perimetreBr);
                            if (perimetreBr.IsSuccess && perimetreBr.Value != null && perimetreBr.Value.Count > 0)
                            {
                                // Only perimeters of type Domaine or Standard count as the origin
                                // domain's perimeter.
                                Perimetre perimetreDomaine = perimetreBr.Value.FirstOrDefault(p => p.DomaineId == sauvegardeAnalyser.Attribut.DomaineId
                                                                                                 && (p.TypePerimetreId == TypePerimetre.Domaine || p.TypePerimetreId == TypePerimetre.Standard));
                                if (perimetreDomaine != null)
                                {
                                    // perimetre courant
                                    BusinessResult<Perimetre> resPeriComp = DonnerPerimetreUti();
                                    result.Merge(resPeriComp);

                                    // droit de périmètre
                                    if (resPeriComp.Value != null)
                                    {
                                        BusinessResult<DroitPerimetre> res = ServiceProviderHelper<IPerimetreService>.Instance.LireDroitPerimetre(resPeriComp.Value.Id, perimetreDomaine.Id);
                                        result.Merge(res);
                                        // The right counts as found whenever LireDroitPerimetre
                                        // returns a value, whether or not its result carries
                                        // violations.
                                        if (res.Value != null)
                                        {
                                            estTrouve = true;
                                        }
                                    }
                                }
                            }

                            if (!estTrouve) // On recherche si le fichier remonté contient une info pertinente de diffusion à un domaine courant et on le crée
                            {
                                // Fallback used when no right exists. It may create the link from
                                // the archive's diffusion data or from the étalon being in use.
                                BusinessResult<bool> resultControleDroitPerimetre = ControlerEtCreerDroitPerimetreRemonteeEtalon(e.Arguments, sauvegardeAnalyser.Attribut, perimetreBr.Value);
                                result.Merge(resultControleDroitPerimetre);
                                estTrouve = resultControleDroitPerimetre.Value;
                            }
                        }
                        else
                        {
                            estTrouve = true;
                        }
                    }

                    if (!estTrouve)
                    {
                        // The message is a resource key, not display text.
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "Common.Sauvegarde.ErreurRemonteeEtalonDroitDomaine");
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de controle et de création de droit en raison d'une manip erronée au niveau développement. L'utilisation de cette méthode nécessite de supprimer un périmètre en base pour créer un droit
        /// afin qu'un dev ait accès à un/des domaines défini(s) non existant(s) au premier chargement de l'application.
        /// </summary>
        /// <param name="fichierSvgSQL">Le path du fichier remonté</param>
        /// <param name="attributSauvegarde">l'attribut de la sauvegarde</param>
        /// <param name="listePerimetresDomainesExistants">La liste des périmètres domaines existants de la base courante</param>
        private static BusinessResult<bool> ControlerEtCreerDroitPerimetreRemonteeEtalon(string fichierSvgSQL, AttributSauvegardeV1 attributSauvegarde, List<Perimetre> listePerimetresDomainesExistants)
        {
            // The domain tested here is ClientContext.Current.DomainId, not the UI context domain
            // that the calling method compares against.
            BusinessResult<bool> result = SauvegardeHelper.ControlerDiffusionDroitPerimetreDansSvgPourDomaine(fichierSvgSQL, Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);
            if (!result.Value)
            {
                // When the archive does not grant the domain, the étalon dossier being in use by
                // its code is accepted instead.
                BusinessResult<bool> resEstDossierEtalonUtilise = ServiceProviderHelper<Administrations.Etalons.IDossierEtalonService>.Instance.EstDossierEtalonUtiliseParCode(attributSauvegarde.CodeDossier);
                result.Merge(resEstDossierEtalonUtilise);
                result.Value = resEstDossierEtalonUtilise.Value;
            }

            if (result.Value)
            {
                // A fresh Guid is used only when the current base has no Domaine or Standard
                // perimeter for the origin domain. Otherwise that perimeter's Id is reused.
                Guid idPerimetre = Guid.NewGuid();
                Perimetre perimetreDomaine = listePerimetresDomainesExistants.FirstOrDefault(p => p.DomaineId == attributSauvegarde.DomaineId
                                                                                                  && (p.TypePerimetreId == TypePerimetre.Domaine || p.TypePerimetreId == TypePerimetre.Standard));
                if (perimetreDomaine != null)
                {
                    idPerimetre = perimetreDomaine.Id;
                }

                var resSauvegardePerim = ServiceProviderHelper<Transverses.Perimetres.IPerimetreService>.Instance.VerifierEtAjouterLienDomaineCourant(attributSauvegarde.DomaineId, idPerimetre);
                result.Merge(resSauvegardePerim);
                // The returned Value reports whether the link was verified or created, so a failed
                // creation makes the caller reject the restore.
                result.Value = resSauvegardePerim.IsSuccess;
            }

            return result;
        }
    }
}
