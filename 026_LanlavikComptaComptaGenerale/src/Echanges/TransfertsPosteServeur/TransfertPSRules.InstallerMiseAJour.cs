/*
 * Applies an update file received on this machine and converts update records between the current
 * and V1 shapes. InstallerMiseAjourParType picks one handler from the update's type. Each handler
 * compares the update with the machine's transfer preferences: workstation kind, machine name,
 * collaborator code or folder state. It then either copies the received file into a target folder
 * and deletes it, extracts it as a zip, or passes it to StockeMiseAJour, which streams it to the
 * data provider's storage service. The handler reports through estStocke whether the file went to
 * storage. The remaining methods throttle command-line launches, read a version from a setup file
 * name, decide whether a patch is newer, and map records and enums to and from their V1 forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Diagnostics;
using Ionic.Zip;
using Lanlavik.ServiceModel.Streaming;
using Trace = Lanlavik.Diagnostics.Trace;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Classe statique regroupant des méthodes de règles métiers liées 
    /// au Transferts Poste Serveur.
    /// </summary>
    public static partial class TransfertPSRules
    {
        /// <summary>
        /// Installe une mise à jour selon son type.
        /// </summary>
        /// <param name="fournisseurDonneesTPS">Fournisseur de données</param>
        /// <param name="miseAJourAInstaller">La mise à jour à installer.</param>
        /// <param name="cheminMaJRecu">Chemin d'accès pour la mise à jour sur le server.</param>
        /// <param name="estStocke">Un booléen indiquant si la mise à jour sera stockée.</param>
        /// <param name="cheminRepertoireAppMaJ">Le chemin d'accès à l'application de mises à jour.</param>
        /// <param name="instanceITransformateurPatchEnGenere">Interface pour utiliser la dll CO.Tools.FichierConfComptaGen pour la transfromation d'un fichier patch en un fichier generer.</param>
        /// <returns></returns>
        private static BusinessResult<bool> InstallerMiseAjourParType(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, out bool estStocke, string cheminRepertoireAppMaJ, ITransformateurPatchEnGenere instanceITransformateurPatchEnGenere)
        {
            // The handler's own Value is only used here to mark Collaborateur and Dossier updates
            // as finished. The Value this method returns is overwritten at the end with estStocke,
            // so to a caller it means "stored", not "installed".
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            var installMaj = new BusinessResult<bool>();
            installMaj.Value = false;
            // Only the Collaborateur and Dossier branches change EtatMiseAJour, and only when
            // their handler reports a local copy (IsSuccess and Value true). An update that was
            // stored, or of any other type, keeps the state it arrived with.
            switch (miseAJourAInstaller.TypeMiseAJour)
            {
                case TypeMiseAJour.Collaborateur:
                    installMaj = InstallerMiseAJourTypeCollaborateur(fournisseurDonneesTPS, miseAJourAInstaller, cheminRepertoireAppMaJ, cheminMaJRecu, out estStocke);
                    if (installMaj.IsSuccess && installMaj.Value)
                    {
                        miseAJourAInstaller.EtatMiseAJour = EtatMiseAJour.TransfertTermine;
                    }
                    break;
                case TypeMiseAJour.Dossier:
                    installMaj = InstallerMiseAJourTypeDossier(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, out estStocke);
                    if (installMaj.IsSuccess && installMaj.Value)
                    {
                        miseAJourAInstaller.EtatMiseAJour = EtatMiseAJour.TransfertTermine;
                    }
                    break;
                case TypeMiseAJour.Poste:
                    installMaj = InstallerMiseAJourTypePoste(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, cheminRepertoireAppMaJ, out estStocke);
                    break;
                case TypeMiseAJour.PosteTravail:
                    installMaj = InstallerMiseAjourTypePosteTravail(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, cheminRepertoireAppMaJ, out estStocke);
                    break;
                case TypeMiseAJour.Serveur:
                    installMaj = InstallerMiseAJourTypeServeur(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, cheminRepertoireAppMaJ, out estStocke);
                    break;
                // Both patch kinds share one handler, which checks the type again itself to decide
                // whether the file must go through the transformer before being copied.
                case TypeMiseAJour.Patch_Setup_RuleAndLocal:
                    installMaj = InstallerMiseAJourTypePatchSetup(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, out estStocke, instanceITransformateurPatchEnGenere);
                    break;

                case TypeMiseAJour.Patch:
                    installMaj = InstallerMiseAJourTypePatchSetup(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, out estStocke, instanceITransformateurPatchEnGenere);
                    break;
                // Any type not listed above, such as Maintenance or Parametrage, is treated as a
                // zip archive to extract.
                default:
                    installMaj = InstallerMiseAJourTypeAutre(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu, out estStocke);
                    break;
            }
            // The handler's result is merged into br before Value is replaced, so the handler's
            // outcome still reaches the caller even though its Value does not.
            br.Merge(installMaj);
            // Example: a collaborator update addressed to another machine is stored. The handler
            // returns Value false with estStocke true, so this method returns Value true and the
            // state stays unchanged.
            br.Value = estStocke;
            return br;
        }

        /// <summary>
        /// The parameter order differs from the other handlers: the application folder comes before
        /// the received file path, and the caller passes them in that order. The received file is
        /// either installed on this machine or stored for someone else.
        /// </summary>
        private static BusinessResult<bool> InstallerMiseAJourTypeCollaborateur(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminRepertoireAppMaJ, string cheminMaJRecu, out bool estStocke)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            // With no provider or no preferences, nothing happens: Value and estStocke stay false
            // and the received file is left where it is.
            if (fournisseurDonneesTPS != null && fournisseurDonneesTPS.PreferenceTransfertPosteServeur != null)
            {
                // The update belongs elsewhere if it names a destination machine other than this
                // one. It also belongs elsewhere if it names no machine but a collaborator code
                // other than the current user's. Both comparisons ignore case. Example:
                // NomPosteDest "PC2" on machine "pc1" is stored; an empty NomPosteDest with "AB"
                // on user "ab" is installed here; empty NomPosteDest and empty CodeColla are
                // installed here.
                if ((!string.IsNullOrEmpty(miseAJourAInstaller.NomPosteDest) && !fournisseurDonneesTPS.PreferenceTransfertPosteServeur.NomPoste.Equals(miseAJourAInstaller.NomPosteDest, System.StringComparison.OrdinalIgnoreCase)) || (string.IsNullOrEmpty(miseAJourAInstaller.NomPosteDest) && !string.IsNullOrEmpty(miseAJourAInstaller.CodeColla) && !fournisseurDonneesTPS.CodeCollaborateur.Equals(miseAJourAInstaller.CodeColla, System.StringComparison.OrdinalIgnoreCase)))
                {
                    var stockMaj = StockeMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu);
                    br.Merge(stockMaj);
                    // estStocke is set even when storage fails; the failure only travels through
                    // the merged result, and the received file is not deleted on this path.
                    estStocke = true;
                }
                else
                {
                    // The copy overwrites any file of the same name, and the received file is
                    // deleted only after the copy returns. If the copy throws, nothing is deleted
                    // and the exception leaves this method uncaught.
                    var destinationCopieMaj = SecurePath.SecureCombine(new string[] { cheminRepertoireAppMaJ, miseAJourAInstaller.NomFichier });
                    File.Copy(cheminMaJRecu, destinationCopieMaj, true);
                    File.Delete(cheminMaJRecu);
                    br.Value = true;
                }
            }
            return br;
        }

        private static BusinessResult<bool> InstallerMiseAJourTypeDossier(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, out bool estStocke)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            // If the folder lookup fails, returns an empty path, or points to a directory that
            // does not exist, nothing is copied or stored: Value and estStocke stay false and the
            // received file is kept.
            BusinessResult<string> res = fournisseurDonneesTPS.DonnerRepertoireDossier(miseAJourAInstaller.CodeDossier);
            br.Merge(res);
            if (br.IsSuccess && !string.IsNullOrEmpty(res.Value) && Directory.Exists(res.Value))
            {
                var installationUniquement = new BusinessResult<bool>();
                installationUniquement.Value = false;
                var dossierInfo = fournisseurDonneesTPS.DonnerInformationDossier(miseAJourAInstaller.CodeDossier);
                br.Merge(dossierInfo);
                // The file is only dropped into the folder when the folder is the original (Original). A
                // closed folder, a null info result or a failed lookup all fall back to storing
                // the update through the service.
                if (dossierInfo.IsSuccess && dossierInfo.Value != null && dossierInfo.Value.EtatDossier == TypeDossierTransfert.Original)
                {
                    var destinationCopieMaj = SecurePath.SecureCombine(new string[] { res.Value, miseAJourAInstaller.NomFichier });
                    File.Copy(cheminMaJRecu, destinationCopieMaj, true);
                    br.Value = true;
                }
                else
                {
                    estStocke = true;
                    installationUniquement = StockeMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu);
                    br.Merge(installationUniquement);
                }
                // The received file is removed only after a successful local copy. When the update
                // was stored, the file stays on disk because the storage call reads it from that
                // path.
                if (br.Value && !estStocke)
                {
                    File.Delete(cheminMaJRecu);
                }
            }
            return br;
        }

        /// <summary>
        /// Recupere le chemin du repertoire de mise à jour de l'bellatro update (repertoire surveillé)
        /// </summary>
        /// <returns>le chemin du repertoire de deploiement de l'bellatro update</returns>
        private static string DonnerCheminDeploiementUpdate()
        {
            // On a 64-bit Windows the folder under Program Files (x86) is used, otherwise the one
            // under Program Files; the rest of the path is identical. Files copied here are the
            // ones the patch handler drops for deployment.
            string cheminRepertoireApp = @"C:\Program Files (x86)\Bellatro Updater Service\data\Param.US\Deployment\Downloaded";
            if (!Environment.Is64BitOperatingSystem)
            {
                cheminRepertoireApp = @"C:\Program Files\Bellatro Updater Service\data\Param.US\Deployment\Downloaded";
            }
            return cheminRepertoireApp;
        }

        /// <summary>
        /// The machine kind decides the outcome. TypePoste.Server stores the file, TypePoste.Poste
        /// copies it into the deployment folder, and any other kind, for example Serveur, does
        /// nothing and returns Value false. TypePoste is read with .Value, so the preference must
        /// be set.
        /// </summary>
        private static BusinessResult<bool> InstallerMiseAJourTypePatchSetup(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, out bool estStocke, ITransformateurPatchEnGenere instanceITransformateurPatchEnGenere)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value == TypePoste.Server)
            {
                estStocke = true;
                br.Merge(StockeMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu));
            }
            else if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value == TypePoste.Poste)
            {
                // The destination keeps the update's own file name inside the deployment folder,
                // so a later patch with the same name replaces the earlier one.
                string cheminRepertoireAppMaJ = SecurePath.SecureCombine(new string[] { DonnerCheminDeploiementUpdate(), miseAJourAInstaller.NomFichier });

                // Only Patch_Setup_RuleAndLocal goes through the transformer, and only when one
                // was supplied. The transformer gets the received path before the copy, so
                // whatever it does to that file is what gets copied.
                if (instanceITransformateurPatchEnGenere != null && object.Equals(miseAJourAInstaller.TypeMiseAJour, TypeMiseAJour.Patch_Setup_RuleAndLocal))
                {
                    instanceITransformateurPatchEnGenere.TransformerPatchEnGenerer(cheminMaJRecu);
                }

                File.Copy(cheminMaJRecu, cheminRepertoireAppMaJ, true);
                br.Value = true;
            }
            // Deletion follows only a local copy; on the server branch the file is kept for
            // storage, and on an unrecognised machine kind Value is false so it is kept too.
            if (br.Value && !estStocke)
            {
                File.Delete(cheminMaJRecu);
            }
            return br;
        }

        /// <summary>
        /// Lance l'installation de la mise à jour.
        /// </summary>
        /// <param name="fournisseurDonneesTPS">Fournisseur de données</param>
        /// <param name="miseAJourAInstaller">La mise à jour à installer.</param>
        /// <param name="cheminMaJRecu">Chemin d'accès pour la mise à jour sur le server.</param>
        /// <param name="cheminRepertoireAppMaJ">Le chemin d'accès à l'application de mises à jour.</param>
        /// <param name="estStocke">Un booléen indiquant si la mise à jour sera stockée.</param>
        /// <returns></returns>
        private static BusinessResult<bool> InstallerMiseAJourTypePoste(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, string cheminRepertoireAppMaJ, out bool estStocke)
        {
            // The file is copied into the application folder on every kind of machine. Machines
            // other than Poste then also store it. Example: on a server the update is both copied
            // and stored, estStocke is true and the received file is kept.
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            string destinationCopieMaj = SecurePath.SecureCombine(new string[] { cheminRepertoireAppMaJ, miseAJourAInstaller.NomFichier });
            File.Copy(cheminMaJRecu, destinationCopieMaj, true);
            br.Value = true;
            var ajoutSuccesMiseAJour = new BusinessResult<bool>();
            ajoutSuccesMiseAJour.Value = false;
            if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value != TypePoste.Poste)
            {
                estStocke = true;
                ajoutSuccesMiseAJour = StockeMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu);
                br.Merge(ajoutSuccesMiseAJour);
            }
            if (br.Value && !estStocke)
            {
                File.Delete(cheminMaJRecu);
            }
            return br;
        }

        /// <summary>
        /// Unlike the Poste handler, the copy and the storage exclude each other here. A Poste
        /// machine copies and deletes the received file. Any other kind only stores it, so Value
        /// stays false there while estStocke becomes true.
        /// </summary>
        private static BusinessResult<bool> InstallerMiseAjourTypePosteTravail(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, string cheminRepertoireAppMaJ, out bool estStocke)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value == TypePoste.Poste)
            {
                string destinationCopieMaj = SecurePath.SecureCombine(new string[] { cheminRepertoireAppMaJ, miseAJourAInstaller.NomFichier });
                File.Copy(cheminMaJRecu, destinationCopieMaj, true);
                br.Value = true;
            }
            var ajoutSuccesMiseAJour = new BusinessResult<bool>();
            ajoutSuccesMiseAJour.Value = false;
            if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value != TypePoste.Poste)
            {
                estStocke = true;
                ajoutSuccesMiseAJour = StockeMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu);
                br.Merge(ajoutSuccesMiseAJour);
            }
            if (br.Value && !estStocke)
            {
                File.Delete(cheminMaJRecu);
            }
            return br;
        }

        /// <summary>
        /// Poste machines ignore server updates: Value false, nothing copied. Other kinds copy the
        /// file. This handler never stores, so estStocke always stays false.
        /// </summary>
        private static BusinessResult<bool> InstallerMiseAJourTypeServeur(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, string cheminRepertoireAppMaJ, out bool estStocke)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value != TypePoste.Poste)
            {
                string destinationCopieMaj = SecurePath.SecureCombine(new string[] { cheminRepertoireAppMaJ, miseAJourAInstaller.NomFichier });
                File.Copy(cheminMaJRecu, destinationCopieMaj, true);
                // TypePoste.Server and TypePoste.Serveur are distinct values. With Server the
                // received file is deleted after the copy; with Serveur it is kept.
                if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value != TypePoste.Serveur)
                {
                    File.Delete(cheminMaJRecu);
                }
                br.Value = true;
            }
            return br;
        }

        /// <summary>
        /// A destination folder on the update is required. Without one an error is added and Value
        /// is false. With one, the received file is opened as a zip archive and all its entries are
        /// extracted.
        /// </summary>
        private static BusinessResult<bool> InstallerMiseAJourTypeAutre(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, out bool estStocke)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            br.Value = false;
            estStocke = false;
            bool installationMajReussie = false;
            if (string.IsNullOrEmpty(miseAJourAInstaller.RepertoireDestination))
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecInstallationMaJAutreSansRepDest");
            }
            else
            {
                using (ZipFile objectZip = new ZipFile(cheminMaJRecu))
                {
                    if (objectZip != null)
                    {
                        // The extraction folder comes from
                        // ZipFileHelper.RecupererRepertoireDestination applied to the archive, and
                        // existing files there are overwritten without notice.
                        objectZip.ExtractAll(ZipFileHelper.RecupererRepertoireDestination(objectZip), ExtractExistingFileAction.OverwriteSilently);
                        installationMajReussie = true;
                    }
                }
                var ajoutSuccesMiseAJour = new BusinessResult<bool>();
                ajoutSuccesMiseAJour.Value = false;
                // As in the other handlers, any machine other than Poste also stores the archive,
                // and that keeps the received file on disk.
                if (fournisseurDonneesTPS.PreferenceTransfertPosteServeur.TypePoste.Value != TypePoste.Poste)
                {
                    estStocke = true;
                    ajoutSuccesMiseAJour = StockeMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu);
                    br.Merge(ajoutSuccesMiseAJour);
                }
                // On a Poste machine the archive is deleted once extraction has returned. An
                // exception while opening or extracting the archive leaves this method before any
                // deletion.
                if (!estStocke)
                {
                    File.Delete(cheminMaJRecu);
                }
            }
            // Value reports the extraction only; a storage failure is visible through the merged
            // errors, not through Value.
            br.Value = installationMajReussie;
            return br;
        }

        /// <summary>
        /// Stocke une mise à jour.
        /// </summary>
        /// <param name="fournisseurDonneesTPS">Fournisseur de données</param>
        /// <param name="miseAJourAInstaller">La mise à jour à stocker.</param>
        /// <param name="cheminMaJRecu">Le chemin d'accès à la mise à stocker.</param>
        /// <returns></returns>
        /// [COCYC-112] - retour du booléen idDeplacement par le service
        public static BusinessResult<bool> StockeMiseAJour(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu)
        {
            // Parameters are built from the update, the collaborator storage mode (the enum
            // default when the preference is unset), the file path and its creation time. The file
            // is then opened read-only and its stream handed to the provider's StockerMiseAJour.
            // Value is the service's EstFichierDeplace flag, not the success of the call.
            BusinessResult<bool> br = new BusinessResult<bool>();
            ParametresStockageMiseAJourStream parametresIn = new ParametresStockageMiseAJourStream()
            {
                MiseAJour = miseAJourAInstaller,
                ModeStockageCollab = fournisseurDonneesTPS.PreferenceTransfertPosteServeur.ModeStockageCollaborateur.GetValueOrDefault(),
                CheminCompletMiseAJour = cheminMaJRecu,
                DateCreationFichier = new System.IO.FileInfo(cheminMaJRecu).CreationTime
            };
            // Only the I/O and security exceptions listed below are caught. Each is traced and
            // turned into the same business error. Any other exception thrown by the provider
            // passes through to the caller.
            try
            {
                using (var inputFileStream = new FileStream(cheminMaJRecu, FileMode.Open, FileAccess.Read))
                {
                    parametresIn.InStream = inputFileStream;
                    using (RetourStockageMiseAJourStream retourOut = fournisseurDonneesTPS.StockerMiseAJour(parametresIn))
                    {
                        br.Merge(retourOut.Br);
                        br.Value = retourOut.EstFichierDeplace;
                    }
                }
            }
            catch (NotSupportedException exc)
            {
                Trace.Write(exc);
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
            }
            catch (DirectoryNotFoundException exc)
            {
                Trace.Write(exc);
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
            }
            catch (SecurityException sse)
            {
                Trace.Write(sse);
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
            }
            catch (FileNotFoundException exc)
            {
                Trace.Write(exc);
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
            }
            catch (IOException ioe)
            {
                Trace.Write(ioe);
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
            }
            finally
            {
                parametresIn.InStream?.Dispose();
            }
            return br;
        }

        /// <summary>
        /// Vérifie que la machine doit réaliser la ligne de commande associées au TransfertPS Service. Cela a pour but de limiter le nombre de lignes 
        /// de commandes en traity en simultané pour éviter de perturber l'environnement machine.
        /// </summary>
        /// <param name="nbInstanceTortaliaMax">Number of authorized TORTALIA instances</param>
        /// <returns>True si la ligne de commande peut être exécutée, false sinon</returns>
        public static bool EstLancementTortaliaLigneCommandeRealisable(int? nbInstanceTortaliaMax)
        {
            // Only processes with this exact name in the current Windows session are counted, so
            // other users' sessions on the same server do not use up this session's quota.
            Process[] processlist = Process.GetProcessesByName("CO.Application");
            int currentSessionID = Process.GetCurrentProcess().SessionId;

            Process[] sameSessionProcesses = processlist.Where(p => p.SessionId == currentSessionID).ToArray();

            //Recuperer le nombre d'instances autorisées : 
            int nbInstanceAutorisees = 5;

            // The limit comes from the argument when it is positive. Otherwise it comes from a
            // positive integer in a file resolved against the current directory. Otherwise it
            // stays 5. int.TryParse accepts surrounding whitespace, so a file containing "3" and a
            // line break gives 3.
            if (nbInstanceTortaliaMax.HasValue && nbInstanceTortaliaMax.Value > 0)
            {
                nbInstanceAutorisees = nbInstanceTortaliaMax.Value;
            }
            else if (File.Exists("TransfPSService.bellatro"))
            {
                string fileContents = File.ReadAllText("TransfPSService.bellatro");
                int nbInstanceMaxConf;
                if (!string.IsNullOrEmpty(fileContents) && int.TryParse(fileContents, out nbInstanceMaxConf))
                {
                    if (nbInstanceMaxConf > 0)
                    {
                        nbInstanceAutorisees = nbInstanceMaxConf;
                    }
                }
            }

            // The check is strict: with a limit of 5, four running instances allow another launch
            // and five do not.
            return sameSessionProcesses.Length < nbInstanceAutorisees;
        }

        /// <summary>
        /// Extrait la version d'un chemin d'accès du fichier setup de mise à jour patch
        /// </summary>
        /// <param name="nomFichierSetupPatch">chemin d'accès du fichier setup</param>
        /// <returns>Retourne la version FullPatchRevision</returns>
        public static string ExtraireVersionDepuisNomFichier(string nomFichierSetupPatch)
        {
            // The name is upper-cased with the current UI culture first, so it only matches when
            // the NomFichierSetup prefix is itself upper case. A name without that prefix, or an
            // empty one, gives an empty string.
            var valeurVersion = string.Empty;
            if (!string.IsNullOrEmpty(nomFichierSetupPatch))
            {
                nomFichierSetupPatch = nomFichierSetupPatch.ToUpper(CultureInfo.CurrentUICulture);
                if (nomFichierSetupPatch.StartsWith(NomFichierSetup))
                {
                    // Replace removes every occurrence of the prefix and of ".EXE", not only the
                    // leading or trailing one.
                    nomFichierSetupPatch = nomFichierSetupPatch.Replace(NomFichierSetup, "");
                    nomFichierSetupPatch = nomFichierSetupPatch.Replace(".EXE", "");
                    // Everything from "REV" onward is cut off. When "REV" sits at index 0 or is
                    // absent, the whole remainder is kept.
                    int indexREV = nomFichierSetupPatch.IndexOf("REV", System.StringComparison.CurrentCultureIgnoreCase);
                    if (indexREV > 0)
                    {
                        valeurVersion = nomFichierSetupPatch.Remove(indexREV, (nomFichierSetupPatch.Length - indexREV));
                    }
                    else
                    {
                        valeurVersion = nomFichierSetupPatch;
                    }
                    // One trailing dot and then one trailing underscore are removed, in that
                    // order. Example: prefix + "12.3.4_REV5.EXE" becomes "12.3.4_REV5", then
                    // "12.3.4_", then "12.3.4".
                    if (valeurVersion.EndsWith("."))
                    {
                        valeurVersion = valeurVersion.Remove((valeurVersion.Length - 1), 1);
                    }
                    if (valeurVersion.EndsWith("_"))
                    {
                        valeurVersion = valeurVersion.Remove((valeurVersion.Length - 1), 1);
                    }
                }
            }
            return valeurVersion;
        }

        /// <summary>
        /// Vérifie si la mise à jour recupérée du serveur est à installer 
        /// </summary>
        /// <param name="miseAJourCourante">Mise à jour courante</param>
        /// <param name="versionApplicationCourante">Version Application courante</param>
        /// <returns>True si Success False sinon</returns>
        public static bool EstMiseAJourAInstaller(MiseAJour miseAJourCourante, Version versionApplicationCourante)
        {
            // The default is to install. A null update, a non-patch update, or a patch whose file
            // name yields no parseable version is always reported as to install.
            var estMiseAJourAInstaller = true;
            if (miseAJourCourante != null && miseAJourCourante.TypeMiseAJour == TypeMiseAJour.Patch &&
                    VersionUtils.TryParse(TransfertPSRules.ExtraireVersionDepuisNomFichier(miseAJourCourante.NomFichier), out Version maj) == true)
            {
                // vérifier si une MAJ est à instaler ou si la version actuelle n'est pas plus à jour que la MAJ
                estMiseAJourAInstaller = (VersionUtils.Compare(maj, versionApplicationCourante) > 0);
            }
            return estMiseAJourAInstaller;
        }

        /// <summary>
        /// A null input gives an empty list rather than null. A null element becomes a null entry,
        /// because the single-item conversion returns null for it.
        /// </summary>
        public static List<HistoMiseAJourV1> TransformerEnListeHistoriqueMiseAJourV1(List<HistoMiseAJour> listeHistoMaj)
        {
            List<HistoMiseAJourV1> listereturn = new List<HistoMiseAJourV1>();
            if (listeHistoMaj != null)
            {
                foreach (HistoMiseAJour histo in listeHistoMaj)
                {
                    listereturn.Add(TransformerEnHistoriqueMiseAJourV1(histo));
                }
            }
            return listereturn;
        }

        /// <summary>
        /// Only the six fields shown are carried into the V1 record. A null history entry gives
        /// null.
        /// </summary>
        public static HistoMiseAJourV1 TransformerEnHistoriqueMiseAJourV1(HistoMiseAJour histoMaj)
        {
            HistoMiseAJourV1 histoMajVieux = null;
            if (histoMaj != null)
            {
                histoMajVieux = new HistoMiseAJourV1()
                {
                    DateTransfert = histoMaj.DateTransfert,
                    EstTerminee = histoMaj.EstTerminee,
                    EstTransfertSuppression = histoMaj.EstTransfertSuppression,
                    IdMiseAJour = histoMaj.IdMiseAJour,
                    NomPosteDest = histoMaj.NomPosteDest,
                    NomPosteOrigine = histoMaj.NomPosteOrigine

                };
            }
            return histoMajVieux;
        }

        /// <summary>
        /// The list and each of its elements are dereferenced directly, so neither may be null
        /// here. The state and type enums go through the mapping methods below rather than a
        /// numeric cast.
        /// </summary>
        public static List<MiseAJour> TransformerEnMiseAJours(List<MiseAJourV1> majV1)
        {
            List<MiseAJour> retour = new List<MiseAJour>();
            foreach (MiseAJourV1 majVieux in majV1)
            {
                retour.Add(new MiseAJour()
                {
                    CodeColla = majVieux.CodeColla,
                    CodeDossier = majVieux.CodeDossier,
                    CodeSite = majVieux.CodeSite,
                    DateFichier = majVieux.DateFichier,
                    EmplacementFichier = majVieux.EmplacementFichier,
                    EtatMiseAJour = TransformerEnEtatMiseAJour(majVieux.EtatMiseAJour),
                    IdMiseAJour = majVieux.IdMiseAJour,
                    NomFichier = majVieux.NomFichier,
                    NomPosteDest = majVieux.NomPosteDest,
                    NomPosteOrigine = majVieux.NomPosteOrigine,
                    NomServeurDest = majVieux.NomServeurDest,
                    RepertoireDestination = majVieux.RepertoireDestination,
                    TypeMiseAJour = TransformerEnTypeMiseAJour(majVieux.TypeMiseAJour)
                });
            }
            return retour;
        }

        /// <summary>
        /// A null update gives null. All scalar fields are copied as they are, and the state and
        /// type are mapped through the V1 conversion methods.
        /// </summary>
        public static MiseAJourV1 TransformerEnMiseAJourV1(MiseAJour maj)
        {
            MiseAJourV1 retour = null;
            if (maj != null)
            {
                retour = new MiseAJourV1()
                {
                    CodeColla = maj.CodeColla,
                    CodeDossier = maj.CodeDossier,
                    CodeSite = maj.CodeSite,
                    DateFichier = maj.DateFichier,
                    EmplacementFichier = maj.EmplacementFichier,
                    EtatMiseAJour = TransformerEnEtatMiseAJourV1(maj.EtatMiseAJour),
                    IdMiseAJour = maj.IdMiseAJour,
                    NomFichier = maj.NomFichier,
                    NomPosteDest = maj.NomPosteDest,
                    NomPosteOrigine = maj.NomPosteOrigine,
                    NomServeurDest = maj.NomServeurDest,
                    RepertoireDestination = maj.RepertoireDestination,
                    TypeMiseAJour = TransformerEnTypeMiseAJourV1(maj.TypeMiseAJour),
                };
            }
            return retour;
        }

        #region transfo
        /// <summary>
        /// Each known state maps to the V1 member of the same name. Any other value, for example
        /// one added later to the enum, is reported as TransfertTermine.
        /// </summary>
        public static EtatMiseAJourV1 TransformerEnEtatMiseAJourV1(EtatMiseAJour etatMiseAJour)
        {
            EtatMiseAJourV1 result = new EtatMiseAJourV1();
            switch (etatMiseAJour)
            {
                case EtatMiseAJour.Aucun:
                    result = EtatMiseAJourV1.Aucun;
                    break;
                case EtatMiseAJour.TransfertTermine:
                    result = EtatMiseAJourV1.TransfertTermine;
                    break;
                case EtatMiseAJour.TransfertARenouveler:
                    result = EtatMiseAJourV1.TransfertARenouveler;
                    break;
                case EtatMiseAJour.TransfertEchecCodeRetourComportementInconnu:
                    result = EtatMiseAJourV1.TransfertEchecCodeRetourComportementInconnu;
                    break;
                default:
                    result = EtatMiseAJourV1.TransfertTermine;
                    break;
            }
            return result;
        }

        /// <summary>
        /// This mapping is the reverse of the one above, with the same fallback: an unknown V1
        /// state is treated as TransfertTermine.
        /// </summary>
        public static EtatMiseAJour TransformerEnEtatMiseAJour(EtatMiseAJourV1 etatMiseAJourV1)
        {
            EtatMiseAJour result = new EtatMiseAJour();
            switch (etatMiseAJourV1)
            {
                case EtatMiseAJourV1.Aucun:
                    result = EtatMiseAJour.Aucun;
                    break;
                case EtatMiseAJourV1.TransfertTermine:
                    result = EtatMiseAJour.TransfertTermine;
                    break;
                case EtatMiseAJourV1.TransfertARenouveler:
                    result = EtatMiseAJour.TransfertARenouveler;
                    break;
                case EtatMiseAJourV1.TransfertEchecCodeRetourComportementInconnu:
                    result = EtatMiseAJour.TransfertEchecCodeRetourComportementInconnu;
                    break;
                default:
                    result = EtatMiseAJour.TransfertTermine;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The result is the numeric value of the current TypePoste enum, not of a V1 enum. Poste,
        /// Server and Serveur keep their own number, and any other value is reported as Poste.
        /// </summary>
        public static int TransformerEnTypePosteV1(TypePoste typePoste)
        {
            switch (typePoste)
            {
                case TypePoste.Poste:
                    return (int)TypePoste.Poste;
                case TypePoste.Server:
                    return (int)TypePoste.Server;
                case TypePoste.Serveur:
                    return (int)TypePoste.Serveur;
                default:
                    return (int)TypePoste.Poste;
            }
        }

        /// <summary>
        /// Patch maps to the V1 member spelt in lower case, patch. Any type without a V1
        /// counterpart falls back to Parametrage.
        /// </summary>
        public static TypeMiseAJourV1 TransformerEnTypeMiseAJourV1(TypeMiseAJour maj)
        {
            TypeMiseAJourV1 result = new TypeMiseAJourV1();
            switch (maj)
            {
                case TypeMiseAJour.PosteTravail:
                    result = TypeMiseAJourV1.PosteTravail;
                    break;
                case TypeMiseAJour.Poste:
                    result = TypeMiseAJourV1.Poste;
                    break;
                case TypeMiseAJour.Dossier:
                    result = TypeMiseAJourV1.Dossier;
                    break;
                case TypeMiseAJour.Collaborateur:
                    result = TypeMiseAJourV1.Collaborateur;
                    break;
                case TypeMiseAJour.Maintenance:
                    result = TypeMiseAJourV1.Maintenance;
                    break;
                case TypeMiseAJour.Parametrage:
                    result = TypeMiseAJourV1.Parametrage;
                    break;
                case TypeMiseAJour.Serveur:
                    result = TypeMiseAJourV1.Serveur;
                    break;
                case TypeMiseAJour.Patch:
                    result = TypeMiseAJourV1.patch;
                    break;
                case TypeMiseAJour.Patch_Setup_RuleAndLocal:
                    result = TypeMiseAJourV1.Patch_Setup_RuleAndLocal;
                    break;
                default:
                    result = TypeMiseAJourV1.Parametrage;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The list must not be null. Null elements become null entries through
        /// TransformerEnMiseAJourV1.
        /// </summary>
        public static List<MiseAJourV1> TransformerEnListeMiseAJourV1(List<MiseAJour> listeMiseAJour)
        {
            var retour = new List<MiseAJourV1>();
            foreach (var maj in listeMiseAJour)
            {
                retour.Add(TransfertPSRules.TransformerEnMiseAJourV1(maj));
            }
            return retour;
        }
        #endregion transfo


    }
}
