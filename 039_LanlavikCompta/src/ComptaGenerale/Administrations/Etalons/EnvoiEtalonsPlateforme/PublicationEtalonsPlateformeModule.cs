/*
 * Loads the folders eligible for platform sending into a read-only list, then backs up and uploads
 * the ones the user selects. VerifierEtValiderSaisie must pass before
 * EnvoyerDossiersVersPlateforme is called; the form's Closing handler follows that order when the
 * dialog closes with OK. For each selected folder, a backup file is created and then sent through
 * the platform file exchange helper. Every partial result is merged into one BusinessResult. The
 * folder that was open beforehand is reopened at the end, even after an error.
 */
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.IO;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme
{
    /// <summary>
    /// Module du F9334 - Publication des étalons pour la plateforme
    /// </summary>
    public class PublicationEtalonsPlateformeModule :
        UIListModule<DossierEtalonPourEnvoiPlateformeUI, PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView>
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public PublicationEtalonsPlateformeModule() : base(UIModuleBaseOptions.ReadOnly)
        {
        }

        /// <summary>
        /// Méthode lancée au démarrage du Module
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // The list starts empty, so if loading fails, the grid is still loaded, just with no
            // rows.
            BusinessResult<List<DossierEtalon>> resultListe =
                ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeEtalonsAptesPourEnvoiPlateforme();
            List<DossierEtalonPourEnvoiPlateformeUI> listeDossierUI = new List<DossierEtalonPourEnvoiPlateformeUI>();
            if (CheckBusinessResult(resultListe))
            {
                listeDossierUI.AddRange(DossierEtalonPourEnvoiPlateformeTransformation.DossiersEtalonVersDossiersPourEnvoiPlateforme(resultListe.Value));
            }
            // Runs whether or not the service call succeeded; an error is reported by
            // CheckBusinessResult instead of leaving the grid unloaded.
            CurrentItems.LoadEntities(listeDossierUI);
        }

        /// <summary>
        /// Méthode vérifiant qu'on a bien un dossier sélectionné et qu'on a obtenu une confirmation de l'utilisateur
        /// </summary>
        public bool VerifierEtValiderSaisie()
        {
            // Returns false in two cases: an empty selection, which raises a mandatory-data error,
            // or a confirmation other than OK, which raises no error.
            bool retour = true;
            if (CurrentItems.SelectedItems.IsEmpty())
            {
                retour = false;
                CheckBusinessError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.AucunDossierSelectionne");
            }
            else if (DialogBox.Confirm("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.MessageConfirmation") != MessageBoxResult.OK)
            {
                retour = false;
            }
            return retour;
        }

        /// <summary>
        /// Méthode pour l'envoi des dossiers selectionnés dans la liste
        /// </summary>
        /// <returns>Result contenant les informations importantes du traitement</returns>
        public BusinessResult EnvoyerDossiersVersPlateforme()
        {
            Wait ecran = new Wait();
            // Captured before any backup so the finally block can restore it; an empty code means
            // no folder was open, and the out-of-folder context is reopened instead.
            string dossierCourant = EntreeComptaUIContext.DefaultContext.CodeDossier;
                
            BusinessResult resultat = new BusinessResult();
            List<DossierEtalonPourEnvoiPlateformeUI> selection = CurrentItems.SelectedItems.Select(dos => dos.Entity).ToList();
            // Two progress steps per folder, one after the backup and one after the send step. For
            // example, 3 folders give 6 steps; a break after a failed upload skips that folder's
            // second step.
            ecran.Start(WaitOptions.None, selection.Count * 2, "ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitle", string.Empty);
            try
            {
                //Obtention du path ou le dossier sera sauvegardé avec les parametres utilisateurs ou bien le path temporaire si pas d'user
                string path = Path.Combine(ApplicationHelper.ObtenirRepertoireDossiers(), string.Format(@"B{0}W\", Path.GetFileName(ClientContext.Current.DataBaseName)));
                if (!string.IsNullOrEmpty(path))
                {
                    foreach (DossierEtalonPourEnvoiPlateformeUI dossierEtalon in selection)
                    {
                        ecran.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.SauvegardeDossier", dossierEtalon.Code);
                        
                        // A new helper is built for each folder, bound to this module and the
                        // authenticated user's id.
                        EchangeFichierPlateformeHelperClient echangeHelper = new EchangeFichierPlateformeHelperClient(this, ClientContext.Current.AuthenticatedUser.Id);
                        //Sauvegarde du dossier.
                        BusinessResult<FileInfo> resultSauvegarde = SauvegardeHelper.CreerSauvegardeDossier(dossierEtalon.Code, path, true, false);
                        // Merged even on failure; a failed backup skips the upload but the loop
                        // moves on to the next folder.
                        resultat.Merge(resultSauvegarde);
                        ecran.ProgressOne();
                        if (resultSauvegarde.IsSuccess)
                        {
                            ecran.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.EnvoiDossier", dossierEtalon.Code);
                            BusinessResult<bool> resultEnvoi = echangeHelper.EnvoyerUnFichier(dossierEtalon.Code, resultSauvegarde.Value.FullName, TypeFluxFichier.EtalonComptable, string.Empty);
                            resultat.Merge(resultEnvoi);
                            // A failed upload stops the whole run: the remaining folders are
                            // neither backed up nor sent.
                            if (!resultEnvoi.IsSuccess)
                            {
                                break;
                            }
                        }
                        ecran.ProgressOne();
                    }
                }
                else
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.DossierSauvegardeintrouvable");
                }

            }
            finally
            {
                // Runs even if an exception escapes the loop, so the earlier folder context is
                // always reopened.
                if (string.IsNullOrEmpty(dossierCourant))
                {
                    resultat.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));
                }
                else
                {
                    resultat.Merge(ChoixEntreeDossierHelper.OuvrirDossier(dossierCourant));
                }
                // The wait screen is stopped only after the context has been reopened, so it
                // covers that step too.
                ecran.Stop();
            }
            // Holds every backup, upload and reopen outcome, including errors from folders that
            // failed earlier in the loop.
            return resultat;
        }
    }
}
