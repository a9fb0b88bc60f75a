/*
 * Backs the form that edits an actualisation scenario. It exposes the scenario being edited as
 * CurrentScenarioActualisation, along with checkable lists of parameters, concepts, cash
 * categories, payment modes, favourites and analytical axes, and it drives their tick state and
 * validation. When a new entry gets default values, a blank ScenarioActualisation is built from
 * the module's ids and handed to ScenarioActualisationTransformation.ChargeScenarioActualisationUI
 * to fill the entity. As each row view is initialised, the handlers hooked in the constructor tick
 * it when its code appears in the matching code list of CurrentScenarioActualisation, so that
 * scenario must already be loaded. On validation the ticks are written back into the scenario
 * before business rules check it, and code uniqueness is also checked while the code is being
 * typed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
    /// <summary>
    /// View model over a ScenarioActualisationUI entity. Each static Property field below is
    /// created with a name string equal to the instance property that reads it through GetValue.
    /// </summary>
    public class ScenarioActualisationUIView : EntityViewBase<ScenarioActualisationUI>
    {
        #region Propriétes statiques

        /// <summary>
        /// Instance descriptor whose Initialized, SetDefaultValues and Validating events the static
        /// constructor subscribes to. Those static handlers reach the concrete view through
        /// e.EntityView.
        /// </summary>
        public static readonly EntityInstanceProperty<ScenarioActualisationUI, ScenarioActualisationUIView> ScenarioActualisationUIViewInstance = new EntityInstanceProperty<ScenarioActualisationUI, ScenarioActualisationUIView>();

        #endregion Propriétes statiques

        #region Propriétés d'instance

        #region Onglet Rubriques

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres rubriques
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationRubriques
        {
            get
            {
                return GetValue(ListeParametreActualisationRubriquesProperty);
            }
        }
        /// <summary>
        /// Parameter list for the Rubriques tab. It is sorted and grouped by category at
        /// initialisation. On validation its ticked codes are paired with the ticked codes of
        /// ListeScenarioActualisationRubrique in ControlerSaisieRubriques.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationRubriquesProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationRubriques");

        #endregion Onglet Rubriques

        #region Onglet Catégories

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres categories
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationCategories
        {
            get
            {
                return GetValue(ListeParametreActualisationCategoriesProperty);
            }
        }
        /// <summary>
        /// Parameter list for the Catégories tab. On validation its ticked codes are paired with
        /// the ticked rows of ListeScenarioActualisationCategorie in ControlerSaisieCategories.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationCategoriesProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationCategories");

        #endregion Onglet Catégories

        #region Onglet Caisse

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres caisse
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationCaisse
        {
            get
            {
                return GetValue(ListeParametreActualisationCaisseProperty);
            }
        }
        /// <summary>
        /// Parameter list for the Caisse tab. In this class it is only sorted and grouped; no rule
        /// here reads its ticks.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationCaisseProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationCaisse");

        #endregion Onglet Caisse

        #region Onglet TVA

        public ListView<ConceptActualisationUIView> ListeScenarioActualisationTva { get { return GetValue(ListeScenarioActualisationTvaProperty); } }
        /// <summary>
        /// TVA concept rows. Their initial tick comes from ListeScenarioActualisationTvaCode
        /// through the TVA case of the concept handler. On validation their ticked codes are
        /// checked against ListeParametreActualisationTVA by ControlerSaisieCodesTVA.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView> ListeScenarioActualisationTvaProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView>("ListeScenarioActualisationTva");

        #endregion Onglet TVA

        #region Onglet Axes analytiques

        public ListView<ScenarioActualisationAxeUIView> ListeScenarioActualisationAxe { get { return GetValue(ListeScenarioActualisationAxeProperty); } }
        /// <summary>
        /// Analytical axis rows, ordered by Ordre at initialisation. During validation only axes
        /// whose EstMajActivite is true contribute their activity codes to the activity check.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView> ListeScenarioActualisationAxeProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView>("ListeScenarioActualisationAxe");

        #endregion Onglet Axes analytiques

        #region Onglet Quantité

        public ListView<ConceptActualisationUIView> ListeScenarioActualisationQuantite { get { return GetValue(ListeScenarioActualisationQuantiteProperty); } }
        /// <summary>
        /// Quantity concept rows. Their initial tick comes from
        /// ListeScenarioActualisationQuantiteCode, and their ticked codes are checked with
        /// ListeParametreActualisationQuantites by ControlerSaisieQuantites.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView> ListeScenarioActualisationQuantiteProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView>("ListeScenarioActualisationQuantite");

        #endregion Onglet Quantité

        #region Onglet Journaux

        public ListView<ConceptActualisationUIView> ListeScenarioActualisationJournal { get { return GetValue(ListeScenarioActualisationJournalProperty); } }
        /// <summary>
        /// Journal concept rows. Their initial tick comes from
        /// ListeScenarioActualisationJournalCode, and on validation they are paired with
        /// ListeParametreActualisationJournaux in ControlerSaisieJournaux.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView> ListeScenarioActualisationJournalProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView>("ListeScenarioActualisationJournal");

        #endregion Onglet Journaux

        #region Onglet Activités

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres actitites
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationActivites
        {
            get
            {
                return GetValue(ListeParametreActualisationActivitesProperty);
            }
        }
        /// <summary>
        /// Activity parameters. On validation their ticked codes are checked against the activity
        /// codes collected from ListeScenarioActualisationAxe, not against a concept list.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationActivitesProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationActivites");

        #endregion Onglet Activités

        #region Onglet Autres

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres TVA
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationTVA
        {
            get
            {
                return GetValue(ListeParametreActualisationTVAProperty);
            }
        }
        /// <summary>
        /// TVA parameters, although this field sits in the Autres region. On validation they are
        /// paired with ListeScenarioActualisationTva in ControlerSaisieCodesTVA.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationTVAProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationTVA");

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres plan comptable
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationPlanComptable
        {
            get
            {
                return GetValue(ListeParametreActualisationPlanComptableProperty);
            }
        }
        /// <summary>
        /// Plan comptable parameters. Besides being sorted and grouped, their ticks decide
        /// VisibiliteMsgAvertissementMajSousCompte.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationPlanComptableProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationPlanComptable");

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres quantites
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationQuantites
        {
            get
            {
                return GetValue(ListeParametreActualisationQuantitesProperty);
            }
        }
        /// <summary>
        /// Quantity parameters. On validation they are paired with
        /// ListeScenarioActualisationQuantite.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationQuantitesProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationQuantites");

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres autres
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationAutres
        {
            get
            {
                return GetValue(ListeParametreActualisationAutresProperty);
            }
        }
        /// <summary>
        /// Parameters of the Autres group. In this class they are only sorted and grouped.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationAutresProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationAutres");

        #endregion Onglet Autres

        #region Onglet Pièces comptables

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres journaux
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationJournaux
        {
            get
            {
                return GetValue(ListeParametreActualisationJournauxProperty);
            }
        }
        /// <summary>
        /// Journal parameters for the Pièces comptables tab. On validation they are paired with
        /// ListeScenarioActualisationJournal.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationJournauxProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationJournaux");

        #endregion Onglet Pièces comptables

        #region Onglet Favoris

        /// <summary>
        /// Retourne la liste des paramètres du groupe paramétres favoris
        /// </summary>
        public ListView<ParametreActualisationView> ListeParametreActualisationFavoris
        {
            get
            {
                return GetValue(ListeParametreActualisationFavorisProperty);
            }
        }
        /// <summary>
        /// Favourite parameters. In this class they are only sorted and grouped; the favourite rows
        /// themselves live in ListeScenarioActualisationFavoris.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView> ListeParametreActualisationFavorisProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ParametreActualisation, ParametreActualisationView>("ListeParametreActualisationFavoris");

        #endregion Onglet Favoris

        #region Droits & Messages

        #region Propriétés

        #region ScenarioActualisation courant

        /// <summary>
        /// Propriété de référence renvoyant le scénario courant (utilisée lors des reprises de données dans les dialogues de recherche avancés)
        /// </summary>
        public ScenarioActualisationView CurrentScenarioActualisation
        {
            get
            {
                return GetValue(CurrentScenarioActualisationProperty);
            }
        }
        /// <summary>
        /// The scenario under edit. Its code lists seed each row's EstSelectionne in the
        /// Initialized handlers. Its Code, Libelle and PlanComptableMajSousCpt feed the messages
        /// below. CodeProperty_Changing reacts only to changes made on this exact view instance.
        /// </summary>
        public static readonly EntityReferenceProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisation, ScenarioActualisationView> CurrentScenarioActualisationProperty = new EntityReferenceProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisation, ScenarioActualisationView>("CurrentScenarioActualisation");

        #endregion ScenarioActualisation courant

        #region Catégories

        public ListView<ScenarioActualisationCategorieUIView> ListeScenarioActualisationCategorie { get { return GetValue(ListeScenarioActualisationCategorieProperty); } }
        /// <summary>
        /// Category rows. The category handler ticks them from
        /// ListeScenarioActualisationCategorieCode, but only for rows whose type is Categorie. On
        /// validation they are paired with ListeParametreActualisationCategories.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCategorieUI, ScenarioActualisationCategorieUIView> ListeScenarioActualisationCategorieProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCategorieUI, ScenarioActualisationCategorieUIView>("ListeScenarioActualisationCategorie");

        #endregion Catégories

        #region Rubriques

        public ListView<ConceptActualisationUIView> ListeScenarioActualisationRubrique { get { return GetValue(ListeScenarioActualisationRubriqueProperty); } }
        /// <summary>
        /// Rubrique concept rows. They share the concept handler, which ticks them from
        /// ListeScenarioActualisationRubriqueCode.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView> ListeScenarioActualisationRubriqueProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ConceptActualisationUI, ConceptActualisationUIView>("ListeScenarioActualisationRubrique");

        #endregion Rubriques

        #region Catégories dépenses pour l'actualisation de la caisse

        public ListView<ScenarioActualisationCaisseCatDepenseUIView> ListeScenarioActualisationCaisseCatDepense { get { return GetValue(ListeScenarioActualisationCaisseCatDepenseProperty); } }
        /// <summary>
        /// Expense category rows for cash. They are ticked only from
        /// ListeScenarioActualisationCaisseCategorieDepenseCode.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCaisseCatDepenseUI, ScenarioActualisationCaisseCatDepenseUIView> ListeScenarioActualisationCaisseCatDepenseProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCaisseCatDepenseUI, ScenarioActualisationCaisseCatDepenseUIView>("ListeScenarioActualisationCaisseCatDepense");

        #endregion Catégories dépenses pour l'actualisation de la caisse

        #region Catégories apports pour l'actualisation de la caisse

        public ListView<ScenarioActualisationCaisseCatApportSortieUIView> ListeScenarioActualisationCaisseCatApport { get { return GetValue(ListeScenarioActualisationCaisseCatApportProperty); } }
        /// <summary>
        /// Apport rows. They share their view type and handler with the sortie list, and that
        /// handler accepts a code found in either the apport or the sortie code list.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCaisseCatApportSortieUI, ScenarioActualisationCaisseCatApportSortieUIView> ListeScenarioActualisationCaisseCatApportProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCaisseCatApportSortieUI, ScenarioActualisationCaisseCatApportSortieUIView>("ListeScenarioActualisationCaisseCatApport");

        #endregion Catégories apports pour l'actualisation de la caisse

        #region Catégories sorties pour l'actualisation de la caisse

        public ListView<ScenarioActualisationCaisseCatApportSortieUIView> ListeScenarioActualisationCaisseCatSortie { get { return GetValue(ListeScenarioActualisationCaisseCatSortieProperty); } }
        /// <summary>
        /// Sortie rows. Like the apport rows, they are ticked when their code is in either the
        /// apport or the sortie code list of the current scenario.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCaisseCatApportSortieUI, ScenarioActualisationCaisseCatApportSortieUIView> ListeScenarioActualisationCaisseCatSortieProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationCaisseCatApportSortieUI, ScenarioActualisationCaisseCatApportSortieUIView>("ListeScenarioActualisationCaisseCatSortie");

        #endregion Catégories sorties pour l'actualisation de la caisse

        #region Favoris

        public ListView<ScenarioActualisationFavoriUIView> ListeScenarioActualisationFavoris { get { return GetValue(ListeScenarioActualisationFavorisProperty); } }
        /// <summary>
        /// Favourite rows. They are ticked when a saved favourite of the same provenance has a
        /// matching link, following the per-provenance rules in
        /// SelectionneScenarioActualisationFavoriUI.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView> ListeScenarioActualisationFavorisProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView>("ListeScenarioActualisationFavoris");

        #endregion Favoris

        #region Modes de réglement

        public ListView<ScenarioActualisationModeReglementUIView> ListeScenarioActualisationModeReglementCaisse { get { return GetValue(ListeScenarioActualisationModeReglementCaisseProperty); } }
        /// <summary>
        /// Cash payment-mode rows. They are ticked from
        /// ListeScenarioActualisationCaisseModeReglementCode.
        /// </summary>
        public static readonly EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView> ListeScenarioActualisationModeReglementCaisseProperty = new EntityListProperty<ScenarioActualisationUI, ScenarioActualisationUIView, ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView>("ListeScenarioActualisationModeReglementCaisse");

        #endregion Modes de réglement

        #endregion Propriétés

        #region Accesseurs

        /// <summary>
        /// Retourne le type de droits associé à la vue
        /// </summary>
        [DependOn("IsAdding")]
        public RightType CodeRightType { get { return IsAdding ? RightType.Update : RightType.ReadOnly; } }

        #endregion Accesseurs

        #region Messages

        #region Message demande suppression

        /// <summary>
        /// Message affiché en cas de suppression
        /// </summary>
        public override string DeleteRequestMessage
        {
            get
            {
                // Shows the Libelle when it has text and otherwise the Code. For example, an empty
                // Libelle with Code "SC1" passes "SC1" as the argument of the resource message.
                var libelleScenario = string.IsNullOrEmpty(CurrentScenarioActualisation.Libelle) ? CurrentScenarioActualisation.Code : CurrentScenarioActualisation.Libelle;
                var message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalonForm.MessageConfirmationSuppressionScenario", libelleScenario);
                // If the resource lookup gives null or empty text, the base class message is
                // returned instead.
                return !string.IsNullOrEmpty(message) ? message : base.DeleteRequestMessage;
            }
        }

        #endregion Message demande suppression

        #region haut de l'onglet Rubriques comptables

        /// <summary>
        /// Message d'information à propos des scénarios incomplets
        /// </summary>
        [DependOn("CurrentScenarioActualisation.PlanComptableMajSousCpt")]
        [DependOn("ListeParametreActualisationPlanComptable.CurrentItem.EstSelectionne")]
        public Visibility VisibiliteMsgAvertissementMajSousCompte
        {
            get
            {
                // The result starts as Collapsed and becomes Visible only when all of these hold:
                // a current scenario exists, PlanComptableMajSousCpt has a value and it is true,
                // and a ticked plan comptable parameter carries one of the two codes tested below.
                // A null flag gives Collapsed, just as false does.
                var visibiliteMessageDeCreationIncomplete = Visibility.Collapsed;
                if (CurrentScenarioActualisation != null)
                {
                    if (CurrentScenarioActualisation.PlanComptableMajSousCpt.HasValue)
                    {
                        if (CurrentScenarioActualisation.PlanComptableMajSousCpt.Value)
                        {
                            // Scans every row of ListeParametreActualisationPlanComptable, not
                            // only its current item. For example, with the flag true and the
                            // Cpt.CptExo.Libelle row ticked the result is Visible; with that row
                            // and the Cpt.CptParamSaisie.LibMvt row both unticked it is Collapsed.
                            var parametreSoldeDeCompte = ListeParametreActualisationPlanComptable.FirstOrDefault(param => param.EstSelectionne && (param.Code.Equals("Cpt.CptExo.Libelle") || param.Code.Equals("Cpt.CptParamSaisie.LibMvt")));
                            if (parametreSoldeDeCompte != null)
                            {
                                visibiliteMessageDeCreationIncomplete = Visibility.Visible;
                            }
                        }
                    }
                }

                return visibiliteMessageDeCreationIncomplete;
            }
        }
        #endregion haut de l'onglet Rubriques comptables

        #endregion Messages

        #endregion Droits & Messages

        #endregion Propriétés d'instance

        #region Constructeurs

        static ScenarioActualisationUIView()
        {
            // A static constructor runs once for the type, so these three model-level handlers are
            // attached a single time and shared by every view.
            ScenarioActualisationUIViewInstance.Initialized += ScenarioActualisationUIViewInstance_Initialized;
            ScenarioActualisationUIViewInstance.SetDefaultValues += ScenarioActualisationUIViewInstance_SetDefaultValues;
            ScenarioActualisationUIViewInstance.Validating += ScenarioActualisationUIViewInstance_Validating;
        }

        public ScenarioActualisationUIView()
        {
            // Every new view adds its own handlers to these static row-level events. A row
            // initialised anywhere therefore raises them, and each handler decides the tick from
            // this view's CurrentScenarioActualisation.
            ParametreActualisationView.ParametreActualisationViewInstance.Initialized += ParametreActualisationViewInstance_Initialized;
            ConceptActualisationUIView.ConceptActualisationUIViewInstance.Initialized += ConceptActualisationUIViewInstance_Initialized;
            ScenarioActualisationCategorieUIView.ScenarioActualisationCategorieUIViewInstance.Initialized += ScenarioActualisationCategorieUIViewInstance_Initialized;
            ScenarioActualisationCaisseCatDepenseUIView.ScenarioActualisationCaisseCatDepenseUIViewInstance.Initialized += ScenarioActualisationCaisseCatDepenseUIViewInstance_Initialized;
            ScenarioActualisationCaisseCatApportSortieUIView.ScenarioActualisationCaisseCatApportSortieUIViewInstance.Initialized += ScenarioActualisationCaisseCatApportSortieUIViewInstance_Initialized;
            ScenarioActualisationModeReglementUIView.ScenarioActualisationModeReglementUIViewInstance.Initialized += ScenarioActualisationModeReglementUIViewInstance_Initialized;
            ScenarioActualisationFavoriUIView.ScenarioActualisationFavoriUIViewInstance.Initialized += ScenarioActualisationFavoriUIViewInstance_Initialized;
            // CodeProperty is static on ScenarioActualisationView, so this handler receives code
            // changes from every scenario view; the handler filters them by reference.
            ScenarioActualisationView.CodeProperty.Changing += CodeProperty_Changing;
        }
        /// <summary>
        /// Checks a proposed scenario code before it is applied. First it checks that a code is
        /// present; then, in add mode only, it checks that no scenario loaded for the same domain,
        /// dossier and perimeter already uses the code. Each result is passed to
        /// CheckBusinessResult.
        /// </summary>
        void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ScenarioActualisation, ScenarioActualisationView, string> e)
        {
            // Ignores changes raised by any scenario view other than the one being edited here.
            if (!ReferenceEquals(e.EntityView, CurrentScenarioActualisation))
            {
                return;
            }
            // The list is loaded only when CheckBusinessResult reports that the mandatory-code
            // rule is met, so an empty code never triggers the lookup.
            if (CheckBusinessResult(ScenarioActualisationRules.EstScenarioActualisationCodeObligatoire(e.ProposedValue)))
            {
                // The uniqueness lookup runs in add mode only; editing an existing scenario skips
                // it.
                if (IsAdding)
                {
                    var dataProvider = Module.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description);
                    // DomaineEtalonId is read with .Value, so it must hold a value at this point
                    // or the nullable read throws.
                    var resultListeScenarioActualisation = dataProvider.ChargerListeScenarioActualisation(e.EntityView.DomaineEtalonId.Value, e.EntityView.DossierEtalonId, e.EntityView.PerimetreId);
                    // If the load fails or returns a null list, the uniqueness rule is skipped.
                    if (CheckBusinessResult(resultListeScenarioActualisation) && resultListeScenarioActualisation.Value != null)
                    {
                        // Tests e.ProposedValue, because during Changing the scenario's Code still
                        // holds the old value.
                        CheckBusinessResult(ScenarioActualisationRules.EstScenarioActualisationCodeUnique(e.ProposedValue, resultListeScenarioActualisation.Value));
                    }
                }
            }
        }

        #region Initialisations des propriétés

        #region Rubriques paramétrables

        #region A propos d'une ligne de rubrique paramétrable

        /// <summary>
        /// Ticks a parameter row when its Code appears in the current scenario's
        /// ListeParametreActualisationCode. The blank scenario built in
        /// ScenarioActualisationUIViewInstance_SetDefaultValues starts with an empty list.
        /// </summary>
        void ParametreActualisationViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParametreActualisation, ParametreActualisationView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // On détermine s'il est sélectionné ou non pour le scénario courant
            e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeParametreActualisationCode.Contains(e.EntityView.Code);
        }

        #endregion A propos d'une ligne de rubrique paramétrable

        #endregion Rubriques paramétrables
        #region Concepts

        #region A propos d'une ligne de concept

        /// <summary>
        /// One handler serves every ConceptActualisationUIView row, whichever list holds it, and
        /// ConceptActualisationType picks the code list that decides the tick. For example, a
        /// Journal row with Code J1 is ticked when ListeScenarioActualisationJournalCode contains
        /// J1.
        /// </summary>
        void ConceptActualisationUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ConceptActualisationUI, ConceptActualisationUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            switch (e.EntityView.ConceptActualisationType)
            {
                case ParametreActualisationConcept.TVA:
                    // On détermine s'il est sélectionné ou non pour le scénario courant
                    e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationTvaCode.Contains(e.EntityView.Code);
                    break;
                case ParametreActualisationConcept.Journal:
                    // On détermine s'il est sélectionné ou non pour le scénario courant
                    e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationJournalCode.Contains(e.EntityView.Code);
                    break;
                case ParametreActualisationConcept.Quantite:
                    // On détermine s'il est sélectionné ou non pour le scénario courant
                    e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationQuantiteCode.Contains(e.EntityView.Code);
                    break;
                case ParametreActualisationConcept.Rubrique:
                    // On détermine s'il est sélectionné ou non pour le scénario courant
                    e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationRubriqueCode.Contains(e.EntityView.Code);
                    break;
                case ParametreActualisationConcept.Categorie:
                    // On détermine s'il est sélectionné ou non pour le scénario courant
                    e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationCategorieCode.Contains(e.EntityView.Code);
                    break;
                // A row of any other concept type is set to unticked rather than keeping an
                // earlier value.
                default:
                    e.EntityView.EstSelectionne = false;
                    break;
            }
        }

        #endregion A propos d'une ligne de concept

        #endregion Concepts
        #region Modes de règlement

        #region A propos d'une ligne de mode de reglement

        /// <summary>
        /// Ticks a payment-mode row when its Code appears in the current scenario's cash
        /// payment-mode codes.
        /// </summary>
        void ScenarioActualisationModeReglementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationModeReglementUI, ScenarioActualisationModeReglementUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // On détermine si le mode de réglement courant est à cocher ou non
            e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationCaisseModeReglementCode.Contains(e.EntityView.Code);
        }

        #endregion A propos d'une ligne de mode de reglement

        #endregion Modes de règlement
        #region Catégories de caisse

        #region A propos d'une ligne de caisse apport/sortie

        /// <summary>
        /// Looks in both code lists. A row in ListeScenarioActualisationCaisseCatApport is ticked
        /// even when its code is only in the sortie codes, and the same applies the other way
        /// round.
        /// </summary>
        void ScenarioActualisationCaisseCatApportSortieUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationCaisseCatApportSortieUI, ScenarioActualisationCaisseCatApportSortieUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // On détermine si la catégorie a déjà été enregistrée à coché
            e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationCaisseCategorieApportCode.Contains(e.EntityView.Code) || CurrentScenarioActualisation.ListeScenarioActualisationCaisseCategorieSortieCode.Contains(e.EntityView.Code);
        }

        #endregion A propos d'une ligne de caisse apport/sortie

        #region A propos d'une ligne de caisse depense

        /// <summary>
        /// Ticks an expense category row using the expense code list only.
        /// </summary>
        void ScenarioActualisationCaisseCatDepenseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationCaisseCatDepenseUI, ScenarioActualisationCaisseCatDepenseUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // On détermine si la catégorie a déjà été enregistrée à coché
            e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationCaisseCategorieDepenseCode.Contains(e.EntityView.Code);
        }

        #endregion A propos d'une ligne de caisse depense

        #endregion Catégories de caisse
        #region Catégories de rubriques paramétrables

        /// <summary>
        /// Only rows of type Categorie are updated. Rows of any other type keep the EstSelectionne
        /// they already had.
        /// </summary>
        void ScenarioActualisationCategorieUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationCategorieUI, ScenarioActualisationCategorieUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            if (e.EntityView.ConceptActualisationType == ParametreActualisationConcept.Categorie)
            {
                // On détermine si la catégorie a déjà été enregistrée à coché
                e.EntityView.EstSelectionne = CurrentScenarioActualisation.ListeScenarioActualisationCategorieCode.Contains(e.EntityView.Code);
            }
        }

        #endregion Catégories de rubriques paramétrables

        #region Favoris

        /// <summary>
        /// For favourite-type rows, walks the scenario's saved favourites and stops at the first
        /// one that ticks the row. Nothing here sets false, so rows of other types, or rows no
        /// favourite matches, keep their existing EstSelectionne.
        /// </summary>
        void ScenarioActualisationFavoriUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            if (e.EntityView.ConceptActualisationType == ParametreActualisationConcept.Favori)
            {
                foreach (var fav in CurrentScenarioActualisation.ListeScenarioActualisationFavori)
                {
                    SelectionneScenarioActualisationFavoriUI(fav, e);
                    if (e.EntityView.EstSelectionne)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Ticks the row only when fav has the same Provenance as the row and the links match under
        /// that provenance's rule. GESTAsso compares link codes. MBou and CONCaisse compare
        /// IdFonctionnel values. Prg2230 needs the codes to match and fav's IdFonctionnel to equal
        /// the row link's PerimetreId. Any other provenance ticks nothing, and the method only ever
        /// assigns true.
        /// </summary>
        void SelectionneScenarioActualisationFavoriUI(ScenarioActualisationFavoriView fav, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationFavoriUI, ScenarioActualisationFavoriUIView> e)
        {
            if (fav.Provenance == e.EntityView.ProvenanceFavori)
            {
                switch (fav.Provenance)
                {
                    case ProvenanceFavoris.GESTAsso:
                        // The static string.Equals is ordinal and case-sensitive, and two null
                        // codes count as equal.
                        if (string.Equals(fav.LienFavori.Code, e.EntityView.LienFavori.Code))
                        {
                            e.EntityView.EstSelectionne = true;
                            // This break leaves the switch, the same way as the break that follows
                            // the if.
                            break;
                        }
                        break;
                    case ProvenanceFavoris.MBou:
                        // The static object.Equals handles nulls and boxed values, so two null ids
                        // count as a match.
                        if (Equals(fav.LienFavori.IdFonctionnel, e.EntityView.LienFavori.IdFonctionnel))
                        {
                            e.EntityView.EstSelectionne = true;
                            break;
                        }
                        break;
                    case ProvenanceFavoris.CONCaisse:
                        if (Equals(fav.LienFavori.IdFonctionnel, e.EntityView.LienFavori.IdFonctionnel))
                        {
                            e.EntityView.EstSelectionne = true;
                            break;
                        }
                        break;
                    case ProvenanceFavoris.Prg2230:
                        // Both conditions must hold before the row is ticked.
                        if (string.Equals(fav.LienFavori.Code, e.EntityView.LienFavori.Code) && Equals(fav.LienFavori.IdFonctionnel, e.EntityView.LienFavori.PerimetreId))
                        {
                            e.EntityView.EstSelectionne = true;
                        }
                        break;
                }
            }
        }
        #endregion Favoris

        #region Modèle

        #region A propos des valeurs initiales

        /// <summary>
        /// Sets up sorting and grouping of the list views once the model is initialised, and is
        /// skipped for SetValues. Being static, it works through e.EntityView.
        /// </summary>
        static void ScenarioActualisationUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationUI, ScenarioActualisationUIView> e)
        {
            // si on est dans le cadre d'une instanciation du modèle
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // Tous les ListesView et les filtres sont initialisées
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationPlanComptable);
            // Every parameter list gets the same ordering and grouping, applied through
            // InitialiserListeParametreActualisation.
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationTVA);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationJournaux);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationQuantites);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationActivites);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationAutres);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationRubriques);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationCategories);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationCaisse);
            InitialiserListeParametreActualisation(e.EntityView.ListeParametreActualisationFavoris);

            // The axis list is not grouped. It is ordered by Ordre alone, and clearing first drops
            // any sort that was already set.
            e.EntityView.ListeScenarioActualisationAxe.SortDescriptions.Clear();
            e.EntityView.ListeScenarioActualisationAxe.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Orders rows by their category's Ordre, then by their own Ordre, and groups them by
        /// category. For example, rows (category 2, ordre 1), (category 1, ordre 5) and (category
        /// 1, ordre 3) display as category 1 ordre 3, category 1 ordre 5, then category 2 ordre 1.
        /// </summary>
        static void InitialiserListeParametreActualisation(ListView<ParametreActualisationView> listeParametreActualisation)
        {
            // Clearing first means a repeated call replaces the settings instead of stacking
            // duplicate sort and group descriptions.
            listeParametreActualisation.SortDescriptions.Clear();
            listeParametreActualisation.SortDescriptions.Add(new System.ComponentModel.SortDescription("ParametreActualisationCategorie.Ordre", ListSortDirection.Ascending));
            listeParametreActualisation.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            listeParametreActualisation.GroupDescriptions.Clear();
            // The group key is the category's Libelle text, while the order of the groups comes
            // from the sort descriptions above.
            listeParametreActualisation.GroupDescriptions.Add(new PropertyGroupDescription("ParametreActualisationCategorie.Libelle"));
        }

        #endregion A propos des valeurs initiales

        #region A propos des valeurs par défaut

        /// <summary>
        /// Builds a blank scenario for a new entry and loads it into the entity. The ids come from
        /// the module, Code and Libelle are empty, the modes take fixed starting values, and the
        /// sub-account flag is false. Every code or detail list is an empty, non-null list, so the
        /// Contains calls in the row handlers have something to search.
        /// </summary>
        static void ScenarioActualisationUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ScenarioActualisationUI, ScenarioActualisationUIView> e)
        {
            var scenario = new ScenarioActualisation();

            // The module must implement IScenarioActualisationEtalonModuleBase, because the
            // domain, dossier and perimeter ids and the current dossier are read from it.
            var module = e.EntityView.Module as IScenarioActualisationEtalonModuleBase;
            scenario.DomaineEtalonId = module.DomaineId;
            scenario.DossierEtalonId = module.DossierId;
            scenario.PerimetreId = module.PerimetreId;
            scenario.Code = string.Empty;
            scenario.Libelle = string.Empty;
            scenario.ModeExecutionScenario = ModeExecutionScenario.Default;
            scenario.ModeExerciceScenario = ModeExerciceScenario.ExercicesUniquement;
            scenario.ModeDossierScenario = ModeDossierScenario.DossierCourant;
            scenario.ListeParametreActualisationCode = new List<string>();
            scenario.PlanComptableMajSousCpt = false;
            scenario.ListePlanComptableScenarioActualisationCompte = new List<ScenarioActualisationCompte>();
            scenario.ListeScenarioActualisationTvaCode = new List<string>();
            scenario.ListeScenarioActualisationJournalCode = new List<string>();
            scenario.ListeScenarioActualisationQuantiteCode = new List<string>();
            scenario.ListeScenarioActualisationRubriqueCode = new List<string>();
            scenario.ListeScenarioActualisationCategorieCode = new List<string>();
            scenario.ListeScenarioActualisationCaisseCategorieDepenseCode = new List<string>();
            scenario.ListeScenarioActualisationCaisseCategorieApportCode = new List<string>();
            scenario.ListeScenarioActualisationCaisseCategorieSortieCode = new List<string>();
            scenario.ListeScenarioActualisationCaisseModeReglementCode = new List<string>();
            scenario.ListeScenarioActualisationFavori = new List<ScenarioActualisationFavori>();
            scenario.ListeScenarioActualisationAxe = new List<ScenarioActualisationAxe>();

            // Fills e.NewEntity from the blank scenario, passing the two boolean flags and the
            // module's current dossier.
            var scenarioMisAJour = ScenarioActualisationTransformation.ChargeScenarioActualisationUI(e.EntityView.Module, e.NewEntity, scenario, true, false, module.DossierCourant);
            // Handled is set to true when CheckBusinessResult reports the load as failed, and to
            // false when the load succeeded.
            e.Handled = !e.EntityView.CheckBusinessResult(scenarioMisAJour);
        }

        #endregion A propos des valeurs par défaut

        #region A propos de la validation

        /// <summary>
        /// Writes the view's edits back into the scenario, then runs the business rules on it. The
        /// rules cover minimum content, code uniqueness when adding, and consistency between each
        /// parameter list and its detail list. No check runs without a current dossier.
        /// </summary>
        static void ScenarioActualisationUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ScenarioActualisationUI, ScenarioActualisationUIView> e)
        {
            // The scenario is taken from UpdatingEntity and updated in place, so the rules below
            // see the values as they were edited.
            ScenarioActualisation scenario = e.EntityView.UpdatingEntity.CurrentScenarioActualisation;

            ScenarioActualisationTransformation.MetAJourScenarioActualisation(scenario, e.EntityView);
            // The cast result is read directly, so the module must implement
            // IScenarioActualisationEtalonModuleBase.
            Dossier dossier = (e.EntityView.Module as IScenarioActualisationEtalonModuleBase).DossierCourant;
            if(dossier != null)
            {
                // Controle des informations minimales pour l'actualisation
                if (e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerScenarioActualisation(dossier.EstEtalon, scenario, null)) && e.EntityView.IsAdding)
                {
                    // Controle de l'unicité du code pour ce dossier étalon
                    var dataProvider = e.EntityView.Module.InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description);
                    // The same lookup as in CodeProperty_Changing, but the rule is later applied
                    // to scenario.Code as written back. It runs only in add mode and only when
                    // ControlerScenarioActualisation passed.
                    var resultListeScenarioActualisation = dataProvider.ChargerListeScenarioActualisation(e.EntityView.CurrentScenarioActualisation.DomaineEtalonId.Value, e.EntityView.CurrentScenarioActualisation.DossierEtalonId, e.EntityView.CurrentScenarioActualisation.PerimetreId);
                    if (e.EntityView.CheckBusinessResult(resultListeScenarioActualisation) && resultListeScenarioActualisation.Value != null)
                    {
                        e.EntityView.CheckBusinessResult(ScenarioActualisationRules.EstScenarioActualisationCodeUnique(scenario.Code, resultListeScenarioActualisation.Value));
                    }
                }

                // Contrôle que toutes les sélections soient cohérentes
                e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerSaisieCodesTVA(e.EntityView.ListeParametreActualisationTVA.Where(view => view.EstSelectionne).Select(view => view.Code), e.EntityView.ListeScenarioActualisationTva.Where(view => view.EstSelectionne).Select(view => view.Code)));
                // Each consistency rule receives two deferred LINQ sequences: the codes of ticked
                // rows in a parameter list and the codes of ticked rows in the matching detail
                // list. These rules run whether or not the earlier checks passed.
                e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerSaisieJournaux(e.EntityView.ListeParametreActualisationJournaux.Where(view => view.EstSelectionne).Select(view => view.Code), e.EntityView.ListeScenarioActualisationJournal.Where(view => view.EstSelectionne).Select(view => view.Code)));
                e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerSaisieQuantites(e.EntityView.ListeParametreActualisationQuantites.Where(view => view.EstSelectionne).Select(view => view.Code), e.EntityView.ListeScenarioActualisationQuantite.Where(view => view.EstSelectionne).Select(view => view.Code)));

                // Collects activity codes from axes whose EstMajActivite is true, with a null flag
                // counting as false. For example, axis A (true, codes X and Y) and axis B (null,
                // code Z) give X and Y. Codes repeated across axes are kept.
                var listeActiviteAxePourScenario = new List<string>();
                foreach (var scenarioActualisationAxeUIView in e.EntityView.ListeScenarioActualisationAxe)
                {
                    if (scenarioActualisationAxeUIView.EstMajActivite.GetValueOrDefault())
                    {
                        listeActiviteAxePourScenario.AddRange(scenarioActualisationAxeUIView.ListeScenarioActualisationActiviteCode);
                    }
                }
                // The activity parameters are checked against the collected axis codes rather than
                // against a ticked concept list.
                e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerSaisieActivites(e.EntityView.ListeParametreActualisationActivites.Where(view => view.EstSelectionne).Select(view => view.Code), listeActiviteAxePourScenario));

                // The Rubriques and Catégories parameter lists are checked against the ticked rows
                // of their matching detail lists, in the same way as TVA, journals and quantities
                // above.
                e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerSaisieRubriques(e.EntityView.ListeParametreActualisationRubriques.Where(view => view.EstSelectionne).Select(view => view.Code), e.EntityView.ListeScenarioActualisationRubrique.Where(view => view.EstSelectionne).Select(view => view.Code)));
                e.EntityView.CheckBusinessResult(ScenarioActualisationRules.ControlerSaisieCategories(e.EntityView.ListeParametreActualisationCategories.Where(view => view.EstSelectionne).Select(view => view.Code), e.EntityView.ListeScenarioActualisationCategorie.Where(view => view.EstSelectionne).Select(view => view.Code)));
            }
        }

        #endregion A propos de la validation

        #endregion Modèle

        #endregion Initialisations des propriétés

        #endregion Constructeurs
    }
}
