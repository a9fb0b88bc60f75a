/*
 * Finds the .scu files of the update and base update directories, applies each as a user
 * preference refresh scenario to the current domain, and records every outcome in one treatment
 * report. ExecuteInterne creates the report and saves it through the report service before
 * touching any file; only if that first save succeeds does it loop over the files. For each file
 * it calls TraiteFichier and then saves the same report again. TraiteFichier loads the scenario,
 * checks its domain against the client's domain, asks the service to apply it, and deletes the
 * file only when every step succeeded.
 */
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Intègre les fichiers de scénario d'actualisation des préférences utilisateur (.scu) présents dans les répertoires de mise à jour
    /// </summary>
    public class TraitementIntegrationFichiersSCU : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition">info sur le traitement</param>
        /// <param name="notifiable">permet de notifier d'integrer les resultats d'execution</param>
        /// <param name="comportementEnCasErreur">permet de savoir si l'on doit onpudier les erreurs ou les bloquer</param>
        /// <param name="donneesPartagees">permet de partager les informations entre les différents traitement ordonnés</param>
        public TraitementIntegrationFichiersSCU(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.scu", true)
        {
        }

        #endregion Constructeur

        #region Propriétés

        #region override

        /// <summary>
        /// Libellé du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersSCU");
            }
        }

        /// <summary>
        /// Initialiser la liste des répertoires où l'on doit chercher les fichiers à traiter (uniquement pour les répertoires cibles)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            // Both directories are registered, so .scu files from either one are processed.
            AjouterRepertoireMAJ();
            AjouterRepertoireMAJBase();
        }

        #endregion override

        #endregion Propriétés

        #region Méthodes

        #region Méthodes protégée

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult bResult = new BusinessResult();

            // With no matching file, no report is created or saved and an empty successful result
            // is returned.
            if (PossedeFichiersATraiter)
            {
                BusinessResult<TreatmentReport> rapport = new BusinessResult<TreatmentReport>();

                var rapportParameters = new TreatmentReportParameters();
                rapportParameters.TreatmentReports = new List<TreatmentReport>();

                // One report is created for the whole run; each TraiteFichier call receives this
                // same instance, and CompleterRapport adds to it.
                rapport.Value = ScenarioActuPrefUtilRules.CreerRapport(ClientContext.Current.DomainId, ClientContext.Current.AuthenticatedUser.Login);
                rapportParameters.TreatmentReports.Add(rapport.Value);

                // The report is persisted before any file is handled; if this save fails, the loop
                // is skipped and no file is applied or deleted.
                using (var streamResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(rapportParameters))
                {
                    rapport.Merge(streamResponse.Br);

                    if (rapport.IsSuccess)
                    {
                        int i = 0;
                        foreach (string nomFichier in FichiersATraiter)
                        {
                            // The loop does not stop on a failed file, so every remaining file is
                            // still attempted.
                            BusinessResult<TreatmentReport> processFileResult = TraiteFichier(rapport.Value, nomFichier);
                            
                            // The parameters object is reused, so clearing it before the add keeps
                            // exactly one entry and each save sends the current report once.
                            if (!rapportParameters.TreatmentReports.IsNullOrEmpty())
                            {
                                rapportParameters.TreatmentReports.Clear();
                            }

                            rapportParameters.TreatmentReports.Add(rapport.Value);

                            // Saving after each file persists the report as it stands, so files
                            // already handled are recorded even if a later one fails.
                            using (var streamResponse2 = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(rapportParameters))
                            {  
                                processFileResult.Merge(streamResponse2.Br);
                            }

                            // Errors are collected on the report result, which is passed back to
                            // the caller once the run is over.
                            rapport.Merge(processFileResult);

                            ++i;
                            // Progress is shown as count over total, for example "2/5" after the
                            // second of five files.
                            OnProgressTraitementInterne(i.ToString() + "/" + FichiersATraiter.Count.ToString());
                        }
                    }
                }

                // The report result carries the errors of the first save, of every file and of
                // every later save.
                bResult.Merge(rapport);
            }
            return bResult;
        }

        #endregion Méthodes protégée

        #region Méthodes privées

        /// <summary>
        /// Traite le fichier : créé le scénario et l'applique au domaine courant
        /// </summary>
        /// <param name="rapport">rapport de traitement</param>
        /// <param name="cheminFichier">le fichier à traiter</param>
        private static BusinessResult<TreatmentReport> TraiteFichier(TreatmentReport rapport, string cheminFichier)
        {
            var bResult = new BusinessResult<TreatmentReport>();
            // Value holds the shared report, so the result handed back to the loop refers to the
            // same instance.
            bResult.Value = rapport;

            ScenarioActuPrefUtil scenarioTraite = null;
            BusinessResult<ScenarioActuPrefUtil> bResultScenario = ScenarioActuPrefUtilRules.ChargerScenario(cheminFichier);
            bResult.Merge(bResultScenario);

            // The domain check runs only when the file loaded, because bResultScenario.Value is
            // read here.
            if (bResult.IsSuccess)
            {
                bResult.Merge(ScenarioActuPrefUtilRules.VerifierCoherenceDomaine(bResultScenario.Value.DomaineId, ClientContext.Current.DomainId));
            }

            if (bResult.IsSuccess)
            {
                scenarioTraite = bResultScenario.Value;
            }
            else
            {
                // A failed load or domain check adds a second error naming the file;
                // scenarioTraite stays null, so the apply step below is skipped.
                bResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.FichierScenarionNonTraite", cheminFichier);
            }

            // Application needs a loaded scenario whose domain equals the current domain.
            if (bResult.IsSuccess && scenarioTraite != null && scenarioTraite.DomaineId == ClientContext.Current.DomainId)
            {
                BusinessResult bResultActualisation = ServiceProviderHelper<IScenarioActuPrefUtilService>.Instance.Actualiser(scenarioTraite);
                bResult.Merge(bResultActualisation);

                if (bResult.IsSuccess)
                {
                    // The file is deleted only after a successful refresh, so a file that failed
                    // stays in its directory for a later run.
                    File.Delete(cheminFichier);
                }
                else
                {
                    // A failed refresh adds an error naming the file, alongside the errors merged
                    // from the service.
                    bResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.FichierScenarionNonTraite", cheminFichier);
                }
            }

            // CompleterRapport runs on every path, receiving a null scenario when loading or the
            // domain check failed.
            ScenarioActuPrefUtilRules.CompleterRapport(bResult, scenarioTraite);

            return bResult;
        }

        #endregion Méthodes privées

        #endregion Méthodes
    }
}
