/*
 * Builds the editing model for an actualisation scenario and later writes the user's choices back
 * into the scenario. ChargeScenarioActualisationUI fills a ScenarioActualisationUI with candidate
 * lists: TVA, journals, quantities, rubriques, categories, cash categories, payment modes,
 * favourites and axes. It also adds copies of the actualisation parameters, grouped by concept.
 * Every loader's BusinessResult is merged into one result, and no failure stops the sequence. Most
 * loaders switch on the same test: an EstEtalon dossier in parametrage or hors-entreprise mode
 * reads its own data, and other cases read data tied to the scenario's DomaineEtalonId and
 * DossierEtalonId. MetAJourScenarioActualisation clears the scenario's code lists and refills them
 * from the items selected in a ScenarioActualisationUIView.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using CategorieGeneraleCaisse = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Rubriques;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.UIRules
{
    /// <summary>
    /// Classe de transformation des scénarios d'actualisation étalons
    /// </summary>
    public static class ScenarioActualisationTransformation
    {
        #region Transformation

        /// <summary>
        /// Charger la liste des paramètres d'actualisation de la couche UI.
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisationUI">Le scenario d'actualisation UI à valoriser.</param>
        /// <param name="scenarioActualisation">Le scenario d'actualisation à transformer.</param>
        /// <param name="estModeParametrage">si on est en mode paramétrage<c>true</c></param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise <c>true</c></param>
        /// <param name="dossierCourant">Le dossier courant.</param>
        /// <returns>
        /// Le scénario d'actualisation UI peuplé.
        /// </returns>
        public static BusinessResult ChargeScenarioActualisationUI(IUIModule module, ScenarioActualisationUI scenarioActualisationUI, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Each loader below runs in a fixed sequence, and its result is merged into this one.
            // Nothing returns early, so one failed load does not prevent the later lists from
            // being filled. The caller has to inspect the returned result to learn whether any
            // list came back incomplete.
            BusinessResult resultat = new BusinessResult();

            // The whole parameter catalogue is loaded once into listeParametreComplet. The ten
            // InitialiseListeParametres calls at the end of the method split it by concept, so
            // this load must come before them.
            BusinessResult<IEnumerable<ParametreActualisation>> resultatListeParametreActualisation = module.InstanceFor<ParametreActualisationDataProvider>(ParametreActualisationDataProvider.Description).ChargerListeParametreActualisationEtalon();
            resultat.Merge(resultatListeParametreActualisation);
            List<ParametreActualisation> listeParametreComplet = resultatListeParametreActualisation.Value.ToList();

            BusinessResult<List<ConceptActualisationUI>> resultatListeTvaActualisation = DonneListeTvaActualisation(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeTvaActualisation);
            // TVA, journal and quantity candidates are sorted by Code, whereas rubriques and
            // categories are sorted by Libelle below. The UI model receives new sorted lists
            // rather than the loaders' own instances.
            scenarioActualisationUI.ListeScenarioActualisationTva = resultatListeTvaActualisation.Value.OrderBy(item => item.Code).ToList();

            BusinessResult<List<ConceptActualisationUI>> resultatListeJournalActualisation = DonneListeJournalActualisation(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeJournalActualisation);
            scenarioActualisationUI.ListeScenarioActualisationJournal = resultatListeJournalActualisation.Value.OrderBy(item => item.Code).ToList();

            BusinessResult<List<ConceptActualisationUI>> resultatListeQuantiteActualisation = DonneListeQuantiteActualisation(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeQuantiteActualisation);
            scenarioActualisationUI.ListeScenarioActualisationQuantite = resultatListeQuantiteActualisation.Value.OrderBy(item => item.Code).ToList();

            // Rubrique codes are IdFonctionnel values as text, so they are sorted by Libelle here.
            // Sorting by Code would compare those strings character by character, putting "10"
            // before "9".
            BusinessResult<List<ConceptActualisationUI>> resultatListeRubriqueActualisation = DonneListeRubriqueEtalon(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeRubriqueActualisation);
            scenarioActualisationUI.ListeScenarioActualisationRubrique = resultatListeRubriqueActualisation.Value.OrderBy(item => item.Libelle).ToList();

            BusinessResult<List<ScenarioActualisationCategorieUI>> resultatListeCategorieActualisation = DonneListeCategorieEtalon(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeCategorieActualisation);
            scenarioActualisationUI.ListeScenarioActualisationCategorie = resultatListeCategorieActualisation.Value.OrderBy(item => item.Libelle).ToList();

            // Cash categories are loaded before accounts and TVA because their CompteId values
            // decide which accounts are fetched next. The same category list is then split by type
            // into expense, contribution and withdrawal lists.
            BusinessResult<List<CategorieGeneraleCaisse>> resultatListeCategCaisse = DonneListeCategorieCaisseEtalon(scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeCategCaisse);
            // Only categories that have a CompteId contribute, and Distinct removes repeats. For
            // example, three categories pointing to account A, account A and no account give the
            // single id list [A] to DonneListeComptePourCaisse.
            List<Guid> categoriesCompteCaisse = resultatListeCategCaisse.Value.Where(cat => cat.CompteId.HasValue).Select(cat => cat.CompteId.Value).Distinct().ToList();

            BusinessResult<List<Compte>> resultatListeCompte = DonneListeComptePourCaisse(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant, categoriesCompteCaisse);
            resultat.Merge(resultatListeCompte);

            // TVA is loaded a second time here as full TVA objects. Expense categories are matched
            // by TVA Id, which the Code-only ConceptActualisationUI items built earlier do not
            // carry.
            BusinessResult<List<TVA>> resultatListeTva = DonneListeTvaPourCaisse(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeTva);

            // The three cash lists are built in memory from the categories, accounts and TVA
            // already loaded. The apport and sortie lists use the same helper with a different
            // TypeCategorieCaisse filter. Each helper sorts its own output by Libelle.
            scenarioActualisationUI.ListeScenarioActualisationCaisseCatDepense = DonneListeCategorieDepense(resultatListeCategCaisse.Value, resultatListeCompte.Value, resultatListeTva.Value);
            scenarioActualisationUI.ListeScenarioActualisationCaisseCatApport = DonneListeCategorieApportSortie(resultatListeCategCaisse.Value, resultatListeCompte.Value, TypeCategorieCaisse.Apport);
            scenarioActualisationUI.ListeScenarioActualisationCaisseCatSortie = DonneListeCategorieApportSortie(resultatListeCategCaisse.Value, resultatListeCompte.Value, TypeCategorieCaisse.Sortie);

            // Payment modes are only loaded and sorted here. They do not depend on the cash
            // categories or accounts above.
            BusinessResult<List<ScenarioActualisationModeReglementUI>> resultatModeReglement = DonneListeModeReglementEtalon(scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatModeReglement);
            scenarioActualisationUI.ListeScenarioActualisationModeReglementCaisse = resultatModeReglement.Value.OrderBy(item => item.Libelle).ToList();


            BusinessResult<List<ScenarioActualisationFavoriUI>> resultatListeFavoriActualisation = DonneListeFavoriEtalon(module, scenarioActualisation, estModeParametrage, estHorsEntreprise, dossierCourant);
            resultat.Merge(resultatListeFavoriActualisation);
            // Favourites are grouped by ProvenanceFavori, then sorted alphabetically by Libelle.
            // This replaces the account, category, rubrique order in which
            // ConstruireScenarioFavoriUI appends them.
            scenarioActualisationUI.ListeScenarioActualisationFavoris = resultatListeFavoriActualisation.Value.OrderBy(item => item.ProvenanceFavori).ThenBy(item => item.Libelle).ToList();

            // Axes take neither the mode flags nor the current dossier. They always come from the
            // scenario's étalon identifiers and already carry the scenario's saved activity
            // choices, so they are kept in loader order without sorting.
            BusinessResult<List<ScenarioActualisationAxeUI>> resultatListeAxe = DonneListeAxeActualisation(module, scenarioActualisation);
            resultat.Merge(resultatListeAxe);
            scenarioActualisationUI.ListeScenarioActualisationAxe = resultatListeAxe.Value;

            // The source scenario is stored on the UI model next to the lists derived from it, so
            // the screen can reach the scenario's own values.
            scenarioActualisationUI.CurrentScenarioActualisation = scenarioActualisation;

            // Each concept gets a fresh list that InitialiseListeParametres fills with DeepCopy
            // results of the matching catalogue entries. These ten lists correspond one to one to
            // the ten lists read back by MetAJourListeParametreActualisationCode.
            scenarioActualisationUI.ListeParametreActualisationPlanComptable = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationPlanComptable, ParametreActualisationConcept.PlanComptable, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationTVA = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationTVA, ParametreActualisationConcept.TVA, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationJournaux = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationJournaux, ParametreActualisationConcept.Journal, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationQuantites = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationQuantites, ParametreActualisationConcept.Quantite, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationActivites = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationActivites, ParametreActualisationConcept.Activite, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationAutres = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationAutres, ParametreActualisationConcept.Autre, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationRubriques = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationRubriques, ParametreActualisationConcept.Rubrique, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationCategories = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationCategories, ParametreActualisationConcept.Categorie, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationCaisse = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationCaisse, ParametreActualisationConcept.Caisse, listeParametreComplet);

            scenarioActualisationUI.ListeParametreActualisationFavoris = new List<ParametreActualisation>();
            InitialiseListeParametres(scenarioActualisationUI.ListeParametreActualisationFavoris, ParametreActualisationConcept.Favori, listeParametreComplet);

            return resultat;
        }

        /// <summary>
        /// Appends the DeepCopy of each catalogue parameter whose ParametreActualisationConcept
        /// equals the requested concept. For example, with a catalogue holding TVA, Journal and TVA
        /// entries, a TVA call adds two items and a Caisse call adds none. A null catalogue leaves
        /// the target list untouched instead of throwing. The target list must already exist.
        /// </summary>
        private static void InitialiseListeParametres(List<ParametreActualisation> listeDesParametresAInitialiser, ParametreActualisationConcept conceptDeLaListeDesParametres, List<ParametreActualisation> listeDeTousLesParametres)
        {
            if (listeDeTousLesParametres != null)
            {
                listeDesParametresAInitialiser.AddRange(listeDeTousLesParametres.Where(p => p.ParametreActualisationConcept == conceptDeLaListeDesParametres).Select(p => p.DeepCopy()));
            }
        }

        /// <summary>
        /// Donner la liste des codes des tvas de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des codes des tva</returns>
        private static BusinessResult<List<ConceptActualisationUI>> DonneListeTvaActualisation(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Value starts as an empty list so that the caller's OrderBy always has something to
            // enumerate. It stays empty when dossierCourant is null, or when the chosen loader
            // fails or returns a null Value.
            BusinessResult<List<ConceptActualisationUI>> resultat = new BusinessResult<List<ConceptActualisationUI>>();
            resultat.Value = new List<ConceptActualisationUI>();
            if (dossierCourant != null)
            {
                // This test is repeated by most loaders in the class. An étalon dossier opened in
                // parametrage or hors-entreprise mode lists its own enterprise TVA by DomaineId
                // and Id. Every other case reads the étalon TVA copies, including an étalon
                // dossier with both flags false.
                if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
                {
                    BusinessResult<List<TVA>> resultatListeTva = module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVAEntreprise(dossierCourant.DomaineId, dossierCourant.Id);
                    resultat.Merge(resultatListeTva);
                    // Mapping requires both success and a non-null Value. A failed load
                    // contributes only its merged status, not partial items.
                    if (resultatListeTva.IsSuccess && resultatListeTva.Value != null)
                    {
                        resultat.Value.AddRange(resultatListeTva.Value.Select(tva => new ConceptActualisationUI
                                                                                        {
                                                                                            Code = tva.Code,
                                                                                            Libelle = tva.Libelle,
                                                                                            ConceptActualisationType = ParametreActualisationConcept.TVA
                                                                                        }));
                    }
                }
                else
                {
                    // The étalon loader is keyed by the current dossier Id. Its rows are then
                    // narrowed to those whose DomaineEtalonId and DossierEtalonId match the
                    // scenario's, so only the scenario's source étalon is offered.
                    BusinessResult<List<TVAEtalon>> resultatListeTva = module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerListeTvaEtalon(dossierCourant.Id);
                    resultat.Merge(resultatListeTva);
                    if (resultatListeTva.IsSuccess && resultatListeTva.Value != null)
                    {
                        IEnumerable<TVAEtalon> listeTva = resultatListeTva.Value.Where(tva => tva.DomaineEtalonId == scenarioActualisation.DomaineEtalonId && tva.DossierEtalonId.IsEqual(scenarioActualisation.DossierEtalonId));
                        resultat.Value.AddRange(listeTva.Select(tva => new ConceptActualisationUI
                                                                        {
                                                                            Code = tva.Code,
                                                                            Libelle = tva.Libelle,
                                                                            ConceptActualisationType = ParametreActualisationConcept.TVA
                                                                        }));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des journaux de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des journaux</returns>
        private static BusinessResult<List<ConceptActualisationUI>> DonneListeJournalActualisation(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Journals follow the TVA pattern. The difference is that the live branch also needs a
            // default entry exercise, because journals are queried per exercise.
            BusinessResult<List<ConceptActualisationUI>> resultat = new BusinessResult<List<ConceptActualisationUI>>();
            resultat.Value = new List<ConceptActualisationUI>();

            // With no open dossier, the method exits early with the empty list and adds no error.
            if (dossierCourant == null)
            {
                return resultat;
            }

            // Same test as the TVA loader: an étalon dossier in parametrage or hors-entreprise
            // mode reads its own journals, and anything else reads the étalon journal copies.
            if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
            {
                // An étalon dossier without ExoDefaultSaisieId yields an empty journal list in
                // this branch with no error. Control does not fall back to the étalon loader.
                if (dossierCourant.ExoDefaultSaisieId.HasValue)
                {
                    // The filter targets the current dossier's own domaine, dossier and default
                    // exercise. Journals of other exercises are therefore not offered.
                    JournalQueryFilter critereJournaux = new JournalQueryFilter
                    {
                        DomaineId = dossierCourant.DomaineId,
                        DossierId = dossierCourant.Id,
                        ExerciceId = dossierCourant.ExoDefaultSaisieId.Value
                    };
                    BusinessResult<IEnumerable<Journal>> resultatListeJournaux = module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(critereJournaux);
                    resultat.Merge(resultatListeJournaux);
                    if (resultatListeJournaux.IsSuccess && resultatListeJournaux.Value != null)
                    {
                        resultat.Value.AddRange(resultatListeJournaux.Value.Select(jnal => new ConceptActualisationUI
                                                                                            {
                                                                                                Code = jnal.Code,
                                                                                                Libelle = jnal.Libelle,
                                                                                                ConceptActualisationType = ParametreActualisationConcept.Journal
                                                                                            }));
                    }
                }
            }
            else
            {
                // The étalon journals are loaded by the current dossier Id and narrowed below to
                // the scenario's source domaine and dossier.
                BusinessResult<List<JournalEtalon>> resultatListeJournaux = module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerListeJournalEtalon(dossierCourant.Id);
                resultat.Merge(resultatListeJournaux);
                if (resultatListeJournaux.IsSuccess && resultatListeJournaux.Value != null)
                {
                    // Rows must match both the scenario's DomaineEtalonId and its DossierEtalonId.
                    // Journals belonging to the same dossier under another domaine are excluded.
                    IEnumerable<JournalEtalon> listeJournaux = resultatListeJournaux.Value.Where(jnal => jnal.DomaineEtalonId == scenarioActualisation.DomaineEtalonId && jnal.DossierEtalonId.IsEqual(scenarioActualisation.DossierEtalonId));
                    resultat.Value.AddRange(listeJournaux.Select(jnal => new ConceptActualisationUI
                                                                            {
                                                                                Code = jnal.Code,
                                                                                Libelle = jnal.Libelle,
                                                                                ConceptActualisationType = ParametreActualisationConcept.Journal
                                                                            }));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des quantités de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des quantité</returns>
        private static BusinessResult<List<ConceptActualisationUI>> DonneListeQuantiteActualisation(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Quantities follow the journal pattern, but the default-exercise requirement moves
            // into the branch test itself.
            BusinessResult<List<ConceptActualisationUI>> resultat = new BusinessResult<List<ConceptActualisationUI>>();
            resultat.Value = new List<ConceptActualisationUI>();

            if (dossierCourant == null)
            {
                return resultat;
            }

            // A dossier that is an étalon in parametrage or hors-entreprise mode but has no
            // ExoDefaultSaisieId does not get an empty list here, unlike journals. It falls
            // through to the étalon branch and its quantity copies.
            if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon && dossierCourant.ExoDefaultSaisieId.HasValue)
            {
                BusinessResult<IEnumerable<Quantite>> resultatListeQuantite = module.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerListeQuantite(dossierCourant.DomaineId, dossierCourant.Id, dossierCourant.ExoDefaultSaisieId.Value);
                resultat.Merge(resultatListeQuantite);
                if (resultatListeQuantite.IsSuccess && resultatListeQuantite.Value != null)
                {
                    resultat.Value.AddRange(resultatListeQuantite.Value.Select(qte => new ConceptActualisationUI
                                                                                    {
                                                                                        Code = qte.Code,
                                                                                        Libelle = qte.Libelle,
                                                                                        ConceptActualisationType = ParametreActualisationConcept.Quantite
                                                                                    }));
                }
            }
            else
            {
                // The étalon quantities are loaded by the current dossier Id, as for TVA and
                // journals.
                BusinessResult<List<Quantite>> resultatListeQuantite = module.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerListeQuantiteEtalon(dossierCourant.Id);
                resultat.Merge(resultatListeQuantite);
                if (resultatListeQuantite.IsSuccess && resultatListeQuantite.Value != null)
                {
                    // Étalon quantities are matched on DomaineId and DossierId, not on the
                    // Etalon-prefixed properties used for TVA and journals. They are still
                    // compared with the scenario's DomaineEtalonId and DossierEtalonId.
                    IEnumerable<Quantite> listeQuantite = resultatListeQuantite.Value.Where(qte => qte.DomaineId == scenarioActualisation.DomaineEtalonId && qte.DossierId.IsEqual(scenarioActualisation.DossierEtalonId));
                    resultat.Value.AddRange(listeQuantite.Select(qte => new ConceptActualisationUI
                                                                        {
                                                                            Code = qte.Code,
                                                                            Libelle = qte.Libelle,
                                                                            ConceptActualisationType = ParametreActualisationConcept.Quantite
                                                                        }));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des codes des axes analytiques de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le sénario d'actualisation.</param>
        /// <returns>La liste des codes des axes analytiques</returns>
        private static BusinessResult<List<ScenarioActualisationAxeUI>> DonneListeAxeActualisation(IUIModule module, ScenarioActualisation scenarioActualisation)
        {
            // Builds one UI axe per étalon axe and overlays the scenario's saved choices. There is
            // no mode test here. Note that the loader receives DossierEtalonId before
            // DomaineEtalonId, the reverse of most other calls in the class.
            BusinessResult<List<ScenarioActualisationAxeUI>> resultat = new BusinessResult<List<ScenarioActualisationAxeUI>>();
            resultat.Value = new List<ScenarioActualisationAxeUI>();

            // Axes are loaded straight from the scenario's étalon identifiers, whatever dossier is
            // currently open.
            BusinessResult<IEnumerable<Axe>> resultatListeAxe = module.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxeEtalon(scenarioActualisation.DossierEtalonId, scenarioActualisation.DomaineEtalonId);
            resultat.Merge(resultatListeAxe);

            if (resultatListeAxe.IsSuccess && resultatListeAxe.Value != null)
            {
                foreach (Axe axe in resultatListeAxe.Value)
                {
                    // Each UI axe starts with EstMajActivite false and an empty activity code
                    // list. DossierEtalonId and ExerciceEtalonId come from the loaded axe, while
                    // DomaineEtalonId comes from the scenario.
                    ScenarioActualisationAxeUI scenarioActualisationAxeUI = new ScenarioActualisationAxeUI();
                    scenarioActualisationAxeUI.DossierEtalonId = axe.DossierId;
                    scenarioActualisationAxeUI.DomaineEtalonId = scenarioActualisation.DomaineEtalonId;
                    scenarioActualisationAxeUI.ExerciceEtalonId = axe.ExerciceId;
                    scenarioActualisationAxeUI.Id = axe.Id;
                    scenarioActualisationAxeUI.Code = axe.Code;
                    scenarioActualisationAxeUI.Libelle = axe.Libelle;
                    scenarioActualisationAxeUI.Ordre = axe.Ordre;
                    scenarioActualisationAxeUI.EstMajActivite = false;
                    scenarioActualisationAxeUI.ListeScenarioActualisationActiviteCode = new List<string>();
                    // The saved axe is found by exact, case-sensitive Code comparison, and
                    // FirstOrDefault takes the first one if codes repeat. A saved axe whose
                    // activity list is null counts as no match, so its EstMajActivite is not
                    // carried over either. The scenario's axe list itself must not be null.
                    ScenarioActualisationAxe axeSelectionnee = scenarioActualisation.ListeScenarioActualisationAxe.FirstOrDefault(item => string.Equals(item.Code, axe.Code));
                    if (axeSelectionnee != null && axeSelectionnee.ListeScenarioActualisationActiviteCode != null)
                    {
                        scenarioActualisationAxeUI.EstMajActivite = axeSelectionnee.EstMajActivite;
                        // The saved codes are added to the UI axe's own list. Editing that list
                        // leaves the scenario's list unchanged until MetAJourScenarioActualisation
                        // rebuilds the axes.
                        scenarioActualisationAxeUI.ListeScenarioActualisationActiviteCode.AddRange(axeSelectionnee.ListeScenarioActualisationActiviteCode);
                    }

                    resultat.Value.Add(scenarioActualisationAxeUI);
                }

            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des codes des rubriques de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des codes des rubriques</returns>
        private static BusinessResult<List<ConceptActualisationUI>> DonneListeRubriqueEtalon(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Rubriques use the same switch as TVA. The live branch asks
            // RubriqueDataProviderDossierCourant for the current dossier. The other branch asks
            // RubriqueEtalonDataProvider by dossier Id and then filters to the scenario's source
            // étalon.
            BusinessResult<List<ConceptActualisationUI>> resultat = new BusinessResult<List<ConceptActualisationUI>>();
            resultat.Value = new List<ConceptActualisationUI>();
            if (dossierCourant != null)
            {
                if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
                {
                    BusinessResult<List<Rubrique>> resultatListeRub = module.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description).ObtenirListeRubrique(dossierCourant.DomaineId, dossierCourant.Id);
                    resultat.Merge(resultatListeRub);
                    if (resultatListeRub.IsSuccess && resultatListeRub.Value != null)
                    {
                        // The Code is IdFonctionnel converted to text, so an IdFonctionnel of 12
                        // becomes "12". That string is what MetAJourScenarioActualisation stores
                        // when the rubrique is selected.
                        resultat.Value.AddRange(resultatListeRub.Value.Select(libelleRub => new ConceptActualisationUI
                                                                                            {
                                                                                                Code = libelleRub.IdFonctionnel.ToString(),
                                                                                                Libelle = libelleRub.Libelle,
                                                                                                ConceptActualisationType = ParametreActualisationConcept.Rubrique
                                                                                            }));
                    }
                }
                else
                {
                    BusinessResult<List<Rubrique>> resultatListeRub = module.InstanceFor<RubriqueEtalonDataProvider>(RubriqueEtalonDataProvider.Description).ObtenirListeRubriqueEtalon(dossierCourant.Id);
                    resultat.Merge(resultatListeRub);
                    if (resultatListeRub.IsSuccess && resultatListeRub.Value != null)
                    {
                        // Étalon rubriques are matched on DomaineId and DossierId against the
                        // scenario's DomaineEtalonId and DossierEtalonId.
                        IEnumerable<Rubrique> listeRub = resultatListeRub.Value.Where(libelleRub => libelleRub.DomaineId == scenarioActualisation.DomaineEtalonId && libelleRub.DossierId.IsEqual(scenarioActualisation.DossierEtalonId));
                        resultat.Value.AddRange(listeRub.Select(libelleRub => new ConceptActualisationUI
                                                                                {
                                                                                    Code = libelleRub.IdFonctionnel.ToString(),
                                                                                    Libelle = libelleRub.Libelle,
                                                                                    ConceptActualisationType = ParametreActualisationConcept.Rubrique
                                                                                }));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la listes des codes des categories de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La listes des codes des categories.</returns>
        private static BusinessResult<List<ScenarioActualisationCategorieUI>> DonneListeCategorieEtalon(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Mirrors the rubrique loader for analytic categories. The result type also carries
            // NomIcone, so the screen can show each category's icon.
            BusinessResult<List<ScenarioActualisationCategorieUI>> resultat = new BusinessResult<List<ScenarioActualisationCategorieUI>>();
            resultat.Value = new List<ScenarioActualisationCategorieUI>();
            if (dossierCourant != null)
            {
                if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
                {
                    BusinessResult<List<Categorie>> resultatListeCat = module.InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ObtenirListeCategorie(dossierCourant.DomaineId, dossierCourant.Id);
                    resultat.Merge(resultatListeCat);
                    if (resultatListeCat.IsSuccess && resultatListeCat.Value != null)
                    {
                        // As with rubriques, the Code is the category's IdFonctionnel as text, and
                        // NomIcone is copied unchanged.
                        resultat.Value.AddRange(resultatListeCat.Value.Select(libelleCat => new ScenarioActualisationCategorieUI
                                                                                            {
                                                                                                Code = libelleCat.IdFonctionnel.ToString(),
                                                                                                Libelle = libelleCat.Libelle,
                                                                                                ConceptActualisationType = ParametreActualisationConcept.Categorie,
                                                                                                NomIcone = libelleCat.NomIcone
                                                                                            }));
                    }
                }
                else
                {
                    BusinessResult<List<Categorie>> resultatListeCat = module.InstanceFor<CategorieEtalonDataProvider>(CategorieEtalonDataProvider.Description).ObtenirListeCategorieEtalon(dossierCourant.Id);
                    resultat.Merge(resultatListeCat);
                    if (resultatListeCat.IsSuccess && resultatListeCat.Value != null)
                    {
                        // Only categories of the scenario's source domaine and dossier are kept
                        // from the étalon list.
                        IEnumerable<Categorie> listeCat = resultatListeCat.Value.Where(libelleCat => libelleCat.DomaineId == scenarioActualisation.DomaineEtalonId && libelleCat.DossierId.IsEqual(scenarioActualisation.DossierEtalonId));
                        resultat.Value.AddRange(listeCat.Select(libelleCat => new ScenarioActualisationCategorieUI
                                                                            {
                                                                                Code = libelleCat.IdFonctionnel.ToString(),
                                                                                Libelle = libelleCat.Libelle,
                                                                                ConceptActualisationType = ParametreActualisationConcept.Categorie,
                                                                                NomIcone = libelleCat.NomIcone
                                                                            }));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des catégories de caisse de l'étalon
        /// </summary>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>la liste des catégories de caisse</returns>
        private static BusinessResult<List<CategorieGeneraleCaisse>> DonneListeCategorieCaisseEtalon(ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Unlike the other loaders, this one returns cash categories as loaded, without
            // mapping them to UI items. Its output feeds the account id list and the three
            // cash-category lists built in memory.
            BusinessResult<List<CategorieGeneraleCaisse>> resultat = new BusinessResult<List<CategorieGeneraleCaisse>> { Value = new List<CategorieGeneraleCaisse>() };
            if (dossierCourant == null)
            {
                return resultat;
            }

            // The live branch loads categories for the current dossier Id only. No domaine is
            // passed.
            if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
            {
                BusinessResult<List<CategorieGeneraleCaisse>> resultatListeParametreComptePGCaisse = ServiceProviderHelper<ICategorieCaisseService>.Instance.ChargerListeCategorie(dossierCourant.Id);
                resultat.Merge(resultatListeParametreComptePGCaisse);
                if (resultatListeParametreComptePGCaisse.IsSuccess && resultatListeParametreComptePGCaisse.Value != null)
                {
                    // On success with a non-null Value, the service list replaces the empty
                    // default as the returned Value.
                    resultat.Value = resultatListeParametreComptePGCaisse.Value;
                }
            }
            else
            {
                // When the current dossier is the scenario's DossierEtalonId, nothing is loaded
                // and the list stays empty. Only a scenario that points to another dossier loads
                // categories, using the scenario's domaine and dossier.
                if (!dossierCourant.Id.IsEqual(scenarioActualisation.DossierEtalonId))
                {
                    // Il ne s'agit pas d'un étalon interne
                    BusinessResult<List<CategorieGeneraleCaisse>> resultatListeParametreComptePGCaisseEtalon = ServiceProviderHelper<ICategorieCaisseService>.Instance.ChargerListeCategorieAvecDomaine(scenarioActualisation.DomaineEtalonId, scenarioActualisation.DossierEtalonId);
                    resultat.Merge(resultatListeParametreComptePGCaisseEtalon);
                    if (resultatListeParametreComptePGCaisseEtalon.IsSuccess && resultatListeParametreComptePGCaisseEtalon.Value != null)
                    {
                        resultat.Value = resultatListeParametreComptePGCaisseEtalon.Value;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des codes des tvas pour caisse 
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des codes de tva </returns>
        private static BusinessResult<List<TVA>> DonneListeTvaPourCaisse(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // In both branches resultat is replaced by the service result as a whole, so there is
            // no Merge and Value is whatever the service returned. Only a null dossier keeps the
            // empty default list.
            BusinessResult<List<TVA>> resultat = new BusinessResult<List<TVA>> { Value = new List<TVA>() };

            if (dossierCourant != null)
            {
                // The live branch uses TVADataProvider.ChargerTVAEntreprise for the current
                // dossier. The other branch uses ITVAService.ChargerListeTVA with the scenario's
                // domaine and dossier, and applies no further filter.
                if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
                {
                    // on utilise : ChargerTVAEntreprise
                    resultat = module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVAEntreprise(dossierCourant.DomaineId, dossierCourant.Id);
                }
                else
                {
                    // on utilise : ChargerListeTVA
                    resultat = ServiceProviderHelper<ITVAService>.Instance.ChargerListeTVA(scenarioActualisation.DomaineEtalonId, scenarioActualisation.DossierEtalonId);
                }
            }


            return resultat;
        }

        /// <summary>
        /// Récupérer la liste des PG des catégories de caisse .
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <param name="listeIdCompte">Liste des identifiants des PG</param>
        /// <returns>la liste des PG</returns>
        private static BusinessResult<List<Compte>> DonneListeComptePourCaisse(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant, List<Guid> listeIdCompte)
        {
            // Turns the account ids referenced by cash categories into Compte objects.
            // DonneListeCategorieDepense and DonneListeCategorieApportSortie later match these
            // accounts by Id to show account numbers.
            BusinessResult<List<Compte>> resultat = new BusinessResult<List<Compte>> { Value = new List<Compte>() };

            if (dossierCourant != null)
            {
                if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
                {
                    // The live branch needs a default exercise. Without ExoDefaultSaisieId it
                    // keeps the empty list. With it, the service result replaces resultat, loaded
                    // at the ReferenceMinimal level for just the requested ids.
                    if (dossierCourant.ExoDefaultSaisieId.HasValue)
                    {
                        resultat = ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompteParId(dossierCourant.Id, dossierCourant.ExoDefaultSaisieId.Value, listeIdCompte, NiveauContenuCompte.ReferenceMinimal);
                    }
                }
                else
                {
                    // The étalon accounts are loaded by the current dossier Id, as the other
                    // étalon loaders do.
                    BusinessResult<IEnumerable<CompteEtalon>> resultatListeCompte = module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompteEtalon(dossierCourant.Id);
                    resultat.Merge(resultatListeCompte);
                    // The method keeps accounts of the scenario's DossierEtalonId whose
                    // CompteEtalonId appears in listeIdCompte. The domaine is not checked here. An
                    // empty listeIdCompte therefore gives an empty result.
                    List<CompteEtalon> listeComptes = resultatListeCompte.Value.Where(cpt => cpt.DossierEtalonId.IsEqual(scenarioActualisation.DossierEtalonId) && listeIdCompte.Contains(cpt.CompteEtalonId)).ToList();
                    // Only Id and the CompteInfosBase number and type are set, which is all the
                    // cash lists read. CompteEtalonId becomes Id so the later lookup by
                    // categorie.CompteId finds it. The number goes through
                    // CompteRules.MettreAJourLongueurCompte with the TailleNumeroCompte of the
                    // current dossier's context.
                    resultat.Value.AddRange(listeComptes.Select(cpt => new Compte()
                                                                            {
                                                                                Id = cpt.CompteEtalonId,
                                                                                CompteInfosBase = new CompteInfosBase
                                                                                {
                                                                                    Compte = CompteRules.MettreAJourLongueurCompte(cpt.Compte, (int)module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte), 
                                                                                    TypeCompte = cpt.TypeCompte
                                                                                }
                                                                            }));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Retourne les informations à valoriser pour la caisse catégorie de dépense
        /// </summary>
        /// <param name="categoriesCaisse">les catégories de caisse</param>
        /// <param name="listeComptes">Le liste des PG</param>
        /// <param name="listeTVA">Le liste des TVA</param>
        /// <returns>La liste des catégories de caisse de dépenses à valoriser</returns>
        private static List<ScenarioActualisationCaisseCatDepenseUI> DonneListeCategorieDepense(List<CategorieGeneraleCaisse> categoriesCaisse, List<Compte> listeComptes, List<TVA> listeTVA)
        {
            // Builds one expense row per Depense category, resolving its TVA code and account
            // number from the lists already loaded. No data is fetched here.
            List<ScenarioActualisationCaisseCatDepenseUI> listeCatDepenseUi = new List<ScenarioActualisationCaisseCatDepenseUI>();
            List<CategorieGeneraleCaisse> listeCategoriesDepenses = new List<CategorieGeneraleCaisse>();
            // Contribution and withdrawal categories are filtered out. They go to
            // DonneListeCategorieApportSortie instead.
            listeCategoriesDepenses.AddRange(categoriesCaisse.Where(cat => cat.TypeCategorieCaisseId == TypeCategorieCaisse.Depense));

            foreach (CategorieGeneraleCaisse categorie in listeCategoriesDepenses)
            {
                // A category whose TVAId or CompteId matches nothing still appears, with "-" in
                // place of the code. For example, a category with TVAId T and an empty listeTVA
                // gets CodeTva "-". FirstOrDefault takes the first match if ids repeat.
                listeCatDepenseUi.Add(new ScenarioActualisationCaisseCatDepenseUI
                {
                    Code = categorie.IdFonctionnel.ToString(),
                    Libelle = categorie.Libelle,
                    CodeTva = listeTVA.FirstOrDefault(tva => tva.Id.IsEqual(categorie.TVAId))?.Code ?? "-",
                    NoCompte = listeComptes.FirstOrDefault(cpt => cpt.Id.IsEqual(categorie.CompteId))?.CompteInfosBase.Compte ?? "-",
                    ConceptActualisationType = ParametreActualisationConcept.Caisse
                });
            }

            // Rows are returned sorted by Libelle, and the caller stores them without sorting
            // again.
            return listeCatDepenseUi.OrderBy(item => item.Libelle).ToList();
        }

        /// <summary>
        /// Retourne les informations à valoriser pour la caisse catégorie apport/sortie
        /// </summary>
        /// <param name="categoriesCaisse">les catégories de caisse</param>
        /// <param name="listeComptes">Le liste des PG</param>
        /// <param name="typeCategorie">Le type de catégorie (Apport ou Sortie de caisse)</param>
        /// <returns>La liste des catégories de caisse d'apport/sortie à valoriser</returns>
        private static List<ScenarioActualisationCaisseCatApportSortieUI> DonneListeCategorieApportSortie(List<CategorieGeneraleCaisse> categoriesCaisse, List<Compte> listeComptes, TypeCategorieCaisse typeCategorie)
        {
            // Shared by the apport and sortie lists. typeCategorie picks which categories are
            // kept, and no TVA is resolved for them.
            List<ScenarioActualisationCaisseCatApportSortieUI> listeCatApportSortieUi = new List<ScenarioActualisationCaisseCatApportSortieUI>();
            List<CategorieGeneraleCaisse> listeCategories = new List<CategorieGeneraleCaisse>();
            listeCategories.AddRange(categoriesCaisse.Where(cat => cat.TypeCategorieCaisseId == typeCategorie));

            foreach (CategorieGeneraleCaisse categorie in listeCategories)
            {
                // The account number falls back to "-" when no loaded Compte has the category's
                // CompteId. The Code is the IdFonctionnel text saved later for selected rows.
                listeCatApportSortieUi.Add(new ScenarioActualisationCaisseCatApportSortieUI
                {
                    Code = categorie.IdFonctionnel.ToString(),
                    Libelle = categorie.Libelle,
                    NoCompte = listeComptes.FirstOrDefault(cpt => cpt.Id.IsEqual(categorie.CompteId))?.CompteInfosBase.Compte ?? "-",
                    ConceptActualisationType = ParametreActualisationConcept.Caisse
                });
            }

            // Sorted by Libelle, like the expense list.
            return listeCatApportSortieUi.OrderBy(item => item.Libelle).ToList();
        }

        /// <summary>
        /// Donner la liste des modes de règlement pour la caisse 
        /// </summary>
        /// <param name="scenarioActualisation">Le scenario actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des mode de règlement de caisse</returns>
        private static BusinessResult<List<ScenarioActualisationModeReglementUI>> DonneListeModeReglementEtalon(ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Payment modes follow the usual switch, but both branches call the same service. Only
            // the identifiers passed to it differ.
            BusinessResult<List<ScenarioActualisationModeReglementUI>> resultat = new BusinessResult<List<ScenarioActualisationModeReglementUI>>();
            resultat.Value = new List<ScenarioActualisationModeReglementUI>();
            if (dossierCourant != null)
            {
                if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
                {
                    // The live branch passes the current dossier's Id and then its DomaineId. The
                    // other branch passes the scenario's DossierEtalonId and DomaineEtalonId in
                    // the same order.
                    BusinessResult<List<ModeReglementCaisse>> resultatListeParamModeReglement = ServiceProviderHelper<ICaisseParametrageModeReglementService>.Instance.ChargerListeParametresModeReglement(dossierCourant.Id, dossierCourant.DomaineId);
                    resultat.Merge(resultatListeParamModeReglement);
                    if (resultatListeParamModeReglement.IsSuccess && resultatListeParamModeReglement.Value != null)
                    {
                        // Code is the mode's Id as text, and it is the value later saved in
                        // ListeScenarioActualisationCaisseModeReglementCode. NbReglement feeds
                        // EstActivationNombre, and the currency id feeds Devise.
                        resultat.Value.AddRange(resultatListeParamModeReglement.Value.Select(modeReglement => new ScenarioActualisationModeReglementUI
                                                                                                                {
                                                                                                                    Code = modeReglement.Id.ToString(),
                                                                                                                    Libelle = modeReglement.Libelle,
                                                                                                                    Devise = modeReglement.DeviseCurrencyId,
                                                                                                                    EstActivationNombre = modeReglement.NbReglement,
                                                                                                                    ConceptActualisationType = ParametreActualisationConcept.Caisse
                                                                                                                }));
                    }
                }
                else
                {
                    BusinessResult<List<ModeReglementCaisse>> resultatListeModeReglement = ServiceProviderHelper<ICaisseParametrageModeReglementService>.Instance.ChargerListeParametresModeReglement(scenarioActualisation.DossierEtalonId, scenarioActualisation.DomaineEtalonId);
                    resultat.Merge(resultatListeModeReglement);
                    if (resultatListeModeReglement.IsSuccess && resultatListeModeReglement.Value != null)
                    {
                        // Although the list was loaded with the scenario's ids, it is filtered
                        // again on DomaineId and DossierId against those same ids.
                        IEnumerable<ModeReglementCaisse> listeModeReglement = resultatListeModeReglement.Value.Where(libelleCat => libelleCat.DomaineId == scenarioActualisation.DomaineEtalonId && libelleCat.DossierId.IsEqual(scenarioActualisation.DossierEtalonId));
                        resultat.Value.AddRange(listeModeReglement.Select(modeReglement => new ScenarioActualisationModeReglementUI
                                                                                            {
                                                                                                Code = modeReglement.Id.ToString(),
                                                                                                Libelle = modeReglement.Libelle,
                                                                                                Devise = modeReglement.DeviseCurrencyId,
                                                                                                EstActivationNombre = modeReglement.NbReglement,
                                                                                                ConceptActualisationType = ParametreActualisationConcept.Categorie
                                                                                            }));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner la liste des favoris de l'étalon
        /// </summary>
        /// <param name="module">Le module.</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation.</param>
        /// <param name="estModeParametrage">Si on est en mode paramétrage</param>
        /// <param name="estHorsEntreprise">Si on est hors entreprise</param>
        /// <param name="dossierCourant">Le dossier courant</param>
        /// <returns>La liste des codes des favoris</returns>
        private static BusinessResult<List<ScenarioActualisationFavoriUI>> DonneListeFavoriEtalon(IUIModule module, ScenarioActualisation scenarioActualisation, bool estModeParametrage, bool estHorsEntreprise, Dossier dossierCourant)
        {
            // Both branches delegate to DonnerListeFavoris. The live branch passes the current
            // dossier's identifiers, and the other branch passes the scenario's étalon
            // identifiers.
            BusinessResult<List<ScenarioActualisationFavoriUI>> result = new BusinessResult<List<ScenarioActualisationFavoriUI>>
                                                                         {
                                                                             Value = new List<ScenarioActualisationFavoriUI>()
                                                                         };
            if (dossierCourant == null)
            {
                return result;
            }

            if ((estModeParametrage || estHorsEntreprise) && dossierCourant.EstEtalon)
            {
                var listeFavoris = DonnerListeFavoris(module, dossierCourant.DomaineId, dossierCourant.Id);
                result.Merge(listeFavoris);
                // Value is taken only while the merged result is still a success. Otherwise the
                // empty default list is returned.
                if (result.IsSuccess)
                {
                    result.Value = listeFavoris.Value;
                }
            }
            else
            {
                var listeFavoris = DonnerListeFavoris(module, scenarioActualisation.DomaineEtalonId, scenarioActualisation.DossierEtalonId);
                result.Merge(listeFavoris);
                if (result.IsSuccess)
                {
                    result.Value = listeFavoris.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the Favori entities for one domaine and dossier, then converts them to UI items.
        /// When there are no favourites, the conversion and its extra lookups are skipped and the
        /// empty list is returned.
        /// </summary>
        private static BusinessResult<List<ScenarioActualisationFavoriUI>> DonnerListeFavoris(IUIModule module, int domaineId, Guid dossierId)
        {
            BusinessResult<List<ScenarioActualisationFavoriUI>> result = new BusinessResult<List<ScenarioActualisationFavoriUI>>
                                                                         {
                                                                             Value = new List<ScenarioActualisationFavoriUI>()
                                                                         };

            var resultListeFavoris = module.InstanceFor<FavoriDataProvider>(FavoriDataProvider.Description).ChargerFavoris(domaineId, dossierId);
            result.Merge(resultListeFavoris);
            // Value is enumerated by Any() right after a successful merge. An empty favourites
            // list leaves result.Value as the empty default.
            if (result.IsSuccess && resultListeFavoris.Value.Any())
            {
                var resultScenarioActualisationFavoriUi = ConstruireScenarioFavoriUI(module, domaineId, dossierId, resultListeFavoris.Value);
                result.Merge(resultScenarioActualisationFavoriUi);
                if (result.IsSuccess)
                {
                    result.Value = resultScenarioActualisationFavoriUi.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Splits favourites by provenance and builds account, category and rubrique items in that
        /// order, appending each group to Value. The first failing step returns at once, so a later
        /// group is never attempted after an earlier one fails.
        /// </summary>
        private static BusinessResult<List<ScenarioActualisationFavoriUI>> ConstruireScenarioFavoriUI(IUIModule module, int domaineId, Guid dossierId, List<Favori> favoris)
        {
            BusinessResult<List<ScenarioActualisationFavoriUI>> result = new BusinessResult<List<ScenarioActualisationFavoriUI>>
                                                                         {
                                                                             Value = new List<ScenarioActualisationFavoriUI>()
                                                                         };
            var favorisCompte = new List<Favori>();
            var favorisCategorie = new List<Favori>();
            var favorisRubrique = new List<Favori>();
            foreach (Favori favori in favoris)
            {
                // Favourites whose ProvenanceFavori is not Categorie, Compte or Rubrique match no
                // case and are dropped without an error.
                switch (favori.ProvenanceFavori)
                {
                    case ProvenanceFavoris.Categorie:
                        favorisCategorie.Add(favori);
                        break;
                    case ProvenanceFavoris.Compte:
                        favorisCompte.Add(favori);
                        break;
                    case ProvenanceFavoris.Rubrique:
                        favorisRubrique.Add(favori);
                        break;
                }
            }

            BusinessResult<List<ScenarioActualisationFavoriUI>> resultFavoriCompte = ConstruireScenarioFavoriUICompte(domaineId, dossierId, favorisCompte);
            result.Merge(resultFavoriCompte);
            // On failure, the items appended so far stay in Value. If the category step fails, for
            // instance, the account favourites are already in the returned list.
            if (!result.IsSuccess)
            {
                return result;
            }

            result.Value.AddRange(resultFavoriCompte.Value);

            BusinessResult<List<ScenarioActualisationFavoriUI>> resultFavoriCategorie = ConstruireScenaruiFavoriUICategorie(module, domaineId, dossierId, favorisCategorie);
            result.Merge(resultFavoriCategorie);
            if (!result.IsSuccess)
            {
                return result;
            }

            result.Value.AddRange(resultFavoriCategorie.Value);

            BusinessResult<List<ScenarioActualisationFavoriUI>> resultFavoriRub = ConstruireScenaruiFavoriUIRubrique(module, domaineId, dossierId, favorisRubrique);
            result.Merge(resultFavoriRub);
            if (!result.IsSuccess)
            {
                return result;
            }

            result.Value.AddRange(resultFavoriRub.Value);
            return result;
        }

        /// <summary>
        /// Resolves all account favourites with a single service call that maps each account id to
        /// its number. Favourites the service cannot resolve are left out.
        /// </summary>
        private static BusinessResult<List<ScenarioActualisationFavoriUI>> ConstruireScenarioFavoriUICompte(int domaineId, Guid dossierId, List<Favori> favorisCompte)
        {
            BusinessResult<List<ScenarioActualisationFavoriUI>> result = new BusinessResult<List<ScenarioActualisationFavoriUI>>
                                                                         {
                                                                             Value = new List<ScenarioActualisationFavoriUI>()
                                                                         };
            if (favorisCompte.Any())
            {
                // Each account favourite's LienProvenanceFavori.LienFortId is read with .Value, so
                // a favourite without that id throws InvalidOperationException. The ids are sent
                // together, with domaineId as the last argument.
                BusinessResult<Dictionary<Guid, String>> resultCompte = ServiceProviderHelper<ICompteService>.Instance.ChargerNumerosCompteSansExoParListeId(dossierId, favorisCompte.Select(f => f.LienProvenanceFavori.LienFortId.Value).ToList(), domaineId);
                result.Merge(resultCompte);
                if (!result.IsSuccess)
                {
                    return result;
                }

                foreach (Favori favori in favorisCompte)
                {
                    string numeroCompte;
                    // Favourites whose id is missing from the returned dictionary are skipped. A
                    // found one uses its number for both LienFavori.Code and Libelle, so an id
                    // mapped to number N gives Code N and Libelle N.
                    if (resultCompte.Value.TryGetValue(favori.LienProvenanceFavori.LienFortId.Value, out numeroCompte))
                    {
                        result.Value.Add(new ScenarioActualisationFavoriUI
                                         {
                                             LienFavori = new ScenarioActualisationLienFavori
                                                          {
                                                              Code = numeroCompte
                                                          },
                                             Libelle = numeroCompte,
                                             ProvenanceFavori = ProvenanceFavoris.Compte,
                                             ConceptActualisationType = ParametreActualisationConcept.Favori
                                         });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads every category of the domaine and dossier once, then looks up each category
        /// favourite by comparing its LienFortId with the category Id.
        /// </summary>
        private static BusinessResult<List<ScenarioActualisationFavoriUI>> ConstruireScenaruiFavoriUICategorie(IUIModule module, int domaineId, Guid dossierId, List<Favori> favorisCategorie)
        {
            BusinessResult<List<ScenarioActualisationFavoriUI>> result = new BusinessResult<List<ScenarioActualisationFavoriUI>>
                                                                         {
                                                                             Value = new List<ScenarioActualisationFavoriUI>()
                                                                         };
            if (favorisCategorie.Any())
            {
                BusinessResult<IEnumerable<Categorie>> resultCategorie = module.InstanceFor<CategorieDataProvider>(CategorieDataProvider.Description).GetEntities(new CategorieQuery
                                                                                                                                                              {
                                                                                                                                                                  DomaineId = domaineId,
                                                                                                                                                                  DossierId = dossierId
                                                                                                                                                              });
                result.Merge(resultCategorie);
                if (!result.IsSuccess)
                {
                    return result;
                }

                foreach (Favori favoriCat in favorisCategorie)
                {
                    Categorie categorie = null;

                    // Find returns the first category whose Id equals the favourite's LienFortId,
                    // and unmatched favourites are skipped. The UI link stores the category's
                    // IdFonctionnel, not its Id.
                    categorie = resultCategorie.Value.ToList().Find(cat => favoriCat.LienProvenanceFavori.LienFortId.IsEqual(cat.Id));
                    if (categorie != null)
                    {
                        result.Value.Add(new ScenarioActualisationFavoriUI
                                         {
                                             LienFavori = new ScenarioActualisationLienFavori
                                                          {
                                                              IdFonctionnel = categorie.IdFonctionnel
                                                          },
                                             Libelle = categorie.Libelle,
                                             ProvenanceFavori = ProvenanceFavoris.Categorie,
                                             ConceptActualisationType = ParametreActualisationConcept.Favori
                                         });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same approach as for categories, applied to rubriques. All rubriques of the domaine and
        /// dossier are loaded once, and each favourite is matched by LienFortId.
        /// </summary>
        private static BusinessResult<List<ScenarioActualisationFavoriUI>> ConstruireScenaruiFavoriUIRubrique(IUIModule module, int domaineId, Guid dossierId, List<Favori> favorisRubrique)
        {
            BusinessResult<List<ScenarioActualisationFavoriUI>> result = new BusinessResult<List<ScenarioActualisationFavoriUI>>
                                                                         {
                                                                             Value = new List<ScenarioActualisationFavoriUI>()
                                                                         };

            if (favorisRubrique.Any())
            {
                BusinessResult<IEnumerable<Rubrique>> resultRubrique = module.InstanceFor<RubriqueDataProvider>(RubriqueDataProvider.Description).GetEntities(new RubriqueQuery
                                                                                                                                             {
                                                                                                                                                 DomaineId = domaineId,
                                                                                                                                                 DossierId = dossierId
                                                                                                                                             });
                result.Merge(resultRubrique);
                if (!result.IsSuccess)
                {
                    return result;
                }

                foreach (Favori favoriRub in favorisRubrique)
                {
                    Rubrique rubrique = null;

                    // A rubrique favourite with no matching rubrique Id is dropped. A matched one
                    // is linked by IdFonctionnel and labelled with the rubrique's Libelle.
                    rubrique = resultRubrique.Value.ToList().Find(rub => favoriRub.LienProvenanceFavori.LienFortId.IsEqual(rub.Id));
                    if (rubrique != null)
                    {
                        result.Value.Add(new ScenarioActualisationFavoriUI
                                         {
                                             LienFavori = new ScenarioActualisationLienFavori
                                                          {
                                                              IdFonctionnel = rubrique.IdFonctionnel
                                                          },
                                             Libelle = rubrique.Libelle,
                                             ProvenanceFavori = ProvenanceFavoris.Rubrique,
                                             ConceptActualisationType = ParametreActualisationConcept.Favori
                                         });
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Met à jour les objets métiers de type scenarioActualisation à l'aide de 
        /// la vue UI contenant la liste des parametres actualisation, la liste des concepts 
        /// tvas, journaux, quantités, rubriques et catégories
        /// </summary>
        /// <param name="scenarioActualisation">Le scénario actualisation à créer/mettre à jour.</param>
        /// <param name="scenarioActualisationUIView">La vue scénario actualisation UI.</param>
        public static void MetAJourScenarioActualisation(ScenarioActualisation scenarioActualisation, ScenarioActualisationUIView scenarioActualisationUIView)
        {
            // On réattribue les Ids du compte dans le scénario
            for (int i = 0; i < scenarioActualisation.ListePlanComptableScenarioActualisationCompte.Count; i++)
            {
                // Ids become list positions. Three plan-comptable entries get Id 0, 1 and 2
                // whatever they held before, so earlier ids are not kept.
                scenarioActualisation.ListePlanComptableScenarioActualisationCompte[i].Id = i;
            }

            // The parameter codes are rebuilt first, from the ten per-concept parameter lists of
            // the view.
            MetAJourListeParametreActualisationCode(scenarioActualisation, scenarioActualisationUIView);

            // Each code list is cleared and then refilled from the view, so only items with
            // EstSelectionne remain. An item the user deselected disappears from the scenario.
            scenarioActualisation.ListeScenarioActualisationTvaCode.Clear();
            scenarioActualisation.ListeScenarioActualisationTvaCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationTva
                                                                        .Where(tva => tva.EstSelectionne)
                                                                        .Select(tva => tva.Code));

            scenarioActualisation.ListeScenarioActualisationJournalCode.Clear();
            scenarioActualisation.ListeScenarioActualisationJournalCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationJournal
                                                                        .Where(jnal => jnal.EstSelectionne)
                                                                        .Select(jnal => jnal.Code));

            scenarioActualisation.ListeScenarioActualisationQuantiteCode.Clear();
            scenarioActualisation.ListeScenarioActualisationQuantiteCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationQuantite
                                                                        .Where(qte => qte.EstSelectionne)
                                                                        .Select(qte => qte.Code));

            // Axes are copied in full rather than filtered by selection: each view axe becomes a
            // new ScenarioActualisationAxe. EstMajActivite is read with .Value, so every view axe
            // must have it set. Activity codes are copied into new lists.
            scenarioActualisation.ListeScenarioActualisationAxe.Clear();
            scenarioActualisation.ListeScenarioActualisationAxe.AddRange(scenarioActualisationUIView.ListeScenarioActualisationAxe
                                                                            .Select(view => new ScenarioActualisationAxe
                                                                                            {
                                                                                                Code = view.Code,
                                                                                                EstMajActivite = view.EstMajActivite.Value,
                                                                                                ListeScenarioActualisationActiviteCode = view.ListeScenarioActualisationActiviteCode.ToList()
                                                                                            }));

            // The rubrique and category codes saved here are the IdFonctionnel strings produced by
            // the loaders.
            scenarioActualisation.ListeScenarioActualisationRubriqueCode.Clear();
            scenarioActualisation.ListeScenarioActualisationRubriqueCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationRubrique
                                                                        .Where(rubrique => rubrique.EstSelectionne)
                                                                        .Select(rubrique => rubrique.Code));

            scenarioActualisation.ListeScenarioActualisationCategorieCode.Clear();
            scenarioActualisation.ListeScenarioActualisationCategorieCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationCategorie
                                                                             .Where(categorie => categorie.EstSelectionne)
                                                                             .Select(categorie => categorie.Code));

            // The three cash-category lists are all cleared before any is refilled. Each list is
            // then filled only from its own view list of selected items.
            scenarioActualisation.ListeScenarioActualisationCaisseCategorieDepenseCode.Clear();
            scenarioActualisation.ListeScenarioActualisationCaisseCategorieApportCode.Clear();
            scenarioActualisation.ListeScenarioActualisationCaisseCategorieSortieCode.Clear();

            scenarioActualisation.ListeScenarioActualisationCaisseCategorieDepenseCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationCaisseCatDepense
                                                                             .Where(categorieD => categorieD.EstSelectionne)
                                                                             .Select(categorieD => categorieD.Code));

            scenarioActualisation.ListeScenarioActualisationCaisseCategorieApportCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationCaisseCatApport
                                                                             .Where(categorieA => categorieA.EstSelectionne)
                                                                             .Select(categorieA => categorieA.Code));

            scenarioActualisation.ListeScenarioActualisationCaisseCategorieSortieCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationCaisseCatSortie
                                                                             .Where(categorieS => categorieS.EstSelectionne)
                                                                             .Select(categorieS => categorieS.Code));

            // The mode codes saved here are the Id strings produced by
            // DonneListeModeReglementEtalon.
            scenarioActualisation.ListeScenarioActualisationCaisseModeReglementCode.Clear();
            scenarioActualisation.ListeScenarioActualisationCaisseModeReglementCode.AddRange(scenarioActualisationUIView.ListeScenarioActualisationModeReglementCaisse
                                                                             .Where(modeReglement => modeReglement.EstSelectionne)
                                                                             .Select(modeReglement => modeReglement.Code));

            // Selected favourites become new ScenarioActualisationFavori objects, with Provenance
            // taken from ProvenanceFavori. Account favourites carry Code, category and rubrique
            // favourites carry IdFonctionnel, and PerimetreId is copied from the view.
            scenarioActualisation.ListeScenarioActualisationFavori.Clear();
            scenarioActualisation.ListeScenarioActualisationFavori.AddRange(scenarioActualisationUIView.ListeScenarioActualisationFavoris
                                                                        .Where(favori => favori.EstSelectionne)
                                                                        .Select(favori => new ScenarioActualisationFavori
                                                                                        {
                                                                                            LienFavori = new ScenarioActualisationLienFavori
                                                                                                            {
                                                                                                                Code = favori.LienFavori.Code,
                                                                                                                PerimetreId = favori.LienFavori.PerimetreId,
                                                                                                                IdFonctionnel = favori.LienFavori.IdFonctionnel
                                                                                                            },
                                                                                            Provenance = favori.ProvenanceFavori
                                                                                        }));
        }

        #endregion

        #region Divers

        /// <summary>
        /// Fait la mise à jour de la liste des parametres actualisation selectionnés à partir du scénarioActualisationUI
        /// </summary>
        /// <param name="scenarioActualisation">Le scenario actualisation de la couche business.</param>
        /// <param name="scenarioActualisationUIView">Le scenario actualisation de la couche UI.</param>
        private static void MetAJourListeParametreActualisationCode(ScenarioActualisation scenarioActualisation, ScenarioActualisationUIView scenarioActualisationUIView)
        {
            // Selected codes from all ten concept lists are flattened into one list, and clearing
            // first drops deselected codes. The order is plan comptable, TVA, journaux, quantités,
            // activités, autres, rubriques, catégories, caisse, favoris. So selecting TVA code a
            // and caisse code b gives [a, b].
            scenarioActualisation.ListeParametreActualisationCode.Clear();

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationPlanComptable
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationTVA
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationJournaux
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationQuantites
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationActivites
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationAutres
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationRubriques
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationCategories
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));
            
            // The caisse parameter codes come after the category codes and before the favourite
            // codes.
            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationCaisse
                                                                        .Where(p => p.EstSelectionne)
                                                                        .Select(p => p.Code));

            // The favourite parameters close the list. Each of the ten view lists must be non-null
            // for the enumeration to succeed.
            scenarioActualisation.ListeParametreActualisationCode.AddRange(scenarioActualisationUIView.ListeParametreActualisationFavoris
                                                                        .Where(param => param.EstSelectionne)
                                                                        .Select(p => p.Code));
        }

        #endregion
    }
}
