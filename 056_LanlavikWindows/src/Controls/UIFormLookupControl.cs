namespace Lanlavik.Windows.Controls
{
    using Lanlavik.ComponentModel;
using Lanlavik.Windows.Scaling;
    using Lanlavik.Rights;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Windows.Automation.Peers;

    public partial class UIFormLookupControl : UILookupControl, IPotentialWidthContent
    {
        /// <summary>
        /// Width a pane keeps when collapsed. LeftPotentialWidth and the window resize subtract it
        /// from the pane content width, so a 200-wide filter content gives 175 of adjustable width.
        /// </summary>
        private const double _retractedFilterSize = 25; // Largeur volet filtre replié
        private const double _retractedDetailSize = 25; // Largeur volet détail replié

        /// <summary>
        /// Utilisée en mode OpenDialog pour savoir si la liste doit s'afficher de la liste grande
        /// taille avec les volets filtre et détail ou de la liste petite taille, utilisable dans
        /// les écrans mis en formules.
        /// Par défaut OpenDialog est grande mais il faut la rendre petite en mode DisplayInForm.
        /// </summary>
        public bool IsWideList
        {
            // Defaults to true. The Loaded handler forces it to false when the parent container's
            // lookup is in InForm mode.
            get { return (bool)GetValue(IsWideListProperty); }
            set { SetValue(IsWideListProperty, value); }
        }

        /// <summary>
        /// Visibilité des boutons de la partie droite d'un Lookup.
        /// Masquer les boutons permet d'afficher la liste petite taille en mode OpenDialog uniquement.
        /// Ne pas afficher les boutons en mode DisplayInForm.
        /// </summary>
        public Visibility ButtonsVisibility
        {
            get { return (Visibility)GetValue(ButtonsVisibilityProperty); }
            set { SetValue(ButtonsVisibilityProperty, value); }
        }
        public UIElement CommentPart
        {
            get { return (UIElement)GetValue(CommentPartProperty); }
            set { SetValue(CommentPartProperty, value); }
        }
        private static void CommentPart_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl.UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }
        public UIElement SearchPart
        {
            get { return (UIElement)GetValue(SearchPartProperty); }
            set { SetValue(SearchPartProperty, value); }
        }
        private static void SearchPart_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl.UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }
        public Visibility SearchVisibility
        {
            get { return (Visibility)GetValue(SearchVisibilityProperty); }
            set { SetValue(SearchVisibilityProperty, value); }
        }
        public RightType SearchRightType
        {
            get { return (RightType)GetValue(SearchRightTypeProperty); }
            set { SetValue(SearchRightTypeProperty, value); }
        }

        /// <summary>
        /// When true and IsWideList is false, toggling a pane leaves the parent window size
        /// untouched.
        /// </summary>
        internal bool FormatStateChangingFilterOrDetail
        {
            get { return (bool)GetValue(FormatStateChangingFilterOrDetailProperty); }
            set { SetValue(FormatStateChangingFilterOrDetailProperty, value); }
        }

        //true si on passe la largeur de la liste à largeur en tant que grande liste lorsque l'on coche/décoche les volets

        public UIElement FilterPart
        {
            get { return (UIElement)GetValue(FilterPartProperty); }
            set { SetValue(FilterPartProperty, value); }
        }
        private static void FilterPart_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl.UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        public ICommand ApplyFiltersCommand { get; set; }
        
        public ICommand ClearFiltersCommand { get; set; }

        public UIElement FilterBisPart
        {
            get { return (UIElement)GetValue(FilterBisPartProperty); }
            set { SetValue(FilterBisPartProperty, value); }
        }
        private static void FilterBisPart_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl.UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        public RightType FilterRightType
        {
            get { return (RightType)GetValue(FilterRightTypeProperty); }
            set { SetValue(FilterRightTypeProperty, value); }
        }

        public Visibility FilterVisibility
        {
            get { return (Visibility)GetValue(FilterVisibilityProperty); }
            set { SetValue(FilterVisibilityProperty, value); }
        }

        /// <summary>
        /// Coercion order matters: InForm mode always wins and collapses the filter, even when the
        /// row threshold is hit. Otherwise a threshold hit forces the filter visible whatever value
        /// was set.
        /// </summary>
        private static object FilterVisibilityCoerceValue(DependencyObject component, object value)
        {
            UIFormLookupControl control = component as UIFormLookupControl;
            if (control != null)
            {
                // Parent is read at coercion time. Before the control is attached, this returns
                // the raw value, which is why Loaded re-coerces.
                UILookupContainer container = control.Parent as UILookupContainer;
                if (container != null && container.Lookup != null && container.Lookup.DisplayMode == LookupDisplayMode.InForm)
                {
                    return Visibility.Collapsed;
                }
                else if (control.IsThresholdHit)
                {
                    return Visibility.Visible;
                }
            }
            return value;
        }

        /// <summary>
        /// Récupère la largeur que peut avoir le panel filtre
        /// </summary>
        public double FilterAvailableWidth
        {
            get { return (double)GetValue(FilterAvailableWidthProperty); }
            set { SetValue(FilterAvailableWidthProperty, value); }
        }

        /// <summary>
        /// Si vaut true, le lookup possède son scrollbar pour le filtre, sinon la liste le possède.
        /// </summary>
        public bool IsFilterScrollable
        {
            get { return (bool)GetValue(IsFilterScrollableProperty); }
            set { SetValue(IsFilterScrollableProperty, value); }
        }

        public bool IsFilterExpanded
        {
            get { return (bool)GetValue(IsFilterExpandedProperty); }
            set { SetValue(IsFilterExpandedProperty, value); }
        }
        private static void FilterIsExpandedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var lookupControl = sender as UIFormLookupControl;
            // The cast assumes the property only lives on this type. A null sender here would
            // throw.
            lookupControl.OnLookupPaneIsExpandedChanged(true, (bool)e.NewValue);
        }

        /// <summary>
        /// Filtres seulement affichés au Contains si le nb de lignes max. est dépassé
        /// </summary>
        public bool OnlyShowFilterOverThreshold
        {
            get { return (bool)GetValue(OnlyShowFilterOverThresholdProperty); }
            set { SetValue(OnlyShowFilterOverThresholdProperty, value); }
        }

        /// <summary>
        /// Cette propriété n'est plus utilisée dans le Cadre Outils
        /// </summary>
        [Obsolete("Cette propriété n'est plus utilisée dans le Cadre Outils")]
        public double? PredictableFilterWidthWhenIsWideListFalse
        {
            get { return (double?)GetValue(PredictableFilterWidthWhenIsWideListFalseProperty); }
            set { SetValue(PredictableFilterWidthWhenIsWideListFalseProperty, value); }
        }

        public UIElement DetailsPart
        {
            get { return (UIElement)GetValue(DetailsPartProperty); }
            set { SetValue(DetailsPartProperty, value); }
        }
        private static void DetailsPart_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl.UpdateBindingDataContextForRootContent(e.NewValue as FrameworkElement);
        }

        public RightType DetailsRightType
        {
            get { return (RightType)GetValue(DetailsRightTypeProperty); }
            set { SetValue(DetailsRightTypeProperty, value); }
        }

        public Visibility DetailsVisibility
        {
            get { return (Visibility)GetValue(DetailsVisibilityProperty); }
            set { SetValue(DetailsVisibilityProperty, value); }
        }

        /// <summary>
        /// Unlike the filter, details visibility ignores the threshold; only InForm mode collapses
        /// it.
        /// </summary>
        private static object DetailsVisibilityCoerceValue(DependencyObject component, object value)
        {
            UIFormLookupControl control = component as UIFormLookupControl;
            if (control != null)
            {
                UILookupContainer container = control.Parent as UILookupContainer;
                if (container != null && container.Lookup != null && container.Lookup.DisplayMode == LookupDisplayMode.InForm)
                {
                    return Visibility.Collapsed;
                }
            }
            return value;
        }

        /// <summary>
        /// Récupère la largeur que peut avoir le panel slave
        /// </summary>
        public double DetailsAvailableWidth
        {
            get { return (double)GetValue(DetailsAvailableWidthProperty); }
            set { SetValue(DetailsAvailableWidthProperty, value); }
        }

        /// <summary>
        /// Si vaut true, le lookup possède son scrollbar pour le filtre slave, sinon la liste le possède.
        /// </summary>
        public bool IsSlaveScrollable
        {
            get { return (bool)GetValue(IsSlaveScrollableProperty); }
            set { SetValue(IsSlaveScrollableProperty, value); }
        }

        public bool IsSlaveExpanded
        {
            get { return (bool)GetValue(IsSlaveExpandedProperty); }
            set { SetValue(IsSlaveExpandedProperty, value); }
        }
        private static void SlaveIsExpandedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var lookupControl = sender as UIFormLookupControl;
            lookupControl.OnLookupPaneIsExpandedChanged(false, (bool)e.NewValue);
        }

        /// <summary>
        /// Cette propriété n'est plus utilisée dans le Cadre Outils
        /// </summary>
        [Obsolete("Cette propriété n'est plus utilisée dans le Cadre Outils")]
        public double? PredictableDetailsWidthWhenIsWideListFalse
        {
            get { return (double?)GetValue(PredictableDetailsWidthWhenIsWideListFalseProperty); }
            set { SetValue(PredictableDetailsWidthWhenIsWideListFalseProperty, value); }
        }

        private DisplayDataControl Ddtc
        {
            get;
            set;
        }

        private double FilterContentWidth
        {
            // Returns NaN when the template part or its content is missing, and NaN then
            // propagates through LeftPotentialWidth.
            get { return GetContentWidth(Ddtc != null ? Ddtc.Filter as ContentControl : null); }
        }

        private double SlaveContentWidth
        {
            get { return GetContentWidth(Ddtc != null ? Ddtc.Slave as ContentControl : null); }
        }

        private bool _isThresholdHit = false;
        /// <summary>
        /// Indique si le chargement de la liste sélectionne plus d'éléments que le seuil max.
        /// </summary>
        internal bool IsThresholdHit
        {
            // The setter reacts only to a change. Setting true twice does not re-expand a filter
            // the user managed to collapse in between.
            get { return _isThresholdHit; }
            set
            {
                if (_isThresholdHit != value)
                {
                    _isThresholdHit = value;
                    // Nothing is done when it returns to false. The filter stays expanded and
                    // visible until changed elsewhere.
                    if (Ddtc != null && _isThresholdHit)
                    {
                        // Modification de la propriété en interne fait qu'on veut visualiser les nouveaux filtres.
                        // On déplie toujours le filtre s'il y a dépassement dans le temps.
                        // On passe par la propriété IsFilterExpanded pour que le reste des paramètres soit pris en compte dans le reste du code comme si l'on resserrait la liste sur les filtres.
                        Ddtc.IsFilterExpanded = true;
                        // De plus, si l'option de n'afficher que le volet filtre est active seulement si le seuil est dépassé en temps normal,
                        // on met à jour la visibilité en fonction maintenant du process suite à un dépassement de seuil.
                        if (OnlyShowFilterOverThreshold)
                        {
                            Ddtc.FilterVisibility = _isThresholdHit ? Visibility.Visible : Visibility.Collapsed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Récupère la largeur ajustable filtre à droite.
        /// Non applicable si la largeur de la liste n'est pas forcée
        /// ou si le volet principal est déplié, la largeur ajustable gauche (min) est calculé sur le volet Filtre.
        /// </summary>
        public double LeftPotentialWidth
        {
            // NaN means "no adjustable width". Width is only reported for a narrow list whose
            // filter exists and is collapsed.
            get
            {
                if (IsWideList == false
                    && FilterPart != null
                    && IsFilterExpanded == false)
                {
                    return this.FilterContentWidth - _retractedFilterSize;
                }
                else
                {
                    return double.NaN;
                }
            }
        }

        /// <summary>
        /// Récupère la largeur ajustable filtre à gauche.
        /// Non applicable si la largeur de la liste n'est pas forcée
        /// ou volet détails
        /// ou si le volet détails déplié, la largeur ajustable gauche (min) est calculé sur le volet Détail.
        /// </summary>
        public double RightPotentialWidth
        {
            // Mirror of LeftPotentialWidth for the details pane, using the retracted details size.
            get
            {
                if (IsWideList == false
                    && DetailsPart != null
                    && IsSlaveExpanded == false)
                {
                    return this.SlaveContentWidth - _retractedDetailSize;
                }
                else
                {
                    return double.NaN;
                }
            }
        }

        public UIFormLookupControl()
        {
            // Loaded unsubscribes itself at its end, so its setup runs once even if the control is
            // reloaded. SizeChanged stays attached for the control's lifetime.
            this.Loaded += UIFormLookupControl_Loaded;
            this.SizeChanged += UIFormLookupControl_SizeChanged;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Ddtc stays null until the template is applied. Every use of it is null-checked for
            // that reason.
            Ddtc = this.Template.FindName("PART_MainDisplayDataControl", this) as DisplayDataControl;
        }

        //Ajoute la largeur de la scrollbar à la largeur de liste calculé. Problèmes d'affichage dans le cas contraire.        
        private void UIFormLookupControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The cast chain on PART_Liste throws if that part is missing or its content is not a
            // FrameworkElement. Only PART_GridMaster is checked.
            Grid grid = this.Template.FindName("PART_GridMaster", this) as Grid;
            if (grid != null)
            {
                grid.MinWidth = ((FrameworkElement)(this.Template.FindName("PART_Liste", this) as ContentPresenter).Content).MinWidth;
            }

            UILookupContainer container = this.Parent as UILookupContainer;
            // InForm must be detected before the IsWideList test below, so a lookup shown in a
            // form never pins its width.
            if (container != null && container.Lookup != null && container.Lookup.DisplayMode == LookupDisplayMode.InForm)
            {
                ButtonsVisibility = Visibility.Collapsed;
                IsWideList = false;

                // Re-coercion is needed because Parent was likely unset when these values were
                // first coerced.
                this.CoerceValue(FilterVisibilityProperty);
                this.CoerceValue(DetailsVisibilityProperty);
            }
            if (IsWideList && !DesignModeHelper.IsInDesignMode)
            {
                // Pinning the width one unit above the measured width fixes the list's width. The
                // next window resize resets it to NaN through window_SizeChanged.
                this.Width = this.ActualWidth + 1;

                Window window = Window.GetWindow(this);
                if (window != null)
                {
                    window.SizeChanged += window_SizeChanged;
                }
            }

            if (Ddtc != null)
            {
                Ddtc.PreviewFilterCollapse += displayDataControl_PreviewFilterCollapse;
                // Sets the initial filter visibility. Later threshold changes are handled in the
                // IsThresholdHit setter.
                if (OnlyShowFilterOverThreshold)
                {
                    if (IsThresholdHit)
                    {
                        FilterVisibility = Visibility.Visible;
                    }
                    else
                    {
                        FilterVisibility = Visibility.Collapsed;
                    }
                }

            }

            (sender as FrameworkElement).Loaded -= UIFormLookupControl_Loaded;
        }
        //dès que la taille de la fenêtre change on remet la valeur à NAN et la fenêtre se resize toute seul.
        private void window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window win = sender as Window;
            // One-shot handler: after the first window resize the width goes back to auto and the
            // subscription is removed.
            this.Width = Double.NaN;
            (win as FrameworkElement).SizeChanged -= window_SizeChanged;
        }

        private void UIFormLookupControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //distribuer la largeur sur les 3 parties (filtre+principal+détail) pour que la fenêtre n'est pas de barre de défilement.
            double filterNewWidth = double.MaxValue;
            double slaveNewWidth = double.MaxValue;
            //isfilterexpanded et isslaveexpanded traduise la position du splitter, et non son état.
            bool isFilterExpanded = FilterVisibility == Visibility.Collapsed ? false : true;
            bool isSlaveExpanded = DetailsVisibility == Visibility.Collapsed ? false : true;

            FrameworkElement filterElement = this.Template.FindName("PART_Filter", this) as FrameworkElement;
            FrameworkElement detailsElement = this.Template.FindName("PART_Details", this) as FrameworkElement;

            if (filterElement == null || detailsElement == null)
            {
                return;
            }            
           
            double filterWidth = filterElement.ActualWidth;
            double detailsWidth = detailsElement.ActualWidth;            

            DisplayDataControl ddtc = this.Template.FindName("PART_MainDisplayDataControl", this) as DisplayDataControl;
          
            if (ddtc == null)
            {
                return;
            }
            Control ddtcFilter = ddtc.Template.FindName("PART_Filter", ddtc) as Control;
            Control ddtcDetails = ddtc.Template.FindName("PART_Slave", ddtc) as Control;

            if (ddtcFilter == null || ddtcDetails == null)
            {
                return;
            }
            double ddtcFilterWidth = ddtcFilter.ActualWidth;
            double ddtcDetailsWidth = ddtcDetails.ActualWidth;

            // Expanded and visible uses the outer part width; expanded but hidden counts 0;
            // collapsed uses the inner retracted pane width.
            double actualWidthFilter = IsFilterExpanded ? isFilterExpanded ? filterWidth : 0 : ddtcFilterWidth;
            double actualWidthDetails = IsSlaveExpanded ? isSlaveExpanded ? detailsWidth : 0 : ddtcDetailsWidth;

            // Allowance for each of the two splitters.
            double splitterFilterAdapterWidth = 4;
            double splitterDetailAdapterWidth = 4;
            
            // Width left for the main list. It is redistributed only when negative; otherwise both
            // available widths reset to MaxValue, meaning unlimited.
            double totalWidth = this.ActualWidth - actualWidthFilter - actualWidthDetails - splitterFilterAdapterWidth - splitterDetailAdapterWidth;
            
            if (totalWidth < 0)
            {
                // With only one pane visible, that pane gets all the width except its splitter.
                // With neither visible, both stay at MaxValue.
                if (isFilterExpanded == false || isSlaveExpanded == false)
                {
                    if (isFilterExpanded)
                    {
                        filterNewWidth = this.ActualWidth - splitterFilterAdapterWidth;
                    }
                    else if (isSlaveExpanded)
                    {
                        slaveNewWidth = this.ActualWidth - splitterDetailAdapterWidth;
                    }
                }
                else
                {
                    var ddtcWidth = this.ActualWidth - splitterFilterAdapterWidth - splitterDetailAdapterWidth;
                    // Half share per pane. For example, an ActualWidth of 808 gives ddtcWidth 800
                    // and a share of 400 each.
                    double actualSize = ddtcWidth / 2;
                  
                    if (IsFilterExpanded)
                    {
                        if (IsSlaveExpanded)
                        {
                            //on separe la largeur en 2 pour obtenir une égalités des deux volets.
                            if (actualWidthFilter < actualSize)
                            {
                                //si filtre < 50% rempllisage de filtre expander en premier car filtre à un impact sur la liste.
                                filterNewWidth = actualWidthFilter;
                                //on prend le reste en largeur pour la giver aux détails
                                slaveNewWidth = ddtcWidth - actualWidthFilter;
                            }
                            else
                            {
                                //on remplit les détail à 50% minimum.
                                if (actualWidthDetails < actualSize)
                                {
                                    slaveNewWidth = actualWidthDetails;
                                    //on donne le reste pour le filtre.
                                    filterNewWidth = ddtcWidth - actualWidthDetails;
                                }
                                else
                                {
                                    //si filtre > 50% et que detail > 50%
                                    //filtre et détail rempllis à 50%
                                    filterNewWidth = actualSize;
                                    slaveNewWidth = actualSize;
                                }
                            }
                        }
                        else
                        {
                            // The filter is expanded and details collapsed, so details keep their
                            // retracted width and the filter takes the rest.
                            slaveNewWidth = actualWidthDetails;
                            filterNewWidth = ddtcWidth - actualWidthDetails;
                        }
                    }
                    else
                    {
                        if (IsSlaveExpanded)
                        {
                            //rien car calcul déjà fait en évaluation, pour l'instant ne rempli que le filtre, le détail step.
                            filterNewWidth = actualWidthFilter;
                            slaveNewWidth = ddtcWidth - actualWidthFilter;
                        }
                    }
                }
            }
            // These are always written, so a previous constraint is cleared once space suffices
            // again.
            FilterAvailableWidth = filterNewWidth;
            DetailsAvailableWidth = slaveNewWidth;
        }

        private void displayDataControl_PreviewFilterCollapse(object sender, RoutedEventArgs e)
        {
            // On ne replie pas le volet des filtres s'il y a dépassement de seuil
            e.Handled = this.IsThresholdHit;
        }

        private void OnLookupPaneIsExpandedChanged(bool isLeftPane, bool isExpanded)
        {
            Window parentWindow = Window.GetWindow(this);
            // Skipped before the window exists or while hidden, so toggles during initialisation
            // do not resize anything.
            if (parentWindow == null || !IsVisible)
                return;

            // Ne pas modifier la taille de la fenêtre du client
            if (IsWideList == false && FormatStateChangingFilterOrDetail == true)
                return;

            #region calcul de la nouvelle largeur ou hauteur de la fenêtre
            if (IsWideList == true)
            {
                // Switching to Manual and freezing the current size keeps the window from growing
                // or shrinking with the panes.
                parentWindow.SizeToContent = SizeToContent.Manual;
                // Width is left NaN only when the window has no measured width yet.
                if (parentWindow.ActualWidth != 0 || !double.IsNaN(parentWindow.Width))
                {
                    parentWindow.Width = parentWindow.ActualWidth;
                }
                parentWindow.Height = parentWindow.ActualHeight;
            }
            else
            {
                double leftPaneWidth = double.NaN;
                leftPaneWidth = GetContentWidth(
                    Ddtc != null
                        ? isLeftPane ? Ddtc.Filter as ContentControl : Ddtc.Slave as ContentControl
                        : null);

                // Deltas are in control units. A scaled modal window needs them multiplied by the
                // global factor.
                var windowScaleFactor = ScalingHelper.GetIsModalScaled(parentWindow) ? ScalingHelper.TotalScaleFactor : 1;
                if (!double.IsNaN(leftPaneWidth))
                {
                    double paneWidth = isLeftPane ? _retractedFilterSize : _retractedDetailSize;
                    // For example, content 225 wide with retracted 25 and scale 1 gives a delta of
                    // 200. Expanding shrinks the window by 200, and for the filter also moves Left
                    // right by 200.
                    double paneWidthDelta = (leftPaneWidth - paneWidth) * windowScaleFactor;
                    double paneToggleSign = isExpanded == true ? -1 : 1;

                    if (isLeftPane == true)
                    {
                        // Only the left pane shifts the window origin, which keeps the list's
                        // screen position stable.
                        parentWindow.Left += paneToggleSign * paneWidthDelta;
                    }

                    // A window sizing to its content adjusts itself, so an explicit width is set
                    // only otherwise.
                    if (CanAdaptToTheWidthOfItsContents(parentWindow) == false)
                    {
                        parentWindow.Width = parentWindow.ActualWidth - paneToggleSign * paneWidthDelta;
                    }
                }
            }
            #endregion

            // Forcer la gestion du contexte de données dans le cas des listes principales riches.
            var paneDataContentControl = isLeftPane ? FilterPart : DetailsPart;
            if (isExpanded == true && paneDataContentControl != null)
            {
                // A pane whose DataContext binding resolved to no item is rebound from the same
                // binding, so it re-evaluates now that the pane is shown.
                var bindingExpression = BindingOperations.GetBindingExpression(paneDataContentControl, FrameworkElement.DataContextProperty);
                if(bindingExpression != null 
                    && bindingExpression.DataItem == null )
                {
                    BindingOperations.SetBinding(paneDataContentControl, FrameworkElement.DataContextProperty, bindingExpression.ParentBinding);
                }
            }

        }
        /// <summary>
        /// NaN when there is no control or its content is not a FrameworkElement. Callers test for
        /// NaN rather than 0.
        /// </summary>
        private static double GetContentWidth(ContentControl contentControl)
        {
            double contentWidth = double.NaN;
            if (contentControl != null)
            {
                FrameworkElement contentElement = contentControl.Content as FrameworkElement;
                if (contentElement != null)
                {
                    contentWidth = contentElement.ActualWidth;
                }
            }
            return contentWidth;
        }

        private static bool CanAdaptToTheWidthOfItsContents(Window window)
        {
            return window.SizeToContent == SizeToContent.WidthAndHeight || window.SizeToContent == SizeToContent.Width;
        }
    }
}
