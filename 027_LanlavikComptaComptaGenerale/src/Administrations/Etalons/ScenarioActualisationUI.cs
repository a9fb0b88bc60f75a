using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Everything one update scenario of a template group carries. The ListeParametre lists hold
    /// the parameters offered per category. The ListeScenario lists hold the items to update, typed
    /// per concept. No list has an initializer, so each one is null until assigned, and readers
    /// must treat null and empty alike. The contribution and withdrawal lists share one item type,
    /// so only the list an item sits in tells them apart.
    /// </summary>
    public class ScenarioActualisationUI
    {
        #region Propriétés publiques
        /// <summary>
        /// Liste des paramètres d'actualisations de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut (ProduitAActualiserRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationRubriques { get; set; }
        /// <summary>
        /// Parameters for categories. The per-item category scenarios are held separately in
        /// ListeScenarioActualisationCategorie, with their icon names.
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationCategories { get; set; }

        /// <summary>
        /// Liste des parametres d'actualisations liées à la caisse de la catégorie Administration/Etalons
        /// Avec dedans un code un libelle un satut (ProduitAActualiserRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationCaisse { get; set; }
        /// <summary>
        /// Liste des scenarios d'actualisation de comptabilité/TVA de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut (ProduitAActualiserTva dans l'actuel)
        /// </summary>
        public List<ConceptActualisationUI> ListeScenarioActualisationTva { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation des axes de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut (ProduitAActualiserQuantiteAnalytique dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationAxeUI> ListeScenarioActualisationAxe { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation de comptabilité/Quantité de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut (ProduitAActualiserQuantiteLibre dans l'actuel)
        /// </summary>
        public List<ConceptActualisationUI> ListeScenarioActualisationQuantite { get; set; }


        /// <summary>
        /// Liste des scenarios d'actualisation des journaux de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut
        /// </summary>
        public List<ConceptActualisationUI> ListeScenarioActualisationJournal { get; set; }

        /// <summary>
        /// Liste des parametres d'actualisation de la catégorie activités
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationActivites { get; set; }

        /// <summary>
        /// Liste des paramètres d'actualisation des TVA de la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle et un satut (ProduitAActualiserTvaRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationTVA { get; set; }

        /// <summary>
        /// Liste des parametres d'actualisation du plan comptable dans la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle, un satut et un type de compte (ProduitAActualiserCompteRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationPlanComptable { get; set; }

        /// <summary>
        /// Liste des paramètres d'actualisation de quantités de la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle, un satut et une mesure (ProduitAActualiserQuantiteRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationQuantites { get; set; }

        /// <summary>
        /// Liste des paramètres d'actualisation de la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle, un satut et aualifié de fonctionnement (ProduitAActualiserFonctionnementRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationAutres { get; set; }

        /// <summary>
        /// Liste des parametres d'actualisation des journaux de la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle et un satut (ProduitAActualiserJnlRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationJournaux { get; set; }

        /// <summary>
        /// Liste des paramètres d'actualisation des favoris se trouvant dans la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle, un satut, un libelle de fonction, un ordre de tri, une provenance, un libelle de menu et de catégorie, un nom d'icône (ProduitAActualiserFavoriRef dans l'actuel)
        /// </summary>
        public List<ParametreActualisation> ListeParametreActualisationFavoris { get; set; }

        /// <summary>
        /// Scenario d'actualisation courant sur le groupe d'étalon
        /// </summary>
        public ScenarioActualisation CurrentScenarioActualisation { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation des catégories de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut (ProduitAActualiserCategorie dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationCategorieUI> ListeScenarioActualisationCategorie { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation des rubriques de la catégorie Administration/Etalons
        /// Avec dedans un code et un satut (ProduitAActualiserRubrique dans l'actuel)
        /// </summary>
        public List<ConceptActualisationUI> ListeScenarioActualisationRubrique { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation de la caisse de la catégorie Administration/Etalons
        /// Avec dedans un code un libelle un satut (ProduitAActualiserCaisseCatDepenseRef dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationCaisseCatDepenseUI> ListeScenarioActualisationCaisseCatDepense { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation de la caisse de la catégorie Administration/Etalons
        /// Avec dedans un code un libelle un satut (ProduitAActualiserCaisseCatApportRef dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationCaisseCatApportSortieUI> ListeScenarioActualisationCaisseCatApport { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation de la caisse de la catégorie Administration/Etalons
        /// Avec dedans un code un libelle un satut (ProduitAActualiserCaisseCatSortieRef dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationCaisseCatApportSortieUI> ListeScenarioActualisationCaisseCatSortie { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation des favoris de la catégorie Administration/Etalon
        /// Avec dedans un code un libelle un satut (ProduitAActualiserFavoriMaisonRef dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationFavoriUI> ListeScenarioActualisationFavoris { get; set; }

        /// <summary>
        /// Liste des scenarios d'actualisation des modes de reglements de la caisse de la catégorie Administration/Etalons
        /// Avec dedans un code, un libelle, un satut, si le moderèglement génére de la caisse actif et si la gestion des nombres de pièces actif (ProduitAActualiserModeReglementCaisseRef dans l'actuel)
        /// </summary>
        public List<ScenarioActualisationModeReglementUI> ListeScenarioActualisationModeReglementCaisse { get; set; }
        #endregion
    }
}
