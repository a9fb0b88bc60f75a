/*
 * Loads and saves scenario files for the user-preference refresh and manages the default folder
 * that holds them. Loading opens the file and parses it through ScenarioActuPrefUtilRules. It then
 * checks the scenario's domain against the current context and only after that converts it for the
 * UI. Saving converts the UI view back and writes the serialized stream to disk. Both paths merge
 * BusinessResult values, and each later step runs only while the merged result is still a success.
 * The default folder lives in the user's ini file, with a fallback built from the dossier folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules
{
    public static class ScenarioActuPrefUtilUIRules
    {
        /// <summary>
        /// Key of the user ini entry, in the compta section, that holds the default scenario
        /// folder; both the reader and the writer below use it.
        /// </summary>
        private const string REPERTOIRE_SCENARIO_ACTUALISATION_PREFERENCE_UTILISATEUR = "RepScenarioActuPrefUti";

        /// <summary>
        /// Charge un scenario
        /// </summary>
        /// <param name="cheminCompletFichier"></param>
        /// <returns>Le scenario chargé</returns>
        private static BusinessResult<ScenarioActuPrefUtil> ChargerScenario(string cheminCompletFichier)
        {
            var resultat = new BusinessResult<ScenarioActuPrefUtil>();

            try
            {
                // FileMode.Open throws when the file is missing. FileNotFoundException derives
                // from IOException and becomes a business error below, while exceptions outside
                // IOException reach the caller.
                using (var fichier = new FileStream(cheminCompletFichier, FileMode.Open))
                {
                    var resultParsingScenario = ScenarioActuPrefUtilRules.ParserScenario(fichier);
                    resultat.Merge(resultParsingScenario);

                    // Value is set only on success, so a failed parse leaves the result without
                    // the parsed scenario.
                    if (resultat.IsSuccess)
                    {
                        resultat.Value = resultParsingScenario.Value;
                    }
                }
            }
            catch (IOException exception)
            {
                resultat.AddError(BusinessErrorKinds.IORef.ThrownError, exception.Message);
            }

            return resultat;
        }

        /// <summary>
        /// Charge un scénario au format UI depuis un fichier
        /// </summary>
        /// <param name="listeParametreComplete">Une liste de paramètre complete à récupérer sous forme de liste</param>
        /// <param name="cheminFichierComplet">Le chemin complet du scénario</param>
        /// <param name="nomDernierFichierEnregistre">Le nom du dernier fichier enregistré</param>
        /// <param name="nomDernierFichierOuvert">Le nom du dernier fichier ouvert</param>
        /// <param name="scenarioActuPrefUtil">Le scenario chargé</param>
        /// <returns>Le scenario chargé</returns>
        public static BusinessResult<ScenarioActuPrefUtilUI> ChargerScenarioUI(IEnumerable<ParametreActualisation> listeParametreComplete, string cheminFichierComplet, string nomDernierFichierEnregistre, string nomDernierFichierOuvert, out ScenarioActuPrefUtil scenarioActuPrefUtil)
        {
            var resultat = new BusinessResult<ScenarioActuPrefUtilUI>();

            var resultChargerScenario = ChargerScenario(cheminFichierComplet);
            // The out parameter takes the loaded value before any check, so it is filled even when
            // the domain check below fails. On a load failure it gets whatever ChargerScenario
            // left in Value.
            scenarioActuPrefUtil = resultChargerScenario.Value;
            resultat.Merge(resultChargerScenario);

            if (resultat.IsSuccess)
            {
                // A scenario saved for another domain is rejected here, before any conversion, by
                // comparing its DomaineId with the domain of the default UI context.
                resultat.Merge(ScenarioActuPrefUtilRules.VerifierCoherenceDomaine(resultChargerScenario.Value.DomaineId, EntreeComptaUIContext.DefaultContext.IdDomaine));
            }

            if (resultat.IsSuccess)
            {
                var scenarioUI = ScenarioActuPrefUtilTransformation.ScenarioVersScenarioUI(resultChargerScenario.Value, listeParametreComplete, cheminFichierComplet, nomDernierFichierEnregistre, nomDernierFichierOuvert);
                resultat.Value = scenarioUI;
            }


            return resultat;
        }

        /// <summary>
        /// Enregistre un scenario actu
        /// </summary>
        /// <param name="cheminCompletFichier"></param>
        /// <param name="scenario"></param>
        /// <returns> Business Result </returns>
        private static BusinessResult EnregistrerScenario(string cheminCompletFichier, ScenarioActuPrefUtil scenario)
        {
            var resultat = new BusinessResult();
            // This overload of ParserScenario serializes the scenario into a stream; the file is
            // touched only when that succeeds.
            BusinessResult<Stream> resultSerialiserScenario = ScenarioActuPrefUtilRules.ParserScenario(scenario);

            resultat.Merge(resultSerialiserScenario);
            if (resultat.IsSuccess)
            {
                try
                {
                    // Creates the target folder, and any missing parent folders, when it does not
                    // exist yet; an existing folder is left as is.
                    Directory.CreateDirectory(Path.GetDirectoryName(cheminCompletFichier));
                    // FileMode.Create overwrites an existing file of the same name.
                    using (var fichier = new FileStream(cheminCompletFichier, FileMode.Create))
                    {
                        resultSerialiserScenario.Value.CopyTo(fichier);
                    }
                }
                catch (IOException exception)
                {
                    resultat.AddError(BusinessErrorKinds.IORef.ThrownError, exception.Message);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Enregistre un scenario UI
        /// </summary>
        public static BusinessResult EnregistrerScenarioUI(string cheminCompletFichier, ScenarioActuPrefUtilUIView scenarioUI)
        {
            // Because of the conversion, only the masks and the codes of selected parameters are
            // written; unselected parameters are not stored in the file.
            var scenario = ScenarioActuPrefUtilTransformation.ScenarioUIVersScenario(scenarioUI);
            return EnregistrerScenario(cheminCompletFichier, scenario);
        }

        /// <summary>
        /// Contrôle qu'un masque de saisie est présent lorsqu'un paramètre de saisie est sélectionné
        /// </summary>
        /// <param name="scenarioUI"></param>
        /// <returns></returns>
        public static BusinessResult ControlerParametreSelectionne(ScenarioActuPrefUtilUIView scenarioUI)
        {
            BusinessResult result = new BusinessResult();

            // Fails only when at least one entry-label parameter is selected and no mask exists.
            // One selected parameter with an empty mask list gives an error, while no selection
            // passes whatever the masks.
            if(!scenarioUI.ListeParametreSaisieEcriture.Where(x=>x.EstSelectionne).IsEmpty() && scenarioUI.ListeMasqueSaisieEcriture.IsNullOrEmpty())
            {
                // The error is tied to the mask list property through the expression, and its text
                // comes from the given resource key.
                result.AddError<IList<MasqueSaisieEcriture>>(() => scenarioUI.ListeMasqueSaisieEcriture, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.ControleSelectionParametre");
            }

            return result;
        }

        /// <summary>
        /// Méthode permettant de récupérer le repertoire par defaut des scénarios
        /// </summary>
        /// <returns>chemin vers le repertoire</returns>
        public static string ObtenirCheminRepertoireDefaut(Guid dossierId)
        {
            string cheminRepertoire;

            using (var interopServiceSender = new CommonInteropServiceSender())
            {
                cheminRepertoire = interopServiceSender.LireEntreeFichierIniUtilisateur(CommonInteropServiceSender.SECTIONCOMPTA, REPERTOIRE_SCENARIO_ACTUALISATION_PREFERENCE_UTILISATEUR);
            }
            // A null, empty or whitespace entry means no folder was set, so the dossier's default
            // backup folder is used instead.
            if (string.IsNullOrWhiteSpace(cheminRepertoire))
            {
                BusinessResult<string> resultatObtientCheminRepertoireDossier = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(dossierId);
                // If the dossier service fails, the blank value read from the ini file is returned
                // as is.
                if (resultatObtientCheminRepertoireDossier.IsSuccess)
                {
                    cheminRepertoire = SauvegardeHelper.ObtientCheminParDefautSauvegarde(ApplicationHelper.ObtenirRepertoireDossier(resultatObtientCheminRepertoireDossier.Value));
                }
            }

            return cheminRepertoire;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le chemin par defaut des scénarios
        /// </summary>
        /// <param name="cheminComplet"></param>
        /// <returns></returns>
        public static BusinessResult DefinirCheminRepertoireDefaut(string cheminComplet)
        {
            var result = new BusinessResult();
            string repertoire = null;
            bool erreur = false;

            try
            {
                // Only the folder part is stored: for a full path such as C:\Scenarios\a.xml the
                // entry becomes C:\Scenarios.
                repertoire = Path.GetDirectoryName(cheminComplet);
            }
            catch (Exception)
            {
                // Any exception from reading the path is reported with that path, and the ini
                // entry is left unchanged.
                erreur = true;
                result.AddError(BusinessErrorKinds.IORef.ThrownError, "ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtilForm.CheminRepertoireInvalide", cheminComplet);
            }

            if (!erreur)
            {
                using (var interopServiceSender = new CommonInteropServiceSender())
                {
                    interopServiceSender.ModifierEntreeFichierIniUtilisateur(CommonInteropServiceSender.SECTIONCOMPTA, REPERTOIRE_SCENARIO_ACTUALISATION_PREFERENCE_UTILISATEUR, repertoire);
                }
            }

            return result;
        }
    }
}
