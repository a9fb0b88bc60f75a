/*
 * Hosts the edition screen: on its first Loaded it takes the EditionModule from its DataContext
 * and builds one TypeEditionUIControl per edition type. The controls go directly into a content
 * presenter when there is a single type and tabs are hidden, and otherwise into tabs. Each child
 * control binds its state-list, criteria and recipient properties to this control's dependency
 * properties. Tab selection changes record the selected type as the module's TypeEditionCourant
 * and move the double-click handler, which runs the module's preview command, onto the shown tab.
 * Every Loaded also places the shared quality control into a toolbar action found on the parent
 * form.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Data;
  using System.Windows.Markup;
  using Lanlavik.Windows;
  using Lanlavik.Progiciel.Windows;
  using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
  using Lanlavik.Windows.Controls;
  using Lanlavik.Windows.Rights;
  using Lanlavik.Rights;
  using Lanlavik.Windows.Input;

  /// <summary>
  /// Logique d'interaction pour EditionUIControl.xaml
  /// </summary>
  public partial class EditionUIControl : UIControl
  {
    #region Champ(s)

    /// <summary>
    /// Set from the DataContext in the first Loaded pass or in Reload.
    /// InitialiserTypeEditionUIControl and the single-type branch read it, so it must be assigned
    /// before the build runs.
    /// </summary>
    private EditionModule _editionModule;

    #endregion

    #region DependencyProperty(ies)

    /// <summary>
    /// Defaults to Visible.
    /// </summary>
    public static readonly DependencyProperty FiltresVisibilityProperty =
      DependencyProperty.Register("FiltresVisibility", typeof(Visibility), typeof(EditionUIControl),
        new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// DependencyProperty(Visibility) de l'«ExtendedToolBar» des critères
    /// et de la zone du destinataire du "SaisieEditionUIControl".
    /// </summary>
    public Visibility FiltresVisibility
    {
      get { return (Visibility)GetValue(FiltresVisibilityProperty); }
      set { SetValue(FiltresVisibilityProperty, value); }
    }

    /// <summary>
    /// Defaults to RightType.Update and flows to every TypeEditionUIControl through the binding
    /// made in InitialiserTypeEditionUIControl.
    /// </summary>
    public static readonly DependencyProperty CriteresVisibilityProperty =
      DependencyProperty.Register("CriteresVisibility", typeof(RightType), typeof(EditionUIControl),
        new PropertyMetadata(RightType.Update));

    /// <summary>
    /// DependencyProperty(RightType) des critères de l'«ExtendedToolBar» des 
    /// critères.
    /// </summary>
    public RightType CriteresVisibility
    {
      get { return (RightType)GetValue(CriteresVisibilityProperty); }
      set { SetValue(CriteresVisibilityProperty, value); }
    }

    /// <summary>
    /// Defaults to Visible. Besides its binding to children, the Visible value is also what lets
    /// the single-type branch ask for a default state.
    /// </summary>
    public static readonly DependencyProperty SelectionEtatVisibilityProperty =
      DependencyProperty.Register("SelectionEtatVisibility", typeof(Visibility), typeof(EditionUIControl),
        new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// DependencyProperty(Visibility) de l'«ExtendedGroupBox» affichant
    /// la liste des états de l'édition (le documen).
    /// </summary>
    public Visibility SelectionEtatVisibility
    {
      get { return (Visibility)GetValue(SelectionEtatVisibilityProperty); }
      set { SetValue(SelectionEtatVisibilityProperty, value); }
    }

    /// <summary>
    /// Defaults to Visible and is bound one-to-one onto each child's DestinataireVisibility.
    /// </summary>
    public static readonly DependencyProperty DestinataireVisibilityProperty =
      DependencyProperty.Register("DestinataireVisibility", typeof(Visibility), typeof(EditionUIControl),
        new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// DependencyProperty(Visibility) du "SaisieDestinataire".
    /// </summary>
    public Visibility DestinataireVisibility
    {
      get { return (Visibility)GetValue(DestinataireVisibilityProperty); }
      set { SetValue(DestinataireVisibilityProperty, value); }
    }

    /// <summary>
    /// Defaults to RightType.None.
    /// </summary>
    public static readonly DependencyProperty DestinataireRightTypeProperty =
      DependencyProperty.Register("DestinataireRightType", typeof(RightType), typeof(EditionUIControl),
        new PropertyMetadata(RightType.None));

    /// <summary>
    /// DependencyProperty(RightType) du "SaisieDestinataire".
    /// </summary>
    public RightType DestinataireRightType
    {
      get { return (RightType)GetValue(DestinataireRightTypeProperty); }
      set { SetValue(DestinataireRightTypeProperty, value); }
    }


    /// <summary>
    /// Defaults to true.
    /// </summary>
    public static readonly DependencyProperty AfficherOngletSiUnSeulTypeEditionProperty =
      DependencyProperty.Register("AfficherOngletSiUnSeulTypeEdition", typeof(bool), typeof(EditionUIControl),
        new PropertyMetadata(true));

    /// <summary>
    /// DependencyProperty(bool) Afficher les Onglets pour les états dans l'Edition si une seule forme
    /// </summary>
    public bool AfficherOngletSiUnSeulTypeEdition
    {
      get { return (bool)GetValue(AfficherOngletSiUnSeulTypeEditionProperty); }
      set { SetValue(AfficherOngletSiUnSeulTypeEditionProperty, value); }
    }

    /// <summary>
    /// Defaults to Collapsed, which with exactly one edition type shows that type without a tab.
    /// Any other value, or more than one type, uses the tab control.
    /// </summary>
    public static readonly DependencyProperty TabVisilibitySiUniqueProperty =
     DependencyProperty.Register("TabVisilibitySiUnique", typeof(Visibility), typeof(EditionUIControl),
       new PropertyMetadata(Visibility.Collapsed));

    /// <summary>
    /// DependencyProperty TabVisilibitySiUnique modifie la visibilité des onglets (TypeEditionUIControl) graçe au binding
    /// </summary>
    public Visibility TabVisilibitySiUnique
    {
      get { return (Visibility)GetValue(TabVisilibitySiUniqueProperty); }
      set { SetValue(TabVisilibitySiUniqueProperty, value); }
    }
    #endregion

    #region Constructeur(s)

    public EditionUIControl()
    {
      InitializeComponent();
      // Loaded can fire again when the control re-enters the tree, so the handler guards its build
      // with EstPremierPassageLoaded.
      Loaded += new RoutedEventHandler(EditionUIControl_Loaded);
      // Hooked before any tab exists, so later tab selections made while tabs are added are also
      // handled.
      xEditionsTabControl.SelectionChanged += new SelectionChangedEventHandler(xEditionsTabControl_SelectionChanged);
    }
    #endregion

    #region Méthode(s)

    /// <summary>
    /// Récupère l'onglet "Qualité"
    /// </summary>
    /// <returns></returns>
    private ToolBarUIControlAction ObtenirQualiteEditionsToolBarUIControlAction()
    {
      ToolBarUIControlAction qualiteEditionsToolBarUIControlAction = null;

      // Walks the logical Parent chain until it reaches the owning UIForm or runs out of parents,
      // in which case null is returned.
      FrameworkElement parent = this;

      while (!(parent is UIForm) && parent != null)
      {
        parent = parent.Parent as FrameworkElement;
      }

      if (parent is UIForm)
      {
        // Scans every contextual tab's groups for the group whose id matches ordinally, then stops
        // both loops at the first match.
        foreach (ToolBarTabAction toolBarTabAction in ((UIForm)parent).ContextualTabGroupSource.Tabs)
        {
          foreach (ToolBarGroupAction toolBarGroupAction in toolBarTabAction.Groups)
          {
            if (string.Equals(toolBarGroupAction.ToolBarActionId, "COED002", StringComparison.Ordinal))
            {
              // Takes the fourth control (index 3) of that group's child as the action that
              // receives the quality control.
              qualiteEditionsToolBarUIControlAction = ((toolBarGroupAction as ToolBarGroupActionSource).Child.Controls[3] as ToolBarUIControlAction);
              break;
            }
          }

          if (qualiteEditionsToolBarUIControlAction != null)
            break;
        }
      }

      return qualiteEditionsToolBarUIControlAction; 
    }

    /// <summary>
    /// Initialiser les "TypeEditionUIControl" pour les types d'editions du module.
    /// </summary>
    /// <param name="editionModule">Module Edition</param>
    private void InitialiserUIControlPourTypesEdition(EditionModule editionModule)
    {
      // A null module or null type list builds nothing, which is what Reload gets when the
      // DataContext is not an EditionModule.
      if (editionModule != null && editionModule.ListeTypeEdition != null)
      {
        // With one type and hidden tabs, the control goes straight into the content presenter with
        // Update rights. The tab control is left empty, so SelectionChanged never fires and this
        // branch does the work of that handler itself.
        if (editionModule.ListeTypeEdition.Count == 1 && TabVisilibitySiUnique == Visibility.Collapsed)
        {
          Lanlavik.Windows.Rights.FunctionManager.SetOverrideRightType(xEditionsContentPresenter, Lanlavik.Rights.RightType.Update);

          TypeEditionModuleBase typeEditionModule = editionModule.ListeTypeEdition[0];

          TypeEditionUIControl typeEditionUIControl = InitialiserTypeEditionUIControl(typeEditionModule);
          typeEditionUIControl.DataContext = typeEditionModule;
          xEditionsContentPresenter.Content = typeEditionUIControl;

          // Mettre à jour la référence à la factory courante dans EditionModule
          typeEditionModule.ModuleOwner.TypeEditionCourant = typeEditionModule;

          //brancher call back
          typeEditionUIControl.xSelectionEtatUIControl.ListeEtatDoubleClick += new RoutedEventHandler(xSelectionEtatUIControl_ListeEtatDoubleClick);

          // Only this branch copies the coherence-check loader from the module's filters into the
          // state selector.
          typeEditionUIControl.xSelectionEtatUIControl.ChargerEtatCtrlCoherence = editionModule.Filtres.ChargerEtatCtrlCoherence;

          //attention chercher le document par défaut en mode scrutinio pour accélérer dès le début
          

          if (_editionModule.TypeEditionCourant != null && SelectionEtatVisibility == Visibility.Visible)
          {
            // Relies on _editionModule being the same module as the parameter, which holds for
            // both callers.
            _editionModule.TypeEditionCourant.DefinirIdentifiantEtatParDefaut();
          }
        } 
        else
        {
          // With several types, or with TabVisilibitySiUnique not Collapsed, each type gets its
          // own tab. For example, three types give three ExtendedTabItem entries headed by their
          // LibelleTypeEdition, all with Update rights applied to the tab control.
          Lanlavik.Windows.Rights.FunctionManager.SetOverrideRightType(xEditionsTabControl, Lanlavik.Rights.RightType.Update);

          foreach (TypeEditionModuleBase typeEditionModule in editionModule.ListeTypeEdition)
          {
            TypeEditionUIControl typeEditionUIControl = InitialiserTypeEditionUIControl(typeEditionModule);
            typeEditionUIControl.DataContext = typeEditionModule;
            ExtendedTabItem extendedTabItem = new ExtendedTabItem
            {
              Content = typeEditionUIControl,
              Header = typeEditionModule.LibelleTypeEdition
            };

            xEditionsTabControl.Items.Add(extendedTabItem);
          } 
        }
      }
    }

    private TypeEditionUIControl InitialiserTypeEditionUIControl(TypeEditionModuleBase typeEditionModule)
    {
      // Each call creates a fresh child control, so rebuilding never reuses controls from an
      // earlier build.
      TypeEditionUIControl typeEditionUIControl = new TypeEditionUIControl { DataContext = typeEditionModule };

      // Wires the state selector's lookup events only when the module says the selector is used.
      if (_editionModule.EstSelectionEtatUIControlUtilise)
      {
        typeEditionUIControl.xSelectionEtatUIControl.CablerEvenementLookup();
      }

      // Source pour les bindings
      Binding binding;

      // Binding pour la visibilitée de l'état et de son groupe
      binding = new Binding(EditionUIControl.SelectionEtatVisibilityProperty.Name);
      // Using this control as the binding source means later changes to its dependency properties
      // propagate to every child already built.
      binding.Source = this;
      typeEditionUIControl.SetBinding(TypeEditionUIControl.SelectionEtatVisibilityProperty, binding);

      // Binding pour les critères de l'onglet critères
      binding = new Binding(EditionUIControl.CriteresVisibilityProperty.Name);
      binding.Source = this;
      typeEditionUIControl.SetBinding(TypeEditionUIControl.CriteresVisibilityProperty, binding);

      // Binding pour la visibilité du destinataire
      binding = new Binding(EditionUIControl.DestinataireVisibilityProperty.Name);
      binding.Source = this;
      typeEditionUIControl.SetBinding(TypeEditionUIControl.DestinataireVisibilityProperty, binding);
  
      return typeEditionUIControl;
    }
       
    //permet de mettre à jour l'objet en cours dans l'app (IgpEditionsComptables)
    private void xEditionsTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      #region Rules

      // SelectionChanged bubbles from nested selectors too, so only single added or removed items
      // that are ExtendedTabItem with a TypeEditionUIControl content are handled. Other items fall
      // through the as-casts.
      if (e.AddedItems.Count == 1)
      {
        ExtendedTabItem extendedTabItem = e.AddedItems[0] as ExtendedTabItem;

        if (extendedTabItem != null)
        {
          TypeEditionUIControl typeEditionUIControl = extendedTabItem.Content as TypeEditionUIControl;

          if (typeEditionUIControl != null)
          {
            TypeEditionModuleBase typeEditionModule = typeEditionUIControl.DataContext as TypeEditionModuleBase;

            if (typeEditionModule != null)
            {
              // Mettre à jour la référence à la factory courante dans EditionModule
              typeEditionModule.ModuleOwner.TypeEditionCourant = typeEditionModule;              
            }

            // The double-click handler goes only on the tab being shown and is removed from the
            // tab being left.
            typeEditionUIControl.xSelectionEtatUIControl.ListeEtatDoubleClick += new RoutedEventHandler(xSelectionEtatUIControl_ListeEtatDoubleClick);
          }
        }
      }

      if (e.RemovedItems.Count == 1)
      {
        ExtendedTabItem extendedTabItem = e.RemovedItems[0] as ExtendedTabItem;

        if (extendedTabItem != null)
        {
          TypeEditionUIControl typeEditionUIControl = extendedTabItem.Content as TypeEditionUIControl;

          if (typeEditionUIControl != null)
          {
            // Removal matches the handler added above because the delegate has the same target and
            // method.
            typeEditionUIControl.xSelectionEtatUIControl.ListeEtatDoubleClick -= new RoutedEventHandler(xSelectionEtatUIControl_ListeEtatDoubleClick);
          }
        }
      } 
      #endregion    
    }

    private void xSelectionEtatUIControl_ListeEtatDoubleClick(object sender, RoutedEventArgs e)
    {
      // Reads the module from DataContext at click time and runs the preview only when the command
      // allows it.
      EditionModule module = DataContext as EditionModule;

      if (module != null && module.AfficherApercuCommand.CanExecute(null))
      {
        module.AfficherApercuCommand.Execute(null);
      }

    }

    private void EditionUIControl_Loaded(object sender, RoutedEventArgs e)
    {
      // Runs on every Loaded, before the first-pass check, and attaches nothing if the Qualité
      // action is not found. The same QualiteUIControl instance is attached each time.
      ToolBarUIControlAction qualiteEditionsToolBarUIControlAction = ObtenirQualiteEditionsToolBarUIControlAction();
      // This runs on every Loaded before the first-pass check. If no matching action is found on a
      // parent UIForm, nothing is attached.
      if (qualiteEditionsToolBarUIControlAction != null)
        qualiteEditionsToolBarUIControlAction.Control = InstanceQualiteUIControl;

      if (EstPremierPassageLoaded)
      {
        // The flag is cleared before the DataContext check, so a first Loaded with a null
        // DataContext builds nothing, and later Loaded events do not retry; Reload is the other
        // way to build.
        EstPremierPassageLoaded = false;

        EditionUIControl editionUIControl = sender as EditionUIControl;

        if (editionUIControl != null && editionUIControl.DataContext != null)
        {
          _editionModule = editionUIControl.DataContext as EditionModule;

          if (_editionModule == null)
          {
            // A non-null DataContext of any other type stops loading with an exception.
            throw new ArgumentException("Le DataContext doit être du type EditionModule.");
          }

          InitialiserUIControlPourTypesEdition(_editionModule);
        }
      }
    }

    public QualiteUIControl InstanceQualiteUIControl
    {
      // Created once per EditionUIControl and reused on every Loaded.
      get;
    } = new QualiteUIControl();

    /// <summary>
    /// Rebuilds from the current DataContext after clearing existing tabs.
    /// </summary>
    public void Reload()
    {
      _editionModule = DataContext as EditionModule;
      // Only tabs are cleared; in the single-type path the presenter's content is simply replaced.
      // EstPremierPassageLoaded is left unchanged, so Reload does not make the next Loaded
      // rebuild.
      xEditionsTabControl.Items.Clear();

      InitialiserUIControlPourTypesEdition(_editionModule);
    }

    #endregion

    #region Propriétés utilitaires

    /// <summary>
    /// Starts true so that the first Loaded performs the one-time build.
    /// </summary>
    private bool EstPremierPassageLoaded { get; set; } = true;

    #endregion
  }
}
