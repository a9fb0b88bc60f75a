namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale.Common.Tools;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Themes;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Classe de base pour les formulaires de consultation.
    /// </summary>
    public class ConsultationMajeureFormBase : ContexteFormBase
    {
        /// <summary>
        /// DependencyProperty de la propriété FiltrePrincipalHeaderRepli
        /// </summary>
        public static readonly DependencyProperty FiltrePrincipalHeaderRepliProperty =
            DependencyProperty.Register(
                "FiltrePrincipalHeaderRepli",
                typeof(string),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(ApplicationResources.Instance.GetString("Common.Forms.Filtres")));

        /// <summary>
        /// Libellé de l'entête du filtre principal lorsqu'il est replié.
        /// </summary>
        public string FiltrePrincipalHeaderRepli
        {
            get { return (string)GetValue(FiltrePrincipalHeaderRepliProperty); }
            set { SetValue(FiltrePrincipalHeaderRepliProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété Navigation
        /// </summary>
        public static readonly DependencyProperty NavigationProperty =
            DependencyProperty.Register(
                "Navigation",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, Navigation_Changed));

        private static void Navigation_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Every pane property (Navigation, FiltrePrincipal, Actions, FiltreSecondaire,
            // Donnees, InformationCommentaire, InformationDivers) shares this callback so that
            // replaced content gets its DataContext binding repaired; a null new value is ignored.
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        /// <summary>
        /// Le contenu de la zone de Navigation.
        /// </summary>
        public FrameworkElement Navigation
        {
            get { return (FrameworkElement)GetValue(NavigationProperty); }
            set { SetValue(NavigationProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltrePrincipal
        /// </summary>
        public static readonly DependencyProperty FiltrePrincipalProperty =
            DependencyProperty.Register(
                "FiltrePrincipal",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, FiltrePrincipal_Changed));

        private static void FiltrePrincipal_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        private static void UpdateBindingDataContextForRootContent(FrameworkElement rootContent)
        {
            // Initialisation du DataContext du contenu obtenu au travers du Binding explicite.
            if (rootContent != null)
            {
                // A DataContext binding that exists but is not Active (for instance it could not
                // resolve its source when the content was set) is rebuilt; content with no
                // DataContext binding, or with one already Active, is left alone.
                var contentDataContextBindingExpression = BindingOperations.GetBindingExpressionBase(rootContent, DataContextProperty);
                if (contentDataContextBindingExpression != null && contentDataContextBindingExpression.Status != BindingStatus.Active)
                {
                    // Before Loaded the content is not yet in the tree, so re-binding now would
                    // fail the same way; the retry is deferred to its Loaded event.
                    if (!rootContent.IsLoaded)
                    {
                        rootContent.Loaded += rootContent_Loaded;
                    }
                    else
                    {
                        // The local value must be cleared before the binding is set again, so that
                        // the same ParentBindingBase is re-evaluated against the now loaded visual
                        // tree instead of keeping the failed expression.
                        rootContent.ClearValue(DataContextProperty);
                        BindingOperations.SetBinding(rootContent, DataContextProperty, contentDataContextBindingExpression.ParentBindingBase);
                    }
                }
            }
        }

        private static void rootContent_Loaded(object sender, RoutedEventArgs e)
        {
            var rootContent = (FrameworkElement)sender;
            // The handler is removed first so that each deferred retry runs once; the recursive
            // call may subscribe again only if the content somehow becomes unloaded.
            rootContent.Loaded -= rootContent_Loaded;
            UpdateBindingDataContextForRootContent(rootContent);
        }

        /// <summary>
        /// Le contenu de la zone de critères de consultation principaux.
        /// </summary>
        public FrameworkElement FiltrePrincipal
        {
            get { return (FrameworkElement)GetValue(FiltrePrincipalProperty); }
            set { SetValue(FiltrePrincipalProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltrePrincipalIsExpanded
        /// </summary>
        /// <remarks>
        /// Cette propriété et sa callback sont nécessaires à la mise
        /// en place du Focus du clavier suite à un refermeture du
        /// volet de filtre.
        /// </remarks>
        public static readonly DependencyProperty FiltrePrincipalIsExpandedProperty =
            DependencyProperty.Register(
                "FiltrePrincipalIsExpanded",
                typeof(bool),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(OnIsExpandedPropertyChanged));

        /// <summary>
        /// Indique si le volet du filtre principal est déplié.
        /// </summary>
        public bool FiltrePrincipalIsExpanded
        {
            get { return (bool)GetValue(FiltrePrincipalIsExpandedProperty); }
            set { SetValue(FiltrePrincipalIsExpandedProperty, value); }
        }

        /// <summary>
        /// Only the closing of the main filter pane acts here: keyboard focus is moved onto the
        /// expander holding FiltrePrincipal, so focus does not stay in content that is no longer
        /// shown.
        /// </summary>
        private static void OnIsExpandedPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if (source is ConsultationMajeureFormBase &&
                !(bool)e.NewValue)
            {
                // FiltrePrincipal must be set when the pane is collapsed, otherwise reading its
                // Parent throws; a parent that is not an ExtendedExpander yields null for
                // SetFocus.
                UIFocusManager.SetFocus((source as ConsultationMajeureFormBase).FiltrePrincipal.Parent as ExtendedExpander);
            }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltrePrincipalHeader
        /// </summary>
        public static readonly DependencyProperty FiltrePrincipalHeaderProperty =
            DependencyProperty.Register(
                "FiltrePrincipalHeader",
                typeof(object),
                typeof(ConsultationMajeureFormBase));

        /// <summary>
        /// Le contenu de l'entête de l'expander lors du fitre est replié
        /// </summary>
        public object FiltrePrincipalHeader
        {
            get { return GetValue(FiltrePrincipalHeaderProperty); }
            set { SetValue(FiltrePrincipalHeaderProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltrePrincipalHeaderTemplate
        /// </summary>
        public static readonly DependencyProperty FiltrePrincipalHeaderTemplateProperty =
            DependencyProperty.Register(
                "FiltrePrincipalHeaderTemplate",
                typeof(DataTemplate),
                typeof(ConsultationMajeureFormBase));

        /// <summary>
        /// Le DataTemplate de l'entête de l'expander lors du fitre est replié
        /// </summary>
        public DataTemplate FiltrePrincipalHeaderTemplate
        {
            get { return (DataTemplate)GetValue(FiltrePrincipalHeaderTemplateProperty); }
            set { SetValue(FiltrePrincipalHeaderTemplateProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété Actions
        /// </summary>
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.Register(
                "Actions",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, Actions_Changed));

        private static void Actions_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        /// <summary>
        /// Le contenu de la zone des actions sur les filtres.
        /// </summary>
        public FrameworkElement Actions
        {
            get { return (FrameworkElement)GetValue(ActionsProperty); }
            set { SetValue(ActionsProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltreSecondaire
        /// </summary>
        public static readonly DependencyProperty FiltreSecondaireProperty =
            DependencyProperty.Register(
                "FiltreSecondaire",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, FiltreSecondaire_Changed));

        private static void FiltreSecondaire_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        /// <summary>
        /// Le contenu de la zone de critères de consultation secondaires.
        /// </summary>
        public FrameworkElement FiltreSecondaire
        {
            get { return (FrameworkElement)GetValue(FiltreSecondaireProperty); }
            set { SetValue(FiltreSecondaireProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété Donnees
        /// </summary>
        public static readonly DependencyProperty DonneesProperty =
            DependencyProperty.Register(
                "Donnees",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, Donnees_Changed));

        private static void Donnees_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        /// <summary>
        /// Le contenu des données retournées en consultation.
        /// </summary>
        public FrameworkElement Donnees
        {
            get { return (FrameworkElement)GetValue(DonneesProperty); }
            set { SetValue(DonneesProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InformationCommentaire
        /// </summary>
        public static readonly DependencyProperty InformationCommentaireProperty =
            DependencyProperty.Register(
                "InformationCommentaire",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, InformationCommentaire_Changed));

        private static void InformationCommentaire_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        /// <summary>
        /// Edition d'un commentaire sur les données retournées.
        /// </summary>
        public FrameworkElement InformationCommentaire
        {
            get { return (FrameworkElement)GetValue(InformationCommentaireProperty); }
            set { SetValue(InformationCommentaireProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InformationDivers
        /// </summary>
        public static readonly DependencyProperty InformationDiversProperty =
            DependencyProperty.Register(
                "InformationDivers",
                typeof(FrameworkElement),
                typeof(ConsultationMajeureFormBase),
                new UIPropertyMetadata(null, InformationDivers_Changed));

        private static void InformationDivers_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        /// <summary>
        /// Edition d'informations diverses sur les données retournées.
        /// </summary>
        public FrameworkElement InformationDivers
        {
            get { return (FrameworkElement)GetValue(InformationDiversProperty); }
            set { SetValue(InformationDiversProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété HauteurReglage
        /// </summary>
        public static readonly DependencyProperty HauteurReglageProperty =
            DependencyProperty.Register(
                "HauteurReglage",
                typeof(GridLength),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(new GridLength(0, GridUnitType.Auto)));

        /// <summary>
        /// Hauteur du blocSplitter entre les données d'origines en haut et les infos en bas. 'Extended' : pour récupération en xaml de cette dp.
        /// </summary>
        public GridLength HauteurReglage
        {
            get { return (GridLength)GetValue(HauteurReglageProperty); }
            set { SetValue(HauteurReglageProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété DonneesInformationSplitterVisibility
        /// </summary>
        public static readonly DependencyProperty DonneesInformationSplitterVisibilityProperty =
            DependencyProperty.Register(
                "DonneesInformationSplitterVisibility",
                typeof(Visibility),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Visibilité du splitter entre les données et les infos. (permet de cacher le splitter dans les pages avec l'accordéon - ZENC)
        /// </summary>
        public Visibility DonneesInformationSplitterVisibility
        {
            get { return (Visibility)GetValue(DonneesInformationSplitterVisibilityProperty); }
            set { SetValue(DonneesInformationSplitterVisibilityProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété _hauteurBlocSplitter
        /// </summary>
        private static readonly DependencyProperty _hauteurBlocSplitterProperty =
            DependencyProperty.Register(
                "_hauteurBlocSplitter",
                typeof(GridLength),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(new GridLength(0, GridUnitType.Auto)));

        /// <summary>
        /// Hauteur du blocSplitter entre les données d'origines en haut et les infos en bas
        /// </summary>
        private GridLength _hauteurBlocSplitter
        {
            get { return (GridLength)GetValue(_hauteurBlocSplitterProperty); }
            set { SetValue(_hauteurBlocSplitterProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété _hauteurMaxBlocSplitter
        /// </summary>
        private static readonly DependencyProperty _hauteurMaxBlocSplitterProperty =
            DependencyProperty.Register(
                "_hauteurMaxBlocSplitter",
                typeof(double),
                typeof(ConsultationMajeureFormBase));

        /// <summary>
        /// Hauteur maximale du blocSplitter entre les données d'origines en haut et les infos en bas
        /// </summary>
        private double _hauteurMaxBlocSplitter
        {
            get { return (double)GetValue(_hauteurMaxBlocSplitterProperty); }
            set { SetValue(_hauteurMaxBlocSplitterProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InformationCanContentScroll
        /// </summary>
        public static readonly DependencyProperty InformationCanContentScrollProperty =
            DependencyProperty.Register(
                "InformationCanContentScroll",
                typeof(bool),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(false));

        /// <summary>
        /// L'information défile-t-elle ?
        /// </summary>
        public bool InformationCanContentScroll
        {
            get { return (bool)GetValue(InformationCanContentScrollProperty); }
            set { SetValue(InformationCanContentScrollProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InfVerticalScrollBarVisibility
        /// </summary>
        public static readonly DependencyProperty InfVerticalScrollBarVisibilityProperty =
            DependencyProperty.Register(
                "InfVerticalScrollBarVisibility",
                typeof(ScrollBarVisibility),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(ScrollBarVisibility.Disabled));

        /// <summary>
        /// La barre de défilement VERTICAL de l'information
        /// </summary>
        public ScrollBarVisibility InfVerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(InfVerticalScrollBarVisibilityProperty); }
            set { SetValue(InfVerticalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InfHorizontalScrollBarVisibility
        /// </summary>
        public static readonly DependencyProperty InfHorizontalScrollBarVisibilityProperty =
            DependencyProperty.Register(
                "InfHorizontalScrollBarVisibility",
                typeof(ScrollBarVisibility),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(ScrollBarVisibility.Disabled));

        /// <summary>
        /// La barre de défilement HORIZONTAL de l'information
        /// </summary>
        public ScrollBarVisibility InfHorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(InfHorizontalScrollBarVisibilityProperty); }
            set { SetValue(InfHorizontalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété VideoManager
        /// </summary>
        public static readonly DependencyProperty VideoManagerProperty =
            DependencyProperty.Register(
                "VideoManager",
                typeof(Video),
                typeof(ConsultationMajeureFormBase));

        /// <summary>
        /// Permet d'accéder à l'objet video du formulaire.
        /// </summary>
        public Video VideoManager
        {
            get { return (Video)GetValue(VideoManagerProperty); }
            set { SetValue(VideoManagerProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété NavigationRightType
        /// </summary>
        public static readonly DependencyProperty NavigationRightTypeProperty =
            DependencyProperty.Register(
                "NavigationRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone de Navigation.
        /// </summary>
        public RightType NavigationRightType
        {
            get { return (RightType)GetValue(NavigationRightTypeProperty); }
            set { SetValue(NavigationRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltrePrincipalRightType
        /// </summary>
        public static readonly DependencyProperty FiltrePrincipalRightTypeProperty =
            DependencyProperty.Register(
                "FiltrePrincipalRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone de critères de consultation principaux.
        /// </summary>
        public RightType FiltrePrincipalRightType
        {
            get { return (RightType)GetValue(FiltrePrincipalRightTypeProperty); }
            set { SetValue(FiltrePrincipalRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété ActionsRightType
        /// </summary>
        public static readonly DependencyProperty ActionsRightTypeProperty =
            DependencyProperty.Register(
                "ActionsRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone des actions sur les filtres.
        /// </summary>
        public RightType ActionsRightType
        {
            get { return (RightType)GetValue(ActionsRightTypeProperty); }
            set { SetValue(ActionsRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété FiltreSecondaireRightType
        /// </summary>
        public static readonly DependencyProperty FiltreSecondaireRightTypeProperty =
            DependencyProperty.Register(
                "FiltreSecondaireRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone de critères de consultation secondaires.
        /// </summary>
        public RightType FiltreSecondaireRightType
        {
            get { return (RightType)GetValue(FiltreSecondaireRightTypeProperty); }
            set { SetValue(FiltreSecondaireRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété DonneesRightType
        /// </summary>
        public static readonly DependencyProperty DonneesRightTypeProperty =
            DependencyProperty.Register(
                "DonneesRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone des données retournées en consultation.
        /// </summary>
        public RightType DonneesRightType
        {
            get { return (RightType)GetValue(DonneesRightTypeProperty); }
            set { SetValue(DonneesRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InformationCommentaireRightType
        /// </summary>
        public static readonly DependencyProperty InformationCommentaireRightTypeProperty =
            DependencyProperty.Register(
                "InformationCommentaireRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone des Commentaires.
        /// </summary>
        public RightType InformationCommentaireRightType
        {
            get { return (RightType)GetValue(InformationCommentaireRightTypeProperty); }
            set { SetValue(InformationCommentaireRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InformationDiversRightType
        /// </summary>
        public static readonly DependencyProperty InformationDiversRightTypeProperty =
            DependencyProperty.Register(
                "InformationDiversRightType",
                typeof(RightType),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(RightType.Update));

        /// <summary>
        /// Obtient ou définit le type de droits sur la zone d'Informations.
        /// </summary>
        public RightType InformationDiversRightType
        {
            get { return (RightType)GetValue(InformationDiversRightTypeProperty); }
            set { SetValue(InformationDiversRightTypeProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété InformationCommentaireVisibility
        /// </summary>
        public static readonly DependencyProperty InformationCommentaireVisibilityProperty =
            DependencyProperty.Register(
                "InformationCommentaireVisibility",
                typeof(Visibility),
                typeof(ConsultationMajeureFormBase),
                new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Obtient ou définit la visibilité de la Zone Commentaire (bloc 1 côté gauche en bas avec Divers).
        /// </summary>
        public Visibility InformationCommentaireVisibility
        {
            get { return (Visibility)GetValue(InformationCommentaireVisibilityProperty); }
            set { SetValue(InformationCommentaireVisibilityProperty, value); }
        }

        /// <summary>
        /// Trouve l'enfant d'un élément à l'aide du nom de l'élément.
        /// </summary>
        /// <typeparam name="T">Le type d'objet à trouver.</typeparam>
        /// <param name="parent">L'objet parent dans lequel appliquer la recherche.</param>
        /// <param name="name">Le nom de l'objet à trouver.</param>
        /// <returns>L'objet trouvé par le nom.</returns>
        private T TrouverEnfantVisuelParNom<T>(DependencyObject parent, string name) where T : DependencyObject
        {
            // Depth-first search of the visual tree: the first child in order whose Name matches
            // is returned, even when it is not of type T (the cast then gives null), and later
            // matches are never reached.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                // Peut-être le nom n'est pas donné en arguement du Generic style, mais identique à Name="...".
                if (string.Equals(child.GetValue(NameProperty) as string, name))

                {
                    return child as T;
                }

                T result = this.TrouverEnfantVisuelParNom<T>(child, name);

                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        public event EventHandler<EventArgs> EntreeSurFiltrePrincipal;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationMajeureFormBase"/>.
        /// </summary>
        public ConsultationMajeureFormBase()
        {
            // The control template comes from a theme style looked up by key; the named expanders
            // searched for in Loaded exist only if that style provides them.
            this.Style = ThemeHelper.FindResource("xStyleConsultationMajeureFormBase") as Style;
            // Scrolling starts off and is then driven solely by the size thresholds in the
            // SizeChanged handler.
            this.IsScrollable = false;

            // Two Loaded handlers are attached: the first unsubscribes itself and runs one-time
            // setup, while General_Loaded stays attached and refreshes MaxWidth on every load.
            this.Loaded += new RoutedEventHandler(this.ConsultationMajeureFormBase_Loaded);
            this.Loaded += new RoutedEventHandler(this.General_Loaded);

            // Changer la televisibilité de la scrollbar.
            this.SizeChanged += new SizeChangedEventHandler(this.ConsultationMajeureFormBase_SizeChanged);

            // The form is made focusable so it can receive keyboard focus itself.
            this.Focusable = true;
        }

        private void ConsultationMajeureFormBase_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // le pb n'est pas de modifier HauteurMaxBlocSplitter mais plutot de mettre à jour sa valeur lors du SizeChange au lieu du loaded
            // du formulaire cf TPU207-80130 bloc de droite qui apparait en dehors du formulaire (en dehors des scrollbar)
            if (this.Donnees != null)
            {
                var informationHeight = 0.0d;

                if (this.InformationCommentaire != null)
                {
                    informationHeight = this.InformationCommentaire.ActualHeight;
                }

                if (this.InformationDivers != null
                    && this.InformationDivers.ActualHeight > informationHeight)
                {
                    informationHeight = this.InformationDivers.ActualHeight;
                }

                // Data height plus the taller of the two information panes, with 5% headroom; for
                // example Donnees 400 and InformationDivers 200 give 1.05 × 600 = 630.
                _hauteurMaxBlocSplitter =
                    1.05 * (this.Donnees.ActualHeight + informationHeight);
            }

            double minWidth, minHeight;
            // Default thresholds apply when MinWidth or MinHeight is not a finite positive value; otherwise
            // the threshold is one more than the declared minimum.
            minWidth = 761;
            minHeight = 401;
            if (!double.IsNaN(this.MinHeight) && !double.IsInfinity(this.MinHeight) && this.MinHeight > 0)
            {
                minHeight = this.MinHeight + 1;
            }

            if (!double.IsNaN(this.MinWidth) && !double.IsInfinity(this.MinWidth) && this.MinWidth > 0)
            {
                minWidth = this.MinWidth + 1;
            }

            // Scrolling is turned on as soon as either dimension is below its threshold; for
            // example with MinHeight 500, a height of 500 gives 500 < 501 and the form scrolls.
            this.IsScrollable = (e.NewSize.Height < minHeight || e.NewSize.Width < minWidth);
        }

        private void ConsultationMajeureFormBase_Loaded(object sender, RoutedEventArgs e)
        {
            // This setup runs only for the first Loaded, so the window and Closed handlers are not
            // subscribed twice when the form is reloaded.
            this.Loaded -= ConsultationMajeureFormBase_Loaded;

            // On Windows SizeChanged
            var window = Window.GetWindow(this);
            // The form must be hosted in a Window when it loads, as GetWindow returning null would
            // throw here.
            window.SizeChanged += new SizeChangedEventHandler(Window_SizeChanged);
            // The Closed handler undoes the window subscription, so the window does not keep
            // calling into a closed form.
            this.Closed += new EventHandler(ConsultationMajeureFormBase_Closed);

            // The splitter height starts from HauteurReglage, copied once at first load; later
            // changes to HauteurReglage are not propagated here.
            _hauteurBlocSplitter = HauteurReglage;

            // Panes assigned before loading had their repair deferred or skipped; each is checked
            // again now that the form is in the tree.
            UpdateBindingDataContextForRootContent(this.Navigation);
            UpdateBindingDataContextForRootContent(this.FiltrePrincipal);
            UpdateBindingDataContextForRootContent(this.Actions);
            UpdateBindingDataContextForRootContent(this.FiltreSecondaire);
            UpdateBindingDataContextForRootContent(this.Donnees);
            UpdateBindingDataContextForRootContent(this.InformationCommentaire);
            UpdateBindingDataContextForRootContent(this.InformationDivers);

            if (FiltrePrincipal != null)
            {
                FiltrePrincipal.Focusable = true;
            }

            if (FiltrePrincipalHeaderTemplate != null)
            {
                // The template's collapsed expander must exist whenever a header template is
                // supplied, otherwise the assignment throws.
                var expanderExtendedRepli = this.TrouverEnfantVisuelParNom<ExtendedExpander>(this, "xStyleExpanderReplie");
                expanderExtendedRepli.HeaderTemplate = FiltrePrincipalHeaderTemplate;
            }

            // The expanded expander is always looked up and must exist in the template; Enter
            // within it is routed to the key handler.
            var expanderExtendedDeplie = this.TrouverEnfantVisuelParNom<ExtendedExpander>(this, "xStyleExpanderDeplie");
            expanderExtendedDeplie.KeyDown += new KeyEventHandler(ConsultationMajeureFormBase_KeyDown);
        }

        /// <summary>
        /// Ajuste la largeur Maximale du bloc Donnée Actuelles en fonction de la taille de la MDI
        /// </summary>
        /// <param name="sender">Objet transmetteur de la requête</param>
        /// <param name="e">Paramètres de configurations</param>
        private void General_Loaded(object sender, RoutedEventArgs e)
        {
            RafraichirMaxWidth();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Redéfinir la MaxWidth.
            RafraichirMaxWidth();
        }

        private void ConsultationMajeureFormBase_Closed(object sender, EventArgs e)
        {
            // Fermeture de la consultation.
            var window = Window.GetWindow(this);
            // The form must still be attached to its window when Closed is raised, since GetWindow
            // is called again to unsubscribe.
            window.SizeChanged -= Window_SizeChanged;
        }

        /// <summary>
        /// MaxWidth is capped to the actual width of the topmost visual ancestor, so the form never
        /// grows wider than its host.
        /// </summary>
        private void RafraichirMaxWidth()
        {
            // Récupère le parent du composant.
            DependencyObject parent = FindParent(this);
            bool flagParent = parent != null;

            // Walks up the visual tree until an element has no visual parent; that last element is
            // the root whose width is used.
            while (flagParent)
            {
                DependencyObject parent2;
                if ((parent2 = FindParent(parent)) == null)
                {
                    flagParent = false;
                }
                else
                {
                    parent = parent2;
                }
            }

            // When the form has no visual parent, or the root is not a FrameworkElement, MaxWidth
            // is left unchanged.
            if (parent != null && parent is FrameworkElement)
            {
                this.MaxWidth = (parent as FrameworkElement).ActualWidth;
            }
        }

        // fonction de récupération des dependencyObject
        private static DependencyObject FindParent(DependencyObject child)
        {
            // Only the visual parent is followed; a logical-only parent ends the walk.
            DependencyObject parent = VisualTreeHelper.GetParent(child);

            if (parent == null)
            {
                return null;
            }

            DependencyObject parentT = parent;
            if (parentT != null)
            {
                return parentT;
            }

            return FindParent(parent);
        }

        private void ConsultationMajeureFormBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter raises the event only when someone subscribes to it.
            if (e.Key == Key.Return && this.EntreeSurFiltrePrincipal != null)
            {
                // The focused field's binding is pushed to its source first, so subscribers see
                // the value just typed; if that update does not succeed the event is not raised.
                if (Lanlavik.Windows.Data.BindingHelper.UpdateSourceFromFocusedElement())
                {
                    this.EntreeSurFiltrePrincipal(this, new EventArgs());
                }
            }
        }
    }
}
