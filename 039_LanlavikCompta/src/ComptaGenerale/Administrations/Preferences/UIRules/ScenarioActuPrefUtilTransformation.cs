/*
 * Converts scenarios between the editable UI view and the stored ScenarioActuPrefUtil, in both
 * directions. On save, ScenarioUIVersScenario keeps the mask list whole but reduces each of the
 * three parameter lists to the codes of its selected items. On load, ScenarioVersScenarioUI copies
 * the scenario's domain, label and masks. It rebuilds the three parameter lists from a full
 * parameter catalogue, which InitialiseListeParametres splits by concept. The file path and
 * last-file names passed in are only copied onto the UI object.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.ParametrerScenarioActuPrefUtil;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.UIRules
{
    public static class ScenarioActuPrefUtilTransformation
    {
        /// <summary>
        /// Transformation d'un scenario actu
        /// </summary>
        /// <param name="scenarioUIView">Le scenario actu à transformer</param>
        /// <returns></returns>
        public static ScenarioActuPrefUtil ScenarioUIVersScenario(ScenarioActuPrefUtilUIView scenarioUIView)
        {
            // The domain comes from the entity being edited, not from a field of the view itself.
            ScenarioActuPrefUtil scenario = new ScenarioActuPrefUtil
            {
                DomaineId = scenarioUIView.UpdatingEntity.DomaineId,
                Libelle = scenarioUIView.Libelle,
            };

            // Masque saisie
            if (!scenarioUIView.ListeMasqueSaisieEcriture.IsNullOrEmpty())
            {
                // This block and the three below assign only when the source list has items; for a
                // null or empty source the scenario property keeps the value it was created with.
                scenario.ListeMasqueSaisieEcriture = scenarioUIView.ListeMasqueSaisieEcriture.ToList();
            }
            // Paramètre saisie
            if (!scenarioUIView.ListeParametreSaisieEcriture.IsNullOrEmpty())
            {
                // Only ticked entries are kept, and only as codes: for parameters A (selected), B
                // (not selected) and C (selected), the scenario stores the list A, C.
                scenario.ListeCodeParametrageSaisie = scenarioUIView.ListeParametreSaisieEcriture.Where(x => x.EstSelectionne).Select(p => p.Code).ToList();
            }
            // Paramètre relevé bancaire
            if (!scenarioUIView.ListeParametreReleveBancaire.IsNullOrEmpty())
            {
                scenario.ListeCodeReleveBancaire= scenarioUIView.ListeParametreReleveBancaire.Where(x => x.EstSelectionne).Select(p => p.Code).ToList();
            }
            // Paramètre vue
            if (!scenarioUIView.ListeParametreVue.IsNullOrEmpty())
            {
                scenario.ListeCodeVue = scenarioUIView.ListeParametreVue.Where(x => x.EstSelectionne).Select(p => p.Code).ToList();
            }

            return scenario;
        }

        /// <summary>
        /// Transformation d'un scenario
        /// </summary>
        /// <param name="scenario">le scenario à transformer</param>
        /// <param name="listeParametreComplete">Une liste de paramètre complete à récupérer sous forme de liste</param>
        /// <param name="cheminFichierComplet">Le chemin complet du scénario</param>
        /// <param name="nomDernierFichierEnregistre">Le nom du dernier fichier enregistré</param>
        /// <param name="nomDernierFichierOuvert">Le nom du dernier fichier ouvert</param>
        /// <returns></returns>
        public static ScenarioActuPrefUtilUI ScenarioVersScenarioUI(ScenarioActuPrefUtil scenario, IEnumerable<ParametreActualisation> listeParametreComplete, string cheminFichierComplet, string nomDernierFichierEnregistre, string nomDernierFichierOuvert)
        {
            ScenarioActuPrefUtilUI scenarioUIView = new ScenarioActuPrefUtilUI()
            {
                DomaineId = scenario.DomaineId,
                Libelle = scenario.Libelle,
                CheminFichierComplet = cheminFichierComplet,
                NomDernierFichierEnregistre = nomDernierFichierEnregistre,
                NomDernierFichierOuvert = nomDernierFichierOuvert
            };

            if (scenario.ListeMasqueSaisieEcriture.IsNullOrEmpty())
            {
                scenario.ListeMasqueSaisieEcriture = new List<MasqueSaisieEcriture>();
            }
            else
            {
                // ToList gives the UI its own list object, so adding or removing masks in the UI
                // does not change the scenario's list.
                scenarioUIView.ListeMasqueSaisieEcriture = scenario.ListeMasqueSaisieEcriture.ToList();
            }

            // The three lists are filled from listeParametreComplete by concept, so what the UI
            // shows depends on the catalogue passed in; the scenario's stored code lists are not
            // read here.
            scenarioUIView.ListeParametreSaisieEcriture = InitialiseListeParametres(ParametreActualisationConcept.SaisieLibelleEcriture, listeParametreComplete);
            scenarioUIView.ListeParametreReleveBancaire = InitialiseListeParametres(ParametreActualisationConcept.EntetePiedReleveBancaire, listeParametreComplete);
            scenarioUIView.ListeParametreVue = InitialiseListeParametres(ParametreActualisationConcept.AffichageListeLibelleEcriture, listeParametreComplete);

            return scenarioUIView;
        }

        /// <summary>
        /// Initialise la liste des paramètres
        /// </summary>
        /// <param name="parametreActualisationConcept">Type de paramètre</param>
        /// <param name="listeParametreComplete">Liste de paramètre</param>
        /// <returns></returns>
        private static List<ParametreActualisation> InitialiseListeParametres(ParametreActualisationConcept parametreActualisationConcept, IEnumerable<ParametreActualisation> listeParametreComplete)
        {
            // The result is always a new list, never null. For a catalogue holding two
            // SaisieLibelleEcriture items and one EntetePiedReleveBancaire item, the three calls
            // above return two, one and zero items.
            var listeParametreLocal = new List<ParametreActualisation>();
            if (!listeParametreComplete.IsNullOrEmpty())
            {
                // Matching items go through DeepCopy, so the returned list holds the results of
                // that call rather than the catalogue's own references.
                listeParametreLocal.AddRange(listeParametreComplete.Where(p => p.ParametreActualisationConcept == parametreActualisationConcept).Select(p => p.DeepCopy()));
            }

            return listeParametreLocal;
        }
    }
}
