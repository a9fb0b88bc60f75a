using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common.Entities;
using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Windows.Controls;
using Action = System.Action;
using Array = System.Array;
using Boolean = System.Boolean;
using DataGridSelectionMode = Microsoft.Windows.Controls.DataGridSelectionMode;
using DataObject = System.Windows.DataObject;
using Exception = System.Exception;
using int32 = System.Int32;
using IServiceProvider = System.IServiceProvider;
using Nullable = System.Nullable;
using Object = System.Object;
using Type = System.Type;
using Color = System.Windows.Media.Color;
using IDataObject = System.Windows.IDataObject;
using Lanlavik.Compta.Common.ApplicationParametree;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// The key type is string because every node is keyed by its formula (EntityToKey), and the
    /// lookup settings come from Params.Entity, which most methods below read to decide what to
    /// show.
    /// </summary>
    public class SelectionElementParametrableLookupModule : UICustomLookupModule<SelectionElementParametrableLookupModule, NoeudSelectionElementParametrable, NoeudSelectionElementParametrableView, string, ParamLookupSelectionElement>
    {

        #region Champs privés

        /// <summary>
        /// Root nodes shown when no parent is current. The list is rebuilt by
        /// InitialiserNoeudsRacine whenever LoadEntities finds the current level empty.
        /// </summary>
        private List<NoeudSelectionElementParametrable> _noeudsRacines;
        /// <summary>
        /// Cache of class definitions keyed by class Id, filled on demand by ChargerGrappeDonnees
        /// and recreated empty with each root rebuild. Child class nodes are created only for
        /// classes already present here.
        /// </summary>
        private Dictionary<Guid, DefinitionClasse> _definitionsClasses;
        /// <summary>
        /// SelectionMode as it was when the window was initialised. It is kept so that
        /// multi-selection can come back at root level after ModeSelectionGrille was forced to
        /// Single on a deeper level.
        /// </summary>
        private DataGridSelectionMode _modeSelectionOrigine;
        /// <summary>
        /// The list currently displayed. It is the same list instance as _noeudsRacines or as a
        /// parent's NoeudsEnfants, not a copy, so clearing it clears that list too.
        /// </summary>
        private List<NoeudSelectionElementParametrable> _noeudsNiveauCourant;
        /// <summary>
        /// Null at root level, otherwise the node whose children are displayed. Back navigation,
        /// the class filter field and multi-selection all depend on it.
        /// </summary>
        private NoeudSelectionElementParametrable _noeudParentCourant;
        /// <summary>
        /// Kept at true, so CreerNoeudClasseMetierSiAutorise and AjouterNoeudsEnfantDonnee keep
        /// classes and data whether or not they are delivered, and the cluster service is asked for
        /// them too.
        /// </summary>
        private readonly bool _afficherDonneesNonLivrees = true;
        #endregion


        #region Constructeurs

        /// <summary>
        /// Hooks the manager's preview events so that the Ok command can be checked and intercepted
        /// by this module before the lookup closes.
        /// </summary>
        public SelectionElementParametrableLookupModule()
        {
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Emptying the current level makes LoadEntities rebuild the roots and apply the default
        /// selection again each time the lookup is shown. Because the field shares its list with a
        /// root or parent node, that list itself is emptied.
        /// </summary>
        protected override void OnShowing(CancelEventArgs e)
        {
            if (_noeudsNiveauCourant != null)
            {
                _noeudsNiveauCourant.Clear();
            }
        }

        /// <summary>
        /// Only Ok is affected. It stays disabled until EstSelectionValide accepts every selected
        /// key.
        /// </summary>
        void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UICommands.Ok))
            {
                e.CanExecute = EstSelectionValide();
            }
        }

        /// <summary>
        /// When Ok runs, the filter typed for the current parent is validated and committed first.
        /// A false result comes from a rejected filter that has already been reported in an error
        /// dialog and put back on the node.
        /// </summary>
        void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UICommands.Ok))
            {
                e.CanExecute = ValiderFiltreClasseCourante();
            }
        }

        /// <summary>
        /// The text shown for a chosen item is the node's label, while the key stored for it is its
        /// formula.
        /// </summary>
        protected override string ViewToText(NoeudSelectionElementParametrableView view)
        {
            return view.Entity.Libelle;
        }

        /// <summary>
        /// Resolves only against the level currently displayed, so a key from another level gives
        /// null.
        /// </summary>
        protected override NoeudSelectionElementParametrable KeyToEntity(string key)
        {
            return DonnerNoeudCourant(key);
        }

        /// <summary>
        /// Keys are formulas, so two nodes with the same formula on one level cannot be told apart.
        /// </summary>
        protected override string EntityToKey(NoeudSelectionElementParametrable entity)
        {
            return entity.Formule;
        }

        /// <summary>
        /// Returns the current level filtered by the filter properties. On failure it reports
        /// through CheckBusinessResult and returns an empty list. The Where filters are deferred
        /// LINQ, so they read the filter values and the live list when the caller enumerates them.
        /// </summary>
        protected override IEnumerable<NoeudSelectionElementParametrable> LoadEntities()
        {
            IEnumerable<NoeudSelectionElementParametrable> result = new List<NoeudSelectionElementParametrable>();
            BusinessResult bisr = new BusinessResult();
            // True on the first load and after OnShowing emptied the level. An empty root list
            // would also send every load back through full initialisation.
            if (_noeudsNiveauCourant.IsNullOrEmpty())
            {
                InitialiserFenetre();
                bisr.Merge(InitialiserNoeudsRacine());
                if (bisr.IsSuccess)
                {
                    // Runs after the roots exist because InitialiserSelection searches
                    // _noeudsRacines. InitialiserNoeudsRacine may itself have filled
                    // SelectionParDefaut with the single root's formula.
                    bisr.Merge(InitialiserSelection(Params.Entity.SelectionParDefaut));
                }
            }

            if (bisr.IsSuccess)
            {
                // The result starts as the live list itself; each filter below wraps it in a
                // further Where.
                result = _noeudsNiveauCourant;

                #region Filtrage de la liste des noeuds enfants à afficher
                if (!FiltreProcessus.IsNullOrEmpty())
                {
                    // A null or empty process filter shows every process. Otherwise only nodes
                    // whose ProcessusId IsEqual the chosen one are kept.
                    result = result.Where(d => FiltreProcessus.IsEqual(d.ProcessusId));
                }

                if (!FiltrePerimetre.IsNullOrEmpty())
                {
                    result = result.Where(d => FiltrePerimetre.IsEqual(d.PerimetreId));
                }

                // Three-way filter: Tous keeps every node, UniquementSingleton keeps singletons
                // only, and any other value keeps non-singletons only.
                if (FiltreSingleton != TypeFiltreSingletonSelectionElement.Tous)
                {
                    if (FiltreSingleton == TypeFiltreSingletonSelectionElement.UniquementSingleton)
                    {
                        result = result.Where(d => d.EstSingleton);
                    }
                    else
                    {
                        result = result.Where(d => !d.EstSingleton);
                    }
                }

                // Applies only at root level while "all business classes" is off. Since && binds
                // tighter than ||, a node is kept when its Racine equals a predefined root
                // formula, or when it is not mapped on context or DP. For example, a DP-mapped
                // class that is not a predefined root is hidden, while an unmapped class always
                // stays.
                if (!FiltreToutesClassesMetier && _noeudParentCourant == null)
                {
                    result = result.Where(d =>
                        !Params.Entity.ClassesRacine.IsNullOrEmpty() &&
                        Params.Entity.ClassesRacine.Any(racine => racine.FormuleClasse.Equals(d.Racine)) ||
                        !EstMappageContexteOuDP(d.TypeClasseMappage)
                    );
                }
                #endregion

                // The filter fields' rights are recomputed on each load because they depend on
                // Params and on whether a parent is current.
                InitialiserFiltreClasseCourante();
                InitialiserFiltreAfficherTouteClassesMetier();
                InitialiserFiltreAfficherSingleton();

                //Pour le mode multi-sélection, c'est uniquement au premier niveau
                ((ILookupModule)this).CurrentManager.IsMultiSelection = _noeudParentCourant == null && _modeSelectionOrigine == DataGridSelectionMode.Extended;
                // Example: if the lookup opened in Extended mode and the user went down one level,
                // IsMultiSelection becomes false and the grid switches to Single, which also makes
                // the current-selection text visible through the ModeSelectionGrille setter.
                ModeSelectionGrille = ((ILookupModule)this).CurrentManager.IsMultiSelection ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single;
            }

            // The business result is checked whether or not it succeeded; on failure result is
            // still the empty list created at the start.
            CheckBusinessResult(bisr);

            return result;
        }

        #endregion

        #region Propriétés

        #region Propriétés de la vue

        /// <summary>
        /// Set by InitialiserFenetre from a resource string chosen by TypeElementRecherche.
        /// </summary>
        public string TitreFenetre
        {
            get { return GetValue(TitreFenetreProperty); }
            set { SetValue(TitreFenetreProperty, value); }
        }

        /// <summary>
        /// Null or empty means no process filtering in LoadEntities.
        /// </summary>
        public Guid? FiltreProcessus
        {
            get { return GetValue(FiltreProcessusProperty); }
            set { SetValue(FiltreProcessusProperty, value); }
        }
        
        /// <summary>
        /// Right controlling the process filter field, set each time the displayed level changes.
        /// </summary>
        public RightType FiltreProcessusRightType
        {
            get { return GetValue(FiltreProcessusRightTypeProperty); }
            set { SetValue(FiltreProcessusRightTypeProperty, value); }
        }

        /// <summary>
        /// Null or empty means no perimeter filtering in LoadEntities.
        /// </summary>
        public Guid? FiltrePerimetre
        {
            get { return GetValue(FiltrePerimetreProperty); }
            set { SetValue(FiltrePerimetreProperty, value); }
        }

        /// <summary>
        /// Reset to Tous by InitialiserFenetre whenever the roots are rebuilt.
        /// </summary>
        public TypeFiltreSingletonSelectionElement FiltreSingleton
        {
            get { return GetValue(FiltreSingletonProperty); }
            set { SetValue(FiltreSingletonProperty, value); }
        }

        public RightType FiltreSingletonRightType
        {
            get { return GetValue(FiltreSingletonRightTypeProperty); }
            set { SetValue(FiltreSingletonRightTypeProperty, value); }
        }

        /// <summary>
        /// When false, context and DP classes are hidden at root level unless they are predefined
        /// roots. The selection setup turns it on when the default selection passes through such a
        /// class, so that class stays visible.
        /// </summary>
        public Boolean FiltreToutesClassesMetier
        {
            get { return GetValue(FiltreToutesClassesMetierProperty); }
            set { SetValue(FiltreToutesClassesMetierProperty, value); }
        }
        
        public RightType FiltreToutesClassesMetierRightType
        {
            get { return GetValue(FiltreToutesClassesMetierRightTypeProperty); }
            set { SetValue(FiltreToutesClassesMetierRightTypeProperty, value); }
        }

        /// <summary>
        /// Formula of the current parent, or empty at root. RetourArriereCommand depends on it so
        /// that its availability is refreshed on every level change.
        /// </summary>
        public string SelectionCourante
        {
            get { return GetValue(SelectionCouranteProperty); }
            set { SetValue(SelectionCouranteProperty, value); }
        }

        /// <summary>
        /// Driven by the ModeSelectionGrille setter: Visible in Single mode and Hidden in Extended
        /// mode.
        /// </summary>
        public Visibility SelectionCouranteVisibility
        {
            get { return GetValue(SelectionCouranteVisibilityProperty); }
            set { SetValue(SelectionCouranteVisibilityProperty, value); }
        }

        /// <summary>
        /// The current parent's label with a " - " prefix, or empty at root.
        /// </summary>
        public string ClasseCourante
        {
            get { return GetValue(ClasseCouranteProperty); }
            set { SetValue(ClasseCouranteProperty, value); }
        }

        /// <summary>
        /// Editable filter text for the current parent. It is copied into the node's Filtre only by
        /// ValiderFiltreClasseCourante, which puts the old value back on failure.
        /// </summary>
        public string FiltreClasseCourante
        {
            get { return GetValue(FiltreClasseCouranteProperty); }
            set { SetValue(FiltreClasseCouranteProperty, value); }
        }

        public RightType FiltreClasseCouranteRightType
        {
            get { return GetValue(FiltreClasseCouranteRightTypeProperty); }
            set { SetValue(FiltreClasseCouranteRightTypeProperty, value); }
        }

        /// <summary>
        /// Setting the grid mode also sets the visibility of the current-selection text, so both
        /// always move together.
        /// </summary>
        public DataGridSelectionMode ModeSelectionGrille
        {
            get { return GetValue(ModeSelectionGrilleProperty); }
            set
            {
                SetValue(ModeSelectionGrilleProperty, value);
                SelectionCouranteVisibility = value == DataGridSelectionMode.Single ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Text used by the previous and next search commands; both commands are re-evaluated when
        /// it changes.
        /// </summary>
        public string TexteRecherche
        {
            get { return GetValue(TexteRechercheProperty); }
            set { SetValue(TexteRechercheProperty, value); }
        }

        #endregion

        #region Propriétés internes

        /// <summary>
        /// Resolved through InstanceFor on each access; no instance is kept in a field here.
        /// </summary>
        private ClasseMetierDataProvider _dataProviderClasse
        {
            get
            {
                return InstanceFor(ClasseMetierDataProvider.DataProviderDescription);
            }
        }

        private NupleDataProvider _dataProviderNuple
        {
            get
            {
                return InstanceFor(NupleDataProvider.DataProviderDescription);
            }
        }

        #endregion

        #endregion

        #region Méthodes d'IU

        #region Méthodes pour UI

        /// <summary>
        /// Returns a new ObjectContext built with null on every read.
        /// InitialiserSuffixesNoeudsRacineSiBesoin uses it when looking up root perimeters.
        /// </summary>
        public static IObjectProvider ObjectContext
        {
            get { return new Lanlavik.ComponentModel.ObjectContext(null); }
        }

        #endregion

        #endregion


        #region Méthodes association à l'UI

        /// <summary>
        /// DependOn makes CanExecute re-evaluate whenever SelectionCourante changes, and
        /// InitialiserNoeudsNiveauCourant sets that property on every successful level change.
        /// </summary>
        [DependOn("SelectionCourante")]
        public ViewCommand RetourArriereCommand
        {
            get
            {
                return GetValue(RetourArriereCommandProperty);
            }
        }

        /// <summary>
        /// Back navigation is only possible below the root level.
        /// </summary>
        static void RetourArriereCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SelectionElementParametrableLookupModule> e)
        {
            e.CanExecute = e.EntityView._noeudParentCourant != null;
        }

        /// <summary>
        /// Shows the siblings of the current parent by opening the parent's own parent. When that
        /// is null, InitialiserNoeudsNiveauCourant brings back the root list.
        /// </summary>
        static void RetourArriereCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionElementParametrableLookupModule> e)
        {
            if (e.EntityView._noeudParentCourant != null)
            {
                InitialiserNouvelAffichage(e.EntityView, e.EntityView._noeudParentCourant.Parent);
            }
        }

        /// <summary>
        /// Backward search over the displayed items from the row before the current one.
        /// </summary>
        [DependOn("TexteRecherche")]
        public ViewCommand RecherchePrecedentCommand
        {
            get
            {
                return GetValue(RecherchePrecedentCommandProperty);
            }
        }

        static void RecherchePrecedentCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<SelectionElementParametrableLookupModule> e)
        {
            // Requires a search text and at least one displayed item; the same condition gates the
            // forward search.
            e.CanExecute = !e.EntityView.TexteRecherche.IsNullOrEmpty() && !e.EntityView.Items.IsNullOrEmpty();
        }

        static void RecherchePrecedentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionElementParametrableLookupModule> e)
        {
            // Passing false makes Rechercher step backwards from the current position.
            e.EntityView.Rechercher(e.EntityView.TexteRecherche, false);
        }

        /// <summary>
        /// Forward search over the displayed items from the row after the current one.
        /// </summary>
        [DependOn("TexteRecherche")]
        public ViewCommand RechercheSuivantCommand
        {
            get
            {
                return GetValue(RechercheSuivantCommandProperty);
            }
        }

        static void RechercheSuivantCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<SelectionElementParametrableLookupModule> e)
        {
            e.CanExecute = !e.EntityView.TexteRecherche.IsNullOrEmpty() && !e.EntityView.Items.IsNullOrEmpty();
        }

        static void RechercheSuivantCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionElementParametrableLookupModule> e)
        {
            // Passing true makes Rechercher step forwards from the current position.
            e.EntityView.Rechercher(e.EntityView.TexteRecherche, true);
        }
        #endregion

        #region Méthodes pour Selection
        /// <summary>
        /// Starts at root level and then tries to reproduce the target selection. With one target,
        /// it opens the roots and levels leading to it. With several, it only selects matching
        /// root-level nodes. When nothing matches, it comes back to the roots. Failures inside
        /// bisrPresent are not merged into the returned result; they only cause that fallback.
        /// </summary>
        private BusinessResult InitialiserSelection(List<string> cibles)
        {
            BusinessResult bisr = new BusinessResult();
            //Initialisation de l'affichage par défaut
            bisr.Merge(InitialiserNoeudsNiveauCourant(null));
            if (!cibles.IsNullOrEmpty())
            {
                BusinessResult<bool> bisrPresent = new BusinessResult<bool>();
                bisrPresent.Value = true;

                if (cibles.Count == 1)
                {
                    // Picks the root whose formula is the longest case-insensitive prefix of the
                    // target. For example, with roots "AB" and "ABC" and target "ABCD", both match
                    // and "ABC" wins because it is longer.
                    NoeudSelectionElementParametrable noeudSelectionne = _noeudsRacines
                        .Where(n => cibles[0].StartsWith(n.Formule, StringComparison.CurrentCultureIgnoreCase)).OrderByDescending(n => n.Formule.Length).FirstOrDefault();
                    if (noeudSelectionne != null)
                    {
                        //Decomposer l'expression si une seule cible
                        BusinessResult<List<NoeudInstanceClasseOuNuple>> bisrDecompose = RecupererPileCompilation(cibles[0]);
                        bisrPresent.Merge(bisrDecompose);
                        if (bisrPresent.IsSuccess && !bisrDecompose.Value.IsNullOrEmpty())
                        {
                            NoeudInstanceClasseOuNuple noeudCourant = null;
                            // Drops stack entries from the front until it reaches the one whose Id
                            // is the chosen root. If none matches, the stack is emptied and
                            // noeudCourant stays null.
                            while (bisrDecompose.Value.Count > 0)
                            {
                                if (noeudSelectionne.Id.IsEqual(bisrDecompose.Value[0].Id))
                                {
                                    noeudCourant = bisrDecompose.Value[0];
                                    break;
                                }

                                bisrDecompose.Value.RemoveAt(0);
                            }
                            //Epurer la pile de compilation en fonction du type et si il y a un filtre associé
                            if (noeudCourant != null)
                            {
                                //Cas particulier des classes mappées sur le contexte et non listée dans les racines possibles - Bug #66817
                                if (EstMappageContexteOuDP(noeudSelectionne.TypeClasseMappage))
                                {
                                    // A context- or DP-mapped root that is not in the predefined
                                    // roots would be hidden by the root filter in LoadEntities, so
                                    // all business classes are shown.
                                    FiltreToutesClassesMetier = true;
                                }

                                noeudSelectionne.Filtre = DonnerFormuleFiltre(noeudCourant.CritereSelectionInstance, NoeudRules.ObtenirListeManipulations(noeudCourant));
                                bisrPresent.Merge(InitialiserNoeudsNiveauCourant(noeudSelectionne));
                                if (bisrPresent.IsSuccess)
                                {
                                    // GetRange(1, Count - 1) removes the matched root entry; the
                                    // remaining entries describe the deeper levels, one per level.
                                    bisrPresent.MergeAll(InitialiserSelectionEnfant(bisrDecompose.Value.GetRange(1, bisrDecompose.Value.Count - 1)));
                                }
                            }
                            else
                            {
                                bisrPresent.Value = false;
                            }
                        }
                    }
                }
                else
                {
                    // With several targets, each is looked up only on the current level, which is
                    // the root list here, so formulas of deeper elements match nothing.
                    foreach (string criterecibles in cibles)
                    {
                        NoeudSelectionElementParametrable noeud = DonnerNoeudCourant(criterecibles);
                        if (noeud != null)
                        {
                            if (noeud.EstNoeudSelectionnable.HasValue)
                            {
                                // A node is added only when it is marked selectable and its
                                // formula is not already a key, which keeps duplicates out.
                                if (noeud.EstNoeudSelectionnable.Value && !((ILookupModule)this).SelectedKeys.Contains(noeud.Formule))
                                {
                                    ((ILookupModule)this).SelectedKeys.Add(noeud.Formule);
                                }
                            }
                        }
                    }
                    // Counts every selected key, including any already present before this loop.
                    bisrPresent.Value = ((ILookupModule)this).SelectedKeys.Count > 0;
                }

                // Any failure or miss brings back the root list, discarding a partial descent.
                if (!bisrPresent.IsSuccess || !bisrPresent.Value)
                {
                    bisr.Merge(InitialiserNoeudsNiveauCourant(null));
                }
            }

            return bisr;
        }

        /// <summary>
        /// Walks the rest of the stack recursively, one level per entry. An empty stack counts as
        /// success. The last entry is selected when it is selectable. An intermediate entry is
        /// filtered, opened, and the walk goes on with the rest of the stack.
        /// </summary>
        private BusinessResult<bool> InitialiserSelectionEnfant(List<NoeudInstanceClasseOuNuple> pileSelectionEnfant)
        {
            BusinessResult<bool> bisr = new BusinessResult<bool>();
            bisr.Value = true;
            if (!pileSelectionEnfant.IsNullOrEmpty())
            {
                bisr.Value = false;
                // Searches the level the previous InitialiserNoeudsNiveauCourant call displayed,
                // which holds the children of the node opened just before.
                NoeudSelectionElementParametrable noeud = _noeudsNiveauCourant.FirstOrDefault(n => n.Id.IsEqual(pileSelectionEnfant[0].Id));
                if (noeud != null)
                {
                    // Same rule as for roots: passing through a context or DP class turns on
                    // display of all business classes.
                    if (EstMappageContexteOuDP(noeud.TypeClasseMappage))
                    {
                        FiltreToutesClassesMetier = true;
                    }

                    if (pileSelectionEnfant.Count == 1)
                    {
                        if (noeud.EstNoeudSelectionnable.HasValue)
                        {
                            if (noeud.EstNoeudSelectionnable.Value)
                            {
                                ((ILookupModule)this).SelectedKeys.Clear();
                                ((ILookupModule)this).SelectedKeys.Add(noeud.Formule);
                                bisr.Value = true;
                            }
                        }
                    }
                    else
                    {
                        // The node gets its filter from the stack entry before it is opened, and
                        // its children become the current level for the next recursive step.
                        noeud.Filtre = DonnerFormuleFiltre(pileSelectionEnfant[0].CritereSelectionInstance, NoeudRules.ObtenirListeManipulations(pileSelectionEnfant[0]));
                        bisr.Merge(InitialiserNoeudsNiveauCourant(noeud));
                        if (bisr.IsSuccess)
                        {
                            bisr.MergeAll(InitialiserSelectionEnfant(pileSelectionEnfant.GetRange(1, pileSelectionEnfant.Count - 1)));
                        }
                    }
                }
            }

            return bisr;
        }

        /// <summary>
        /// The filter field is hidden when Params allows no filter type. At root level it is
        /// editable and blank. Below root it shows the parent's stored filter.
        /// </summary>
        private void InitialiserFiltreClasseCourante()
        {
            if (Params.Entity.TypeFiltre != TypeFiltreSelectionElement.Aucun)
            {
                if (_noeudParentCourant != null)
                {
                    FiltreClasseCouranteRightType = (_noeudParentCourant.EstSingleton || _noeudParentCourant.EstIssuRelationMultiple == false) ? RightType.Update : RightType.Update;
                    FiltreClasseCourante = _noeudParentCourant.Filtre;
                }
                else
                {
                    FiltreClasseCouranteRightType = RightType.Update;
                    FiltreClasseCourante = string.Empty;
                }
            }
            else
            {
                FiltreClasseCouranteRightType = RightType.Hidden;
                FiltreClasseCourante = string.Empty;
            }
        }

        /// <summary>
        /// The "all business classes" option only appears when Params allows context or DP classes.
        /// </summary>
        private void InitialiserFiltreAfficherTouteClassesMetier()
        {
            if (Params.Entity.EstAvecClassesContexte || Params.Entity.EstAvecClassesDP)
            {
                FiltreToutesClassesMetierRightType = (_noeudParentCourant == null) ? RightType.Update : RightType.Update;
            }
            else
            {
                FiltreToutesClassesMetierRightType = RightType.Hidden;
            }
        }

        /// <summary>
        /// The singleton filter only appears when Params allows singletons.
        /// </summary>
        private void InitialiserFiltreAfficherSingleton()
        {
            if (Params.Entity.EstAvecSingleton)
            {
                FiltreSingletonRightType = (_noeudParentCourant == null) ? RightType.Update : RightType.Update;
            }
            else
            {
                FiltreSingletonRightType = RightType.Hidden;
            }
        }

        /// <summary>
        /// TypeElementRecherche values other than Classe, Donnee and Iteration leave the title
        /// unchanged. The lookup's SelectionMode is saved here so LoadEntities can restore
        /// multi-selection at root level.
        /// </summary>
        private void InitialiserFenetre()
        {
            if (Params.Entity.TypeElementRecherche == TypeElementSelection.Classe)
            {
                TitreFenetre = ApplicationResources.Instance.GetString("ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.TitreFenetreSelectionClasse");
            }
            else if (Params.Entity.TypeElementRecherche == TypeElementSelection.Donnee)
            {
                TitreFenetre = ApplicationResources.Instance.GetString("ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.TitreFenetreSelectionDonnee");
            }
            else if (Params.Entity.TypeElementRecherche == TypeElementSelection.Iteration)
            {
                TitreFenetre = ApplicationResources.Instance.GetString("ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.TitreFenetreSelectionIteration");
            }

            FiltreSingleton = TypeFiltreSingletonSelectionElement.Tous;

            _modeSelectionOrigine = SelectionMode;
            ModeSelectionGrille = SelectionMode;
        }

        /// <summary>
        /// Resets the root list and the definition cache, gathers root classes, prefixes perimeter
        /// suffixes where needed and labels each root with its Racine.
        /// </summary>
        private BusinessResult InitialiserNoeudsRacine()
        {
            BusinessResult bisr = new BusinessResult();

            _noeudsRacines = new List<NoeudSelectionElementParametrable>();
            _definitionsClasses = new Dictionary<Guid, DefinitionClasse>();

            //Récupérer les noeuds constituant les racines de l'affichage

            bisr.Merge(RecupererClassesRacines());

            if (bisr.IsSuccess)
            {
                // Initialiser les suffixes portant sur le périmètre s'il y a besoin 
                bisr.Merge(InitialiserSuffixesNoeudsRacineSiBesoin());

                // Runs after the suffix step, so a root label includes its perimeter prefix when
                // one was added.
                foreach (var noeud in _noeudsRacines)
                {
                    noeud.Libelle = noeud.Racine;
                }
            }

            // With exactly one root that cannot itself be selected but can be opened, and no
            // default selection, that root's formula becomes the default selection, so
            // InitialiserSelection opens it straight away.
            if (_noeudsRacines.Count == 1 && !LookupSelectionUIRules.EstNoeudValidePourSelection(_noeudsRacines[0], Params.Entity)
                && EstPossibleEntrerDansDetail(_noeudsRacines[0]) && Params.Entity.SelectionParDefaut.IsNullOrEmpty())
            {
                // On va dans le detail de la classe racine actif s'il n'y a pas de selection par defaut et qu'il ya une seule racine.
                Params.Entity.SelectionParDefaut = new List<string>() { _noeudsRacines[0].Formule };
            }

            return bisr;
        }

        /// <summary>
        /// Predefined roots are used when ClassesRacine is not null. Mapped classes are added when
        /// DP or context classes are allowed, and every class is added when ClassesRacine is null.
        /// </summary>
        private BusinessResult RecupererClassesRacines()
        {
            BusinessResult bisr = new BusinessResult();
            if (Params.Entity.ClassesRacine != null)
            {
                bisr.Merge(RecupererClassesRacinesPredefinies());
            }

            if (bisr.IsSuccess)
            {
                if (Params.Entity.EstAvecClassesContexte || Params.Entity.EstAvecClassesDP || Params.Entity.ClassesRacine == null)
                {
                    bisr.Merge(RecupererClassesDPContexte());
                }
            }

            return bisr;
        }

        private BusinessResult RecupererClassesRacinesPredefinies()
        {
            BusinessResult bisr = new BusinessResult();
            // With an empty predefined list no root can match the root filter in LoadEntities, so
            // DP and context classes would all be hidden unless all business classes are shown.
            if (Params.Entity.ClassesRacine.IsEmpty())
            {
                // Cas particulier après avoir cliqué sur le bouton "Nettoyer", il faut autoriser les classes DP et Contexte
                if (Params.Entity.EstAvecClassesDP || Params.Entity.EstAvecClassesContexte)
                {
                    FiltreToutesClassesMetier = true;
                }
            }

            foreach (var classeRacine in Params.Entity.ClassesRacine)
            {

                // Compiles the root formula to a class Id. Formulas that compile to an n-uple
                // relation or to data give null and fall into the warning branch.
                BusinessResult<Guid?> bisrMappage = this.RecupererClasseIdCorrespondant(classeRacine.FormuleClasse);
                if (bisrMappage.IsSuccess && bisrMappage.Value != null)
                {
                    // Passing false for verifierMappageClasse means predefined roots skip the DP
                    // and context permission check.
                    BusinessResult<NoeudSelectionElementParametrable> bisrNoeud = this.CreerNoeudClasseMetierSiAutorise(bisrMappage.Value.Value, string.Empty, classeRacine.EstIterable, false);
                    bisr.Merge(bisrNoeud);
                    if (bisr.IsSuccess && bisrNoeud.Value != null)
                    {
                        bisrNoeud.Value.Racine = classeRacine.FormuleClasse;
                        this._noeudsRacines.Add(bisrNoeud.Value);
                    }
                }
                else
                {
                    // Dans le cas où le mappage est incorrect, le résultat peut être null.
                    // Cas des variables similaires qui référence une classe métier avec un préfixe de périmètre par exemple EUM-CLT-PERSO dans un autre périmètre.
                    bisr.AddWarning(BusinessErrorKinds.Empty, "ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.MsgWarningClasseMetierNonTrouvee", classeRacine);
                }

                // Stops at the first failure; roots added before it stay in the list.
                if (!bisr.IsSuccess)
                {
                    break;
                }
            }


            return bisr;
        }

        /// <summary>
        /// Loads every business class from the provider. When ClassesRacine is not null, only
        /// mapped classes are considered; when it is null, every class is.
        /// CreerNoeudClasseMetierSiAutorise then applies the DP and context flags. Each root's
        /// Racine is the class label.
        /// </summary>
        private BusinessResult RecupererClassesDPContexte()
        {
            BusinessResult bisr = new BusinessResult();
            BusinessResult<List<ClasseMetier>> bisrClasses = this._dataProviderClasse.ObtenirListeClasseMetier(null);
            bisr.Merge(bisrClasses);
            if (bisr.IsSuccess && !bisrClasses.Value.IsNullOrEmpty())
            {
                //Ajouter les classes DP, Contexte à la liste
                foreach (var classeSource in bisrClasses.Value)
                {
                    if (classeSource.TypeClasseMappage != null || Params.Entity.ClassesRacine == null)
                    {
                        NoeudSelectionElementParametrable noeudClasse = this.CreerNoeudClasseMetierSiAutorise(classeSource, string.Empty, null, true);
                        if (noeudClasse != null)
                        {
                            noeudClasse.Racine = classeSource.Libelle;
                            _noeudsRacines.Add(noeudClasse);
                        }
                    }
                }
            }

            return bisr;
        }

        /// <summary>
        /// Prefixes the perimeter suffix to each root formula that parses as a period element
        /// without one. For example, Racine "CLT" whose perimeter has suffix "EUM" becomes
        /// "EUM-CLT".
        /// </summary>
        private BusinessResult InitialiserSuffixesNoeudsRacineSiBesoin()
        {
            var bisr = new BusinessResult();

            foreach (var noeudRacine in _noeudsRacines)
            {
                var formulePeriode = ElementParametrableRules.ConstituerElementParametrablePeriode(noeudRacine.Racine);

                if (formulePeriode != null && string.IsNullOrWhiteSpace(formulePeriode.SuffixePerimetre))
                {
                    var bisrOvrRacine = UIVuePerimetreRules.ObtenirPerimetre(noeudRacine.PerimetreId, ObjectContext);

                    bisr.Merge(bisrOvrRacine);

                    if (!bisr.IsSuccess)
                    {
                        // Stops at the first failed perimeter lookup, leaving the remaining roots
                        // without a prefix.
                        break;
                    }

                    noeudRacine.Racine = bisrOvrRacine.Value.Suffixe + "-" + noeudRacine.Racine;
                }
            }

            return bisr;
        }

        /// <summary>
        /// With a null parent, shows the roots. Otherwise it builds the parent's children on first
        /// use and shows them. A parent with no children gives Value false and leaves the current
        /// level, parent and display properties unchanged. On success it updates the parent, the
        /// selectable flags and the header fields.
        /// </summary>
        private BusinessResult<bool> InitialiserNoeudsNiveauCourant(NoeudSelectionElementParametrable noeudParent)
        {
            BusinessResult<bool> bisr = new BusinessResult<bool>();
            bisr.Value = true;

            if (noeudParent != null)
            {
                // A null NoeudsEnfants means "never loaded" and an empty list means "loaded,
                // nothing found". Children are cached on the node, so a later filter change does
                // not rebuild them.
                if (noeudParent.NoeudsEnfants == null)
                {
                    noeudParent.NoeudsEnfants = new List<NoeudSelectionElementParametrable>();

                    if (noeudParent.TypeElement == EnumTypeElement.ClasseMetier)
                    {
                        bisr.Merge(InitialiserNoeudsEnfantsClasseMetier(noeudParent));
                    }
                    else if (noeudParent.TypeElement == EnumTypeElement.Nuple)
                    {
                        bisr.Merge(AjouterNoeudsEnfantDonnee(noeudParent, _afficherDonneesNonLivrees));
                    }
                }
                if (!noeudParent.NoeudsEnfants.IsNullOrEmpty())
                {
                    _noeudsNiveauCourant = noeudParent.NoeudsEnfants;
                }
                else
                {
                    // Staying on the current level; EntrerDansDetail then greys the row when it
                    // cannot be selected either.
                    bisr.Value = false;
                }
            }
            else
            {
                _noeudsNiveauCourant = _noeudsRacines;
            }

            if (bisr.Value)
            {
                _noeudParentCourant = noeudParent;

                // Flags are recomputed for each display because they depend on the list being
                // shown.
                ActualiserFlagsSelectionnable(_noeudsNiveauCourant);

                SelectionCourante = _noeudParentCourant != null ? _noeudParentCourant.Formule : string.Empty;
                ClasseCourante = _noeudParentCourant != null ? " - " + _noeudParentCourant.Libelle : string.Empty;
                FiltreClasseCourante = _noeudParentCourant != null ? _noeudParentCourant.Filtre : string.Empty;
                // The process filter field is given Update rights on every successful level
                // change.
                FiltreProcessusRightType = _noeudParentCourant == null ? RightType.Update : RightType.Update;
            }

            return bisr;
        }

        /// <summary>
        /// Adds class relations first, then n-uple relations when EstAvecLiaisonsNuple is set, then
        /// data when searching data. That order is the display order. A class whose definition
        /// cannot be found gets no children, so the level is refused.
        /// </summary>
        private BusinessResult InitialiserNoeudsEnfantsClasseMetier(NoeudSelectionElementParametrable noeudParent)
        {
            BusinessResult bisrCree = new BusinessResult();

            #region Ajouter les enfants qui sont des classes métier
            BusinessResult<DefinitionClasse> bisrDefClasse = RecupererDefinitionClasse(noeudParent.Id);
            bisrCree.Merge(bisrDefClasse);
            if (bisrDefClasse.IsSuccess && bisrDefClasse.Value != null)
            {
                bisrCree.Merge(AjouterNoeudsEnfantClasse(bisrDefClasse.Value, noeudParent));
                if (bisrCree.IsSuccess && Params.Entity.EstAvecLiaisonsNuple)
                {
                    bisrCree.Merge(AjouterNoeudsEnfantNuple(bisrDefClasse.Value, noeudParent));
                }
                if (bisrCree.IsSuccess && Params.Entity.TypeElementRecherche == TypeElementSelection.Donnee)
                {
                    bisrCree.Merge(AjouterNoeudsEnfantDonnee(noeudParent, _afficherDonneesNonLivrees));
                }
            }

            #endregion
            return bisrCree;
        }

        /// <summary>
        /// Checks the cache first. On a miss it loads the cluster headed by this class and looks
        /// again. Value stays null when the loaded cluster does not contain the class.
        /// </summary>
        private BusinessResult<DefinitionClasse> RecupererDefinitionClasse(Guid classeId)
        {
            BusinessResult<DefinitionClasse> bisr = new BusinessResult<DefinitionClasse>();
            DefinitionClasse defClasse = null;
            if (!_definitionsClasses.TryGetValue(classeId, out defClasse))
            {
                bisr.Merge(this.ChargerGrappeDonnees(classeId));
                if (bisr.IsSuccess)
                {
                    this._definitionsClasses.TryGetValue(classeId, out defClasse);
                }
            }
            bisr.Value = defClasse;
            return bisr;
        }

        /// <summary>
        /// Static and takes the module so that the static command handlers can use it. The wait
        /// status is turned off in finally even if loading throws. It returns false exactly when
        /// the new level was refused because it had no children.
        /// </summary>
        private static bool InitialiserNouvelAffichage(SelectionElementParametrableLookupModule module, NoeudSelectionElementParametrable noeudParent)
        {
            bool success = true;

            Wait.EnableWaitStatus();
            try
            {
                var bisr = module.InitialiserNoeudsNiveauCourant(noeudParent);
                if (module.CheckBusinessResult(bisr) && bisr.Value)
                {
                    //Rafraichissement de la liste à afficher
                    module.LoadItems(false, null);

                    //Permettre de garder la sélection si on la change dans l'écran et qu'on est descendu 
                    //Permettre aussi de garder la sélection si on change la formule de la sélection en cours 
                    //sans que le LookupManager n'ait mis à jour la sélection
                    module.ViderSelectionHorsEcranCourant(module);
                }
                else
                {
                    success = bisr.Value;
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            return success;

        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift entries still to be checked. Both the
        /// manager's keys and the module's keys lose every formula that is not on the newly
        /// displayed level.
        /// </summary>
        private void ViderSelectionHorsEcranCourant(ILookupModule module)
        {
            //1 - CurrentManager
            for (int i = module.CurrentManager.SelectedKeys.Count - 1; i >= 0; i--)
            {
                NoeudSelectionElementParametrable noeudSelectionne = DonnerNoeudCourant(module.CurrentManager.SelectedKeys[i] as string);
                if (noeudSelectionne == null)
                {
                    module.CurrentManager.SelectedKeys.RemoveAt(i);
                }
            }
            //2 - SelectedKeys
            for (int i = module.SelectedKeys.Count - 1; i >= 0; i--)
            {
                NoeudSelectionElementParametrable noeudSelectionne = DonnerNoeudCourant(module.SelectedKeys[i] as string);
                if (noeudSelectionne == null)
                {
                    module.SelectedKeys.RemoveAt(i);
                }
            }
        }

        #region CHange
        /// <summary>
        /// Acts only when a parent is current, a filter type is active, a filter was typed and it
        /// differs from the stored one. Otherwise it returns true without doing anything. On
        /// success, selected keys under the old parent formula are rewritten. On failure, the old
        /// filter is restored.
        /// </summary>
        private bool ValiderFiltreClasseCourante()
        {
            bool success = true;
            //On traite que si le noeud parent existe et qu'on a un type de filtre actif et que le filtre a été saisi par l'utilisateur
            if (_noeudParentCourant != null && Params.Entity.TypeFiltre != TypeFiltreSelectionElement.Aucun && !FiltreClasseCourante.IsNullOrEmpty())
            {
                string ancienFiltre = _noeudParentCourant.Filtre;
                string nouveauFiltre = FiltreClasseCourante;

                if (!Object.Equals(ancienFiltre, nouveauFiltre))
                {
                    //Valider la formule saisie
                    string formuleParente = _noeudParentCourant.Formule;
                    // The new filter is stored on the node before validation, so any formula the
                    // node derives from its filter reflects the new value when it is compiled or
                    // copied below.
                    _noeudParentCourant.Filtre = nouveauFiltre;

                    if (Params.Entity.TypeFiltre == TypeFiltreSelectionElement.Numerique)
                    {
                        //Valider si saisie est un numérique
                        int val;
                        // Int32.TryParse accepts "12" but rejects "1.5" or "abc", which opens the
                        // non-numeric error dialog.
                        if (!int32.TryParse(nouveauFiltre, out val))
                        {
                            success = false;
                            DialogBox.Error(ApplicationResources.Instance.GetString("ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.MsgErreurFiltreNonNumerique"));
                        }
                    }
                    else
                    {
                        //Valider si c'est une expression valide
                        BusinessResult<ResultatCompilation> bisr = LookupSelectionUIRules.DonnerResultatCompilation(_noeudParentCourant.Formule);
                        // Compiles the parent's formula with the new filter in place. An
                        // expression is valid only when compilation succeeds and yields a compiled
                        // expression.
                        if (!bisr.IsSuccess ||
                            (!(bisr.Value != null && bisr.Value.ExpressionCompilee != null))
                                )
                        {
                            success = false;
                            string msgerreur = string.Empty;
                            BusinessViolationCollection bvc = bisr.AllViolations();
                            if (bvc.Count > 0)
                            {
                                // Every violation message is joined with " / " into one detail
                                // string for the dialog.
                                msgerreur = string.Join(" / ", bvc.Select(v => v.Message).ToArray());
                            }
                            if (!string.IsNullOrEmpty(msgerreur))
                            {
                                DialogBox.Error(
                                    ApplicationResources.Instance.GetString(
                                        "ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.MsgErreurFiltreExpressionNonValideAvecDetailErreur",
                                        msgerreur));
                            }
                            else
                            {
                                DialogBox.Error(ApplicationResources.Instance.GetString("ApplicationParametree.DonneeParametrees.Selection.SelectionElementParametrableUIControl.MsgErreurFiltreExpressionNonValide"));
                            }
                        }
                    }

                    // Each key that starts with the old parent formula, compared
                    // case-insensitively, keeps its tail and gets the parent's current formula put
                    // in front, so selections made under this parent follow the new filter.
                    if (success)
                    {
                        //Mettre à jour l'ensemble des formules commençant par l'ancienne formule parente si le filtre a changé le résultat de la formule.
                        for (int i = 0; i < ((ILookupModule)this).SelectedKeys.Count; i++)
                        {
                            if ((((ILookupModule)this).SelectedKeys[i] as string).StartsWith(formuleParente, StringComparison.OrdinalIgnoreCase))
                            {
                                ((ILookupModule)this).SelectedKeys[i] = _noeudParentCourant.Formule + (((ILookupModule)this).SelectedKeys[i] as string).Remove(0, formuleParente.Length);
                            }
                        }
                    }
                    else
                    {
                        // A rejected filter is undone on the node, so its formula returns to what
                        // it was before.
                        _noeudParentCourant.Filtre = ancienFiltre;
                    }

                }
            }

            return success;
        }

        /// <summary>
        /// In Single mode exactly one key is required; otherwise at least one. Each key must be a
        /// node of the current level whose selectable flag is set and true.
        /// </summary>
        private bool EstSelectionValide()
        {
            bool valide = true;
            if (SelectionMode == DataGridSelectionMode.Single)
            {
                valide = this.SelectedKeys.Count() == 1;
                if (valide)
                {
                    // DonnerNoeudCourant returns null for a key that is not on the current level,
                    // which makes the selection invalid.
                    NoeudSelectionElementParametrable noeudCourant = DonnerNoeudCourant(this.SelectedKeys.ToList()[0]);
                    valide = noeudCourant != null && noeudCourant.EstNoeudSelectionnable.HasValue && noeudCourant.EstNoeudSelectionnable.Value;
                }
            }
            else
            {
                valide = this.SelectedKeys.Any();
                if (valide)
                {
                    foreach (string cible in this.SelectedKeys)
                    {
                        NoeudSelectionElementParametrable noeudCourant = DonnerNoeudCourant(cible);
                        valide = noeudCourant != null && noeudCourant.EstNoeudSelectionnable.HasValue && noeudCourant.EstNoeudSelectionnable.Value;
                        if (!valide)
                        {
                            break;
                        }
                    }
                }
            }
            return valide;
        }
        #endregion
        #endregion

        #region Méthodes pour SelectionCriterePlugin
        /// <summary>
        /// Asks the parameter service for the depth-1 cluster headed by the class, within the
        /// allowed perimeters and the active perimeter. Each returned definition is added to the
        /// cache unless its class Id is already there, in which case the cached entry is kept.
        /// </summary>
        private BusinessResult ChargerGrappeDonnees(Guid IdClasseRacineGrappe)
        {
            BusinessResult bisr = new BusinessResult();

            var bisrDefClasse = ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe(
                        new Guid[] { IdClasseRacineGrappe },
                        EnumProfondeurChargement.Profondeur1,
                        new ContextePourFormuleOuValeur()
                        {
                            ListePerimetreIdAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                            PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
                        },
                        _afficherDonneesNonLivrees
            );
            bisr.Merge(bisrDefClasse);
            if (bisr.IsSuccess && !bisrDefClasse.Value.IsNullOrEmpty())
            {
                //Utiliser d'abord la définition de classe qui est la tête de grappe pour pouvoir la stocker 
                //en premier indépendemment de si elle a par la suite des enfants ou non
                foreach (var defClasse in bisrDefClasse.Value)
                {
                    if (!_definitionsClasses.ContainsKey(defClasse.ClasseMetier.Id))
                    {
                        this._definitionsClasses.Add(defClasse.ClasseMetier.Id, defClasse);
                    }
                }
            }
            return bisr;
        }

        private static string DonnerFormuleFiltre(Noeud noeudCritere, List<Noeud> listeManipulations)
        {
            string formule = string.Empty;
            return formule;
        }

        private BusinessResult<List<NoeudInstanceClasseOuNuple>> RecupererPileCompilation(string formuleADecompiler)
        {
            var bisr = new BusinessResult<List<NoeudInstanceClasseOuNuple>>();
            BusinessResult<ResultatCompilation> bisrRacine = LookupSelectionUIRules.DonnerResultatCompilation(formuleADecompiler);
            bisr.Merge(bisrRacine);
            if (bisr.IsSuccess && bisrRacine.Value != null)
            {
                if (bisrRacine.Value.ExpressionCompilee is NoeudRelationClasseMetier)
                {
                    bisr.Value = NoeudRules.ConstruirePileCompilation(((NoeudRelationClasseMetier)bisrRacine.Value.ExpressionCompilee).InstancePorteuseAbsolue);
                    BusinessResult<Guid?> bisrEnfant = this.RecupererClasseEnfantIdDepuisNoeudRelationClasseMetier((NoeudRelationClasseMetier)bisrRacine.Value.ExpressionCompilee);
                    bisr.Merge(bisrEnfant);
                    if (bisr.IsSuccess && bisrEnfant.Value != null)
                    {
                        bisr.Value.Add(new NoeudInstanceClasseMetier { Id = bisrEnfant.Value.Value });
                    }
                }
                else if (bisrRacine.Value.ExpressionCompilee is NoeudRelationNuple)
                {
                    bisr.Value = NoeudRules.ConstruirePileCompilation(((NoeudRelationNuple)bisrRacine.Value.ExpressionCompilee).InstancePorteuseAbsolue);
                    BusinessResult<Guid> bisrEnfant = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirNupleIdPourRelationNupleId(((NoeudRelationNuple)bisrRacine.Value.ExpressionCompilee).Id);
                    bisr.Merge(bisrEnfant);
                    if (bisr.IsSuccess)
                    {
                        bisr.Value.Add(new NoeudInstanceNuple { Id = bisrEnfant.Value });
                    }
                }
                else if (bisrRacine.Value.ExpressionCompilee is NoeudDonnee)
                {
                    bisr.Value = NoeudRules.ConstruirePileCompilation(((NoeudDonnee)bisrRacine.Value.ExpressionCompilee).InstancePorteuseAbsolue);
                    bisr.Value.Add(new NoeudInstanceClasseMetier { Id = ((NoeudDonnee)bisrRacine.Value.ExpressionCompilee).Id });
                }
                else
                {
                    bisr.Value = NoeudRules.ConstruirePileCompilation(bisrRacine.Value.ExpressionCompilee as NoeudInstanceClasseOuNuple);
                }
            }
            return bisr;
        }

        /// <summary>
        /// Fonction permettant de retourner l'identifiant de la classe correspondant à la formule à décompiler
        /// </summary>
        /// <param name="formuleADecompiler"></param>
        /// <returns></returns>
        private BusinessResult<Guid?> RecupererClasseIdCorrespondant(string formuleADecompiler)
        {
            BusinessResult<Guid?> bisr = new BusinessResult<Guid?>();
            BusinessResult<ResultatCompilation> bisrrcp = LookupSelectionUIRules.DonnerResultatCompilation(formuleADecompiler);
            bisr.Merge(bisrrcp);
            if (bisr.IsSuccess && bisrrcp.Value != null)
            {
                // Only a class relation or a plain instance gives an Id. N-uple relations and data
                // give null, which the root loader turns into a warning.
                if (bisrrcp.Value.ExpressionCompilee is NoeudRelationClasseMetier)
                {
                    bisr.MergeAll(this.RecupererClasseEnfantIdDepuisNoeudRelationClasseMetier((NoeudRelationClasseMetier)bisrrcp.Value.ExpressionCompilee));
                }
                else if (bisrrcp.Value.ExpressionCompilee is NoeudRelationNuple)
                {
                    bisr.Value = null;
                }
                else if (bisrrcp.Value.ExpressionCompilee is NoeudDonnee)
                {
                    //Le mappage indique une classe métier et non pas une donnée.
                    //ce cas n'est pas supposé arriver.
                    bisr.Value = null;
                }
                else
                {
                    bisr.Value = (bisrrcp.Value.ExpressionCompilee as NoeudInstanceClasseOuNuple).Id;
                }
            }

            return bisr;
        }

        /// <summary>
        /// Looks the relation up in the owner class's definition, loading its cluster if needed.
        /// Filtered relations are searched in their own list, and a relation not found gives null.
        /// </summary>
        private BusinessResult<Guid?> RecupererClasseEnfantIdDepuisNoeudRelationClasseMetier(NoeudRelationClasseMetier noeudRelation)
        {
            BusinessResult<Guid?> bisr = new BusinessResult<Guid?>();

            BusinessResult<DefinitionClasse> bisrDefClasse = this.RecupererDefinitionClasse(noeudRelation.InstancePorteuseAbsolue.Id);
            bisr.Merge(bisrDefClasse);
            if (bisr.IsSuccess && bisrDefClasse.Value != null)
            {
                if (noeudRelation.EstRelationFiltree)
                {
                    RelationClasseMetierPourUtilisation relFilt = bisrDefClasse.Value.ListeRelationClasseMetierFiltree.FirstOrDefault(rcm => rcm.Id.IsEqual(noeudRelation.Id));
                    bisr.Value = (relFilt == null ? null : (Guid?)relFilt.ClasseMetierEnfantId);
                }
                else
                {
                    RelationClasseMetierPourUtilisation rel = bisrDefClasse.Value.ListeRelationClasseMetier.FirstOrDefault(rcm => rcm.Id.IsEqual(noeudRelation.Id));
                    bisr.Value = (rel == null ? null : (Guid?)rel.ClasseMetierEnfantId);
                }
            }
            return bisr;
        }
        #endregion

        #region Méthodes Internes

        /// <summary>
        /// Steps from the row after or before the current one and stops at the first node that
        /// matches, without wrapping. A null direction searches forward from row 0. For example,
        /// with the current row at 3, forward starts at 4 and backward at 2. Without a match the
        /// current row stays unchanged and the method returns false.
        /// </summary>
        public bool Rechercher(string texteARechercher, bool? rechercherSuivant)
        {
            bool success = false;
            //sensRecherche 1=suivant -1=precedent
            int sensRecherche = !rechercherSuivant.HasValue || rechercherSuivant.Value ? 1 : -1;

            //position initiale de la recherche - Si null, on cherche à partir de la ligne 0
            int position = rechercherSuivant.HasValue ? Items.CurrentPosition + sensRecherche : 0;

            while (position >= 0 && position < Items.Count)
            {
                NoeudSelectionElementParametrableView noeudSuivant = Items[position];

                if (LookupSelectionUIRules.EstNoeudValidePourRecherche(noeudSuivant.Entity, texteARechercher))
                {
                    Items.MoveCurrentTo(noeudSuivant);
                    success = true;
                    break;
                }

                position = position + sensRecherche;
            }

            return success;
        }

        /// <summary>
        /// Validates and commits the typed filter before leaving the level. When the node has no
        /// children to show and is not selectable either, its row text is greyed.
        /// </summary>
        public void EntrerDansDetail(NoeudSelectionElementParametrableView selectionCourante)
        {
            if (selectionCourante != null && EstPossibleEntrerDansDetail(selectionCourante.Entity) && ValiderFiltreClasseCourante())
            {
                if (!InitialiserNouvelAffichage(this, selectionCourante.Entity))
                {
                    if (selectionCourante.EstNoeudSelectionnable.HasValue)
                    {
                        if (!selectionCourante.EstNoeudSelectionnable.Value)
                        {
                            selectionCourante.CouleurPolice = System.Windows.Media.Brushes.Gray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searching classes opens class nodes only. Searching data also opens n-uples. Searching
        /// iterations opens class nodes unless they come from a multiple relation, and a null flag
        /// counts as not multiple.
        /// </summary>
        private bool EstPossibleEntrerDansDetail(NoeudSelectionElementParametrable selectionCourante)
        {
            bool estPossible = false;
            if (Params.Entity.TypeElementRecherche == TypeElementSelection.Classe)
            {
                estPossible = selectionCourante.TypeElement == EnumTypeElement.ClasseMetier;
            }
            else if (Params.Entity.TypeElementRecherche == TypeElementSelection.Donnee)
            {
                estPossible = selectionCourante.TypeElement == EnumTypeElement.ClasseMetier || 
                            selectionCourante.TypeElement == EnumTypeElement.Nuple;
            }
            else if (Params.Entity.TypeElementRecherche == TypeElementSelection.Iteration)
            {
                estPossible = selectionCourante.TypeElement == EnumTypeElement.ClasseMetier && (!selectionCourante.EstIssuRelationMultiple.HasValue || !selectionCourante.EstIssuRelationMultiple.Value);
            }
            return estPossible;
        }

        /// <summary>
        /// Exact, case-sensitive match on the formula within the current level; null when no level
        /// has been built yet.
        /// </summary>
        private NoeudSelectionElementParametrable DonnerNoeudCourant(string formule)
        {
            NoeudSelectionElementParametrable selectionNoeud = null;
            if (_noeudsNiveauCourant != null)
            {
                selectionNoeud = _noeudsNiveauCourant.FirstOrDefault(n => Object.Equals(n.Formule, formule));
            }
            return selectionNoeud;
        }

        /// <summary>
        /// Plain relations are added first, then filtered relations, which only run when the first
        /// pass succeeded.
        /// </summary>
        private BusinessResult AjouterNoeudsEnfantClasse(DefinitionClasse defClasseParente, NoeudSelectionElementParametrable noeudParent)
        {
            BusinessResult bisr = new BusinessResult();
            bisr.Merge(InitialiserNoeudsEnfantClasse(defClasseParente.ListeRelationClasseMetier.ToList(), noeudParent));

            if (bisr.IsSuccess)
            {
                bisr.Merge(InitialiserNoeudsEnfantClasse(defClasseParente.ListeRelationClasseMetierFiltree.ToList(), noeudParent));
            }

            return bisr;
        }

        /// <summary>
        /// A relation gives a child node only when its cardinality is accepted by Params and the
        /// child class is already cached by the depth-1 load. Singletons are skipped unless
        /// allowed. Multiple and UnUn cardinalities mark the node as coming from a multiple
        /// relation. A failure or a null node ends the loop, leaving later relations out.
        /// </summary>
        private BusinessResult InitialiserNoeudsEnfantClasse<T>(List<T> listeRelationClasseMetier, NoeudSelectionElementParametrable noeudParent)
            where T : RelationClasseMetierPourUtilisation
        {
            BusinessResult bisr = new BusinessResult();
            foreach (RelationClasseMetierPourUtilisation relation in listeRelationClasseMetier)
            {
                if (LookupSelectionUIRules.EstCardinaliteAcceptee(Params.Entity.EstRelationMultipleAutorise, Params.Entity.EstRelationSimpleAutorise, relation.CardinaliteEnfant)
                    && _definitionsClasses.TryGetValue(relation.ClasseMetierEnfantId, out var defClasse))
                {
                    if (!Params.Entity.EstAvecSingleton && defClasse.ClasseMetier.EstSingleton)
                    {
                        continue;
                    }

                    BusinessResult<NoeudSelectionElementParametrable> bisrNoeudClasse = this.CreerNoeudClasseMetierSiAutorise(relation.ClasseMetierEnfantId, relation.Libelle, relation.CardinaliteEnfant == EnumCardinalite.Multiple || relation.CardinaliteEnfant == EnumCardinalite.UnUn, false);
                    bisr.Merge(bisrNoeudClasse);
                    if (!bisr.IsSuccess || bisrNoeudClasse.Value == null)
                    {
                        break;
                    }
                    bisrNoeudClasse.Value.Parent = noeudParent;
                    noeudParent.NoeudsEnfants.Add(bisrNoeudClasse.Value);
                }
            }
            return bisr;
        }

        /// <summary>
        /// Fetches the class from the data provider and applies the creation rules of the overload
        /// below; a failed fetch leaves Value unset.
        /// </summary>
        private BusinessResult<NoeudSelectionElementParametrable> CreerNoeudClasseMetierSiAutorise(Guid classeId, string codeNoeud, bool? estIssuRelationMultiple, bool verifierMappageClasse)
        {
            BusinessResult<NoeudSelectionElementParametrable> noeudResult = new BusinessResult<NoeudSelectionElementParametrable>();

            BusinessResult<ClasseMetier> bisrMetier = this._dataProviderClasse.ObtenirClasseMetier(classeId, null);
            noeudResult.Merge(bisrMetier);
            if (noeudResult.IsSuccess)
            {
                noeudResult.Value = CreerNoeudClasseMetierSiAutorise(bisrMetier.Value, codeNoeud, estIssuRelationMultiple, verifierMappageClasse);
            }
            return noeudResult;
        }

        /// <summary>
        /// A node is created when non-delivered data is shown or the class is delivered. With
        /// verifierMappageClasse, a DossierPermanent class also needs EstAvecClassesDP and a
        /// Contexte class needs EstAvecClassesContexte, while other mappings pass. Otherwise the
        /// result is null.
        /// </summary>
        private NoeudSelectionElementParametrable CreerNoeudClasseMetierSiAutorise(ClasseMetier classeSource, string code, bool? estIssuRelationMultiple, bool verifierMappageClasse)
        {
            NoeudSelectionElementParametrable noeudResult = null;

            bool creerNoeud = _afficherDonneesNonLivrees || classeSource.EstLivree;

            if (creerNoeud && verifierMappageClasse)
            {
                creerNoeud = classeSource.TypeClasseMappage switch
                {
                    EnumTypeClasseMappage.DossierPermanent => Params.Entity.EstAvecClassesDP,
                    EnumTypeClasseMappage.Contexte => Params.Entity.EstAvecClassesContexte,
                    _ => true
                };
            }

            if (creerNoeud)
            {
                noeudResult = LookupSelectionUIRules.CreerNoeudClasseMetier(classeSource, code, estIssuRelationMultiple);
            }
            return noeudResult;
        }

        /// <summary>
        /// Adds one n-uple node per n-uple relation of the class, labelled with the relation's
        /// label and attached to the parent.
        /// </summary>
        private BusinessResult AjouterNoeudsEnfantNuple(DefinitionClasse defClasseParente, NoeudSelectionElementParametrable noeudParent)
        {
            BusinessResult bisr = new BusinessResult();
            foreach (var relation in defClasseParente.ListeRelationNuple)
            {
                BusinessResult<Nuple> bisrNuple = this._dataProviderNuple.ObtenirNuple(relation.NupleEnfantId, null);
                bisr.Merge(bisrNuple);
                if (bisr.IsSuccess)
                {
                    NoeudSelectionElementParametrable noeudNupple = LookupSelectionUIRules.CreerNoeudNuple(bisrNuple.Value, relation.Libelle);
                    noeudNupple.Parent = noeudParent;
                    noeudParent.NoeudsEnfants.Add(noeudNupple);
                }
            }
            return bisr;
        }

        /// <summary>
        /// Requests data definitions filtered on the parent's class Id or n-uple Id, depending on
        /// its type, within the allowed and active perimeters and with
        /// GeneralesRules.NombreElementParPaquet as an argument. Each data node takes the parent's
        /// ProcessusId.
        /// </summary>
        private static BusinessResult AjouterNoeudsEnfantDonnee(NoeudSelectionElementParametrable noeudParent, bool autoriserDonneesNonLivrees)
        {
            BusinessResult bisr = new BusinessResult();
            // Ajouter les enfants qui sont des donnée dans une classe métier ou dans un nuple
            IParametrerDonneesService service = ServiceProviderHelper<IParametrerDonneesService>.Instance;
            FiltreDonneeDefinition filtreDef = new FiltreDonneeDefinition();
            filtreDef.ListeClasseMetierId = noeudParent.TypeElement == EnumTypeElement.ClasseMetier ? new List<Guid> { noeudParent.Id } : null;
            filtreDef.ListeNupleId = noeudParent.TypeElement == EnumTypeElement.Nuple ? new List<Guid> { noeudParent.Id } : null;
            var bisrDonnees = service.ObtenirListeDonneeDefinitionParPage(filtreDef, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                    null, GeneralesRules.NombreElementParPaquet, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            bisr.Merge(bisrDonnees);
            if (bisr.IsSuccess)
            {
                foreach (var definitionDonnee in bisrDonnees.Value)
                {
                    if (autoriserDonneesNonLivrees || definitionDonnee.EstLivree)
                    {
                        NoeudSelectionElementParametrable noeudDonnee = LookupSelectionUIRules.CreerNoeudDonnee(definitionDonnee, noeudParent.ProcessusId);
                        noeudDonnee.Parent = noeudParent;
                        noeudParent.NoeudsEnfants.Add(noeudDonnee);
                    }
                }
            }
            return bisr;
        }

        /// <summary>
        /// A null mapping is never treated as context.
        /// </summary>
        private static Boolean EstMappageContexte(EnumTypeClasseMappage? mappage)
        {
            return mappage.HasValue && mappage.Value == EnumTypeClasseMappage.Contexte;
        }

        /// <summary>
        /// A null mapping is never treated as DP.
        /// </summary>
        private static Boolean EstMappageDP(EnumTypeClasseMappage? mappage)
        {
            return mappage.HasValue && mappage.Value == EnumTypeClasseMappage.DossierPermanent;
        }

        /// <summary>
        /// True for context or DP mappings; used for the root filter and for turning on all
        /// business classes during the selection setup.
        /// </summary>
        private static Boolean EstMappageContexteOuDP(EnumTypeClasseMappage? mappage)
        {
            return EstMappageContexte(mappage) || EstMappageDP(mappage);
        }

        private void ActualiserFlagsSelectionnable(IEnumerable<NoeudSelectionElementParametrable> listeNoeudAActualiser)
        {
            // On est obligé de calculer le flag par rapport à la liste courante car il n'y a pas de moyen de savoir dans
            // quel contexte on se trouve pour un noeud (par exemple dans la racine des classes mappées DP ou dans la racine 
            // des classes mappées contexte, la liste affichée est la même).
            foreach (NoeudSelectionElementParametrable noeudAActualiser in listeNoeudAActualiser)
            {
                // Each node's flag is overwritten with the rule's result for the current Params,
                // so the flag reflects the last level it was shown on.
                noeudAActualiser.EstNoeudSelectionnable = LookupSelectionUIRules.EstNoeudValidePourSelection(noeudAActualiser, Params.Entity);
            }
        }

        #endregion

        #region Descripteurs de propriétés

        /// <summary>
        /// Descriptors backing the view properties above through GetValue and SetValue. The title
        /// descriptor is declared on the generic lookup entity type rather than on this module
        /// type.
        /// </summary>
        public static readonly ViewValueProperty<UILookupModuleEntity<NoeudSelectionElementParametrable, ParamLookupSelectionElement>, SelectionElementParametrableLookupModule, string> TitreFenetreProperty =
            new ViewValueProperty<UILookupModuleEntity<NoeudSelectionElementParametrable, ParamLookupSelectionElement>, SelectionElementParametrableLookupModule, string>("TitreFenetre");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, Guid?> FiltreProcessusProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, Guid?>("FiltreProcessus");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, RightType> FiltreProcessusRightTypeProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, RightType>("FiltreProcessusRightType");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, Guid?> FiltrePerimetreProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, Guid?>("FiltrePerimetre");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, TypeFiltreSingletonSelectionElement> FiltreSingletonProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, TypeFiltreSingletonSelectionElement>("FiltreSingleton");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, RightType> FiltreSingletonRightTypeProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, RightType>("FiltreSingletonRightType");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, bool> FiltreToutesClassesMetierProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, bool>("FiltreToutesClassesMetier");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, RightType> FiltreToutesClassesMetierRightTypeProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, RightType>("FiltreToutesClassesMetierRightType");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, string> SelectionCouranteProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, string>("SelectionCourante");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, Visibility> SelectionCouranteVisibilityProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, Visibility>("SelectionCouranteVisibility");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, string> ClasseCouranteProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, string>("ClasseCourante");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, string> FiltreClasseCouranteProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, string>("FiltreClasseCourante");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, RightType> FiltreClasseCouranteRightTypeProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, RightType>("FiltreClasseCouranteRightType");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, DataGridSelectionMode> ModeSelectionGrilleProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, DataGridSelectionMode>("ModeSelectionGrille");

        public static readonly ViewValueProperty<SelectionElementParametrableLookupModule, string> TexteRechercheProperty =
            new ViewValueProperty<SelectionElementParametrableLookupModule, string>("TexteRecherche");

        /// <summary>
        /// Command descriptors pairing each command name with its static Execute and CanExecute
        /// handlers declared earlier in the class.
        /// </summary>
        public static readonly ViewCommandProperty<SelectionElementParametrableLookupModule> RetourArriereCommandProperty =
            new ViewCommandProperty<SelectionElementParametrableLookupModule>("RetourArriereCommand", RetourArriereCommandProperty_Execute, RetourArriereCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<SelectionElementParametrableLookupModule> RecherchePrecedentCommandProperty =
            new ViewCommandProperty<SelectionElementParametrableLookupModule>("RecherchePrecedentCommand", RecherchePrecedentCommandProperty_Execute, RecherchePrecedentCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<SelectionElementParametrableLookupModule> RechercheSuivantCommandProperty =
            new ViewCommandProperty<SelectionElementParametrableLookupModule>("RechercheSuivantCommand", RechercheSuivantCommandProperty_Execute, RechercheSuivantCommandProperty_CanExecute);

        #endregion
    }
}
