/*
 * Read-only module that shows bank statement entries after automatic recognition. The caller fills
 * it through InitialiserListeReleves with the processed statements, the recognised ones, the date
 * filters and the recognition rates, and OperationsModifiees hands back the recognised list. The
 * parameterless constructor builds a recognition context, colours split rows red through the
 * static info view, and presets the category lookup. The context constructor empties the list and
 * makes the window open maximised. The rates are bound properties whose labels refresh through
 * DependOn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de logique associée au module de reconnaissance des relevés bancaires.
    /// </summary>
    public class SaisieReleveReconnaissanceModule : ReleveBancaireModuleBase
    {

        #region Constructeurs

        /// <summary>
        /// Chains to the context constructor with essential controls, the recognition type and the
        /// statement mask. It then attaches handlers to the static info view and to the category
        /// lookup events.
        /// </summary>
        public SaisieReleveReconnaissanceModule()
            : this(new ContexteSaisieEcriture { ModeAffichage = ModeAffichageSaisieEcriture.ControlesEssentiels, TypeSaisieEcriture = TypeSaisieEcriture.Reconnaissance, MasqueSaisieEcriture = Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture.Releve})
        {
            // Abonnement a l'instanciation des proprietes dans le form
            EcriUiInfosReleveBancaireView.EcriUiInfosReleveBancaireViewInstance.Initialized += EcriUiInfosReleveBancaireViewInstance_Initialized; 

            // declenche le chargement de la lookup mais on ne peut pas mofifier ce qu'on a envi
            // il faut donc faire un abonnement aux valeur lu dans la lookup
            UILookupModuleBase<CategorieLookupModule, Categorie, CategorieView, Guid, CategorieLookupParams, EntityViewBase<CategorieLookupParams>>.LookupEvents[EcriUiInfosReleveBancaireView.LibelleCategorieIdProperty].Initialize += SaisieReleveBancaireModule_LookupCategorieInitialize;
            
        }
        /// <summary>
        /// Built read-only. The list is emptied at once so that later loading of all entries does
        /// not show as changes, and the format-state handler is attached here.
        /// </summary>
        public SaisieReleveReconnaissanceModule(ContexteSaisieEcriture contexte)
            : base(contexte, UIModuleBaseOptions.ReadOnly)
        {
            // comme on selectionne toutes les ecritures dans le module, on initialise la liste
            // pour éviter des ChangeCollection.N qu'on peut pas gérer et un module modifié alors qu'on a rien changé
            CurrentEntities.Clear();
            // pour mettre les formats par defaut
            Manager.LoadFormatState += Manager_LoadFormatState;
        }

        private void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            // Every saved UIFormFormatState is switched to maximised. Only when none exists is a
            // new maximised one added under the form's name, so the window opens maximised either
            // way.
            bool trouve = false;
            //on regarde si la fenetre a deja un formstate
            foreach(FormatStateElementBase oFormatState in e.MainFormatState.FormatStates)
            {
                if (oFormatState is UIFormFormatState)
                {
                    ((UIFormFormatState)oFormatState).WindowState = UIFormFormatState.WindowStateEnum.Maximized;
                    trouve = true;
                }
            }

            // si elle en a pas on lui en donne un
            if (!trouve)
            {
                UIFormFormatState oFormatStateFenetre = new UIFormFormatState() { Name = "xSaisieReleveReconnaissanceForm", WindowState = UIFormFormatState.WindowStateEnum.Maximized };
                e.MainFormatState.FormatStates.Add(oFormatStateFenetre);
            }
        }

        void EcriUiInfosReleveBancaireViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<EcriUiInfosReleveBancaire, SaisieEcritures.EcriUiInfosReleveBancaireView> e)
        {
            // Initialisation triggered by SetValues is skipped. Otherwise a row with EstVentilee
            // true gets a red cell background, while null or false leaves the brush unchanged.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // on met la coleur de fond ROUGE quand on a une ventilation statique
            if (e.EntityView.EstVentilee.HasValue)
            {
                if(e.EntityView.EstVentilee.Value)
                {
                    e.EntityView.CouleurFondCelluleVentile = Brushes.Red;
                }
            }
            
        }

        private void SaisieReleveBancaireModule_LookupCategorieInitialize(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            // The lookup is limited to the default context's DossierId and to bank statement
            // categories. Unknown values cannot be typed freely, but categories may be created
            // automatically, with ActiverGestionEtalon turned on.
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.EstCategorieReleveBancaire = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        #endregion

        #region InitialiserListeReleves

        public void InitialiserListeReleves(RecoReleveBancaireParams recoParams)
        {
            // The green banner is set read-only, the context menu collapsed and the movement grid
            // hidden, so the module only displays recognition results.
            AfficherBandeauVert = RightType.ReadOnly;
            AfficherMenuContextuel = Visibility.Collapsed;
            GrilleEcritureMvtRightType = RightType.Hidden;

            // A null or empty processed list is replaced by a new empty list, so LoadFrom always
            // receives a list.
            if (!EnumerableHelper.IsNullOrEmpty(recoParams.ListeRelevesTraites))
            {
                CurrentEntities.LoadFrom(recoParams.ListeRelevesTraites);
            }
            else
            {
                CurrentEntities.LoadFrom(new List<EcritureUI>());
            }
            // The recognised statements are kept apart from the displayed list, and they are what
            // OperationsModifiees returns.
            ListeRelevesReconnus = recoParams.ListeRelevesReconnus;
            FiltreDateDebutReco = recoParams.FiltreDateDebut;
            FiltreDateFinReco = recoParams.FiltreDateFin;
            TauxSelection = recoParams.TauxSelection;
            TauxExercice = recoParams.TauxExercice;
        }

        public override List<EcritureUI> OperationsModifiees()
        {
            // Returns the recognised list as given by the caller, not the loaded entities. It is
            // null until InitialiserListeReleves sets it, or if the parameters carried null.
            return ListeRelevesReconnus;
        }
        #endregion

        #region Propriétés Publiques

        public List<EcritureUI> ListeRelevesReconnus { get; set; }

        public decimal TauxSelection
        {
            get { return GetValue(TauxSelectionProperty); }
            set { SetValue(TauxSelectionProperty, value); }
        }

        public decimal TauxExercice
        {
            get { return GetValue(TauxExerciceProperty); }
            set { SetValue(TauxExerciceProperty, value); }
        }

        public Journal JournalCourant { get; set; }

        public DateTime? FiltreDateDebutReco { get; set; }

        public DateTime? FiltreDateFinReco{ get; set; }

        [DependOn("TauxSelection")]
        public string LibelleTauxReconnaissanceCourant
        {
            get
            {
                // The selection rate is formatted into a resource string, and DependOn on
                // TauxSelection makes bindings re-read this label whenever the rate changes.
                string str = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.TauxReconnaissanceSelection", TauxSelection);
                return str;
            }
        }

        [DependOn("TauxExercice")]
        public string LibelleTauxReconnaissanceGlobalExercice
        {
            get
            {
                // Same mechanism as the selection label, driven by the exercise rate.
                string str = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.TauxReconnaissanceGlobalExercice", TauxExercice);
                return str;
            }
        }

        /// <summary>
        /// Gets QualificationRightType.
        /// </summary>
        public RightType QualificationRightType
        {
            get
            {
                return RightType.ReadOnly;
            }
        }
        private Lanlavik.Rights.RightType? _categorieRightType = null;

        /// <summary>
        /// Gets CategorieRightType.
        /// </summary>
        public RightType CategorieRightType
        {
            get
            {
                if (!_categorieRightType.HasValue)
                {
                    // Computed once from the Update right and cached for the module's lifetime, so
                    // later reads never recompute it.
                    _categorieRightType = DeterminerRightTypeCategorie(RightType.Update);
                }
                return _categorieRightType.Value;
            }
        }


        /// <summary>
        /// Permet de connaitre la page active du contexte d'information EcriUiInfosReleveBancaire
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.Id")]
        [DependOn("CurrentItems.CurrentPosition")]
        public bool AfficherPanneauVentilation
        {
            get
            {
                // True only when the current row has bank statement info with EstVentilee true. An
                // empty list, no current row or no info all give false. The DependOn attributes
                // refresh it when the current row id or position changes.
                if( EnumerableHelper.IsNullOrEmpty(CurrentItems))
                {
                    return false;
                }

                //Récupération de l'EcritureUIView sur la ligne selectionnée
                //et cela sans passer par l'évènement CurrentPositionChanged qui traine toutes les validations
                EcritureUIView oEcritureUIView = CurrentItems.CurrentItem;

                if (oEcritureUIView == null)
                {
                    return false;
                }
                if( oEcritureUIView.InfosReleveBancaire == null)
                {
                    return false;
                }
                if((oEcritureUIView.InfosReleveBancaire.EstVentilee.HasValue) && (oEcritureUIView.InfosReleveBancaire.EstVentilee.Value))
                {
                    return true;
                }
                
                return false;
            }
        }
    

        #endregion

        #region Propriétés de databinding

        /// <summary>
        /// Backing descriptors for TauxSelection and TauxExercice; their names match the DependOn
        /// keys used by the rate labels.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<SaisieReleveReconnaissanceModule, decimal> TauxSelectionProperty =
            new ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<SaisieReleveReconnaissanceModule, decimal>("TauxSelection");

        public static readonly ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<SaisieReleveReconnaissanceModule, decimal> TauxExerciceProperty =
            new ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<SaisieReleveReconnaissanceModule, decimal>("TauxExercice");

        #endregion
    }
}
