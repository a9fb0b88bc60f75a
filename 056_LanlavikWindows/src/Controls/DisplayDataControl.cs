#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Data;

using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Themes;
using Lanlavik.Rights;

#endregion Using Directives

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Implements views of the data, allows to separate one exit of data into 3 sections - "filter", "master" and "slave" domains.
    ///     Filter - Controls selection criteria data filtering.
    ///     Master - displays resulting data.
    ///     Slave - Displays data of the additional set relevant to the selected master entry.

    /// </summary>
    [TemplatePart(Name = ElementFilter, Type = typeof(Control))]
    [TemplatePart(Name = ElementMaster, Type = typeof(Control))]
    [TemplatePart(Name = ElementSlave, Type = typeof(Control))]
    [TemplatePart(Name = ElementFilterGridSplitter, Type = typeof(GridSplitter))]
    [TemplatePart(Name = ElementSlaveGridSplitter, Type = typeof(GridSplitter))]
    [System.Windows.Markup.ContentProperty("Master")]
    public class DisplayDataControl : System.Windows.Controls.Control
    {
        //*************************************************************************/
        //                       Constantes
        //*************************************************************************/
        #region Constante

        #region Constantes des parties modifiable

       /// <summary>
       /// constante pour définir l'élément de filtre
       /// </summary>

        private const string ElementFilter = "PART_Filter";

        /// <summary>
        /// constante pour définir l'élément master
        /// </summary>
        private const string ElementMaster = "PART_Master";

        /// <summary>
        /// constante pour définir l'élément slave
        /// </summary>
        private const string ElementSlave = "PART_Slave";

        /// <summary>
        /// constante pour définir le slistter  Filtre
        /// </summary>
        private const string ElementFilterGridSplitter = "PART_FilterGridSplitter";

        /// <summary>
        /// constante pour définir le slistter Data
        /// </summary>
        private const string ElementSlaveGridSplitter = "PART_SlaveGridSplitter";

        #endregion Constantes des parties modifiable

        #endregion Constante

        //*************************************************************************/
        //                       Attributs
        //*************************************************************************/
        #region Attributs

        /// <summary>
        /// Affichage du template template du DisplayDataControl
        /// </summary>
        private Lanlavik.Windows.Controls.Internal.DisplayDataLayoutBase _DisplayControlTemplate;

        /// <summary>
        /// Indique si la présentation doit être mise à jour à la construction
        /// </summary>
        private static bool _shouldUpdateDataLayoutOnBuild = true;

        #endregion  Attributs

        //*************************************************************************/
        //                       Propriétés
        //*************************************************************************/
        #region Propriétés


        /// <summary>
        /// recupère et modifie le template utilisé
        /// </summary>
        public Lanlavik.Windows.Controls.Internal.DisplayDataLayoutBase DisplayControlTemplate
        {
            // Returns the layout object currently driving the arrangement. It can be null before a
            // layout has been built, and stays at its last value when the layout type is Custom.
            get
            {
                return _DisplayControlTemplate;

            }
            // Replacing the layout is a handover. The old layout is unloaded before the field
            // changes and the new one is loaded with this control afterwards, so at most one
            // layout is attached at any moment.
            set
            {
                // The old layout must be detached while the field still points to it; after the
                // assignment it could no longer be reached.
                if (_DisplayControlTemplate != null)
                {
                    _DisplayControlTemplate.UnloadTemplate();
                }

                _DisplayControlTemplate = value;

                // A null value detaches the current layout and attaches nothing, leaving the
                // control without an arrangement until another one is assigned.
                if (_DisplayControlTemplate != null)
                {
                    _DisplayControlTemplate.LoadTemplate(this);
                }
            }
        }
        #endregion Propriétés

        //*************************************************************************/
        //                       Constructeurs & destructeur
        //*************************************************************************/
        #region Constructeurs & destructeur
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayDataControl"/> class.
        /// </summary>
        public DisplayDataControl()
        {
            // The layout is built here because the dependency property callback only runs when
            // DisplayDataLayout changes. The default Vertical value never raises it, so without
            // this call a control left at Vertical would get no layout.
            if (ShouldUpdateDataLayoutOnBuild)
            {
                UpdateDataLayout();
            }
        }

        /// <summary>
        /// This is a type-wide switch shared by every DisplayDataControl in the process. Setting it
        /// to false stops all controls constructed afterwards from building their layout in the
        /// constructor; controls that already exist are not affected.
        /// </summary>
        internal static bool ShouldUpdateDataLayoutOnBuild
        {
            get { return _shouldUpdateDataLayoutOnBuild; }
            set { _shouldUpdateDataLayoutOnBuild = value; }
        }

        #endregion Constructeurs & destructeur
        //*************************************************************************/
        //                       Methodes surchargées
        //*************************************************************************/
        #region Methodes surchargées

        /// <summary>
        /// méthode appelée pour voir si un relayout du template doit être effectué suite à un changement de la taille demandée pour les éléments
        /// </summary>
        /// <param name="constraint"></param>
        /// <returns></returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // This only runs before the control is loaded. Once IsLoaded is true, measuring no
            // longer re-initialises the layout from its content.
            if (!this.IsLoaded)
            {
                // vérifie si un objet parent à this est de type ExtendedTabItem afin de ne pas utiliser '_displayControlTemplate.InitFromContent()' lorsqu'un
                // DisplayDataControl est contenu dans un ExtendedTabItem
                // Cela permet de gérer le problème de binding entre les propriétés DisplayDataControl.SlaveDataWindowRights (ou FilterdataWindowRights) et MasterDataWindowRights de la TabItem


                System.Windows.DependencyObject parentObject = this.Parent;

                // The walk starts from the logical Parent and then climbs the visual tree. The
                // test is an exact type match, so a class derived from ExtendedTabItem does not
                // stop the walk. If no such item is found, the loop ends at null.
                while (parentObject != null && parentObject.GetType() != typeof(ExtendedTabItem))
                {
                    parentObject = VisualTreeHelper.GetParent(parentObject);
                }

                // InitFromContent is called early unless the control sits inside an
                // ExtendedTabItem. There it waits for the first LayoutUpdated pass.
                if (parentObject == null)
                {
                    this.DisplayControlTemplate.InitFromContent();
                }
            }

            // The control's own measurement is left entirely to the base class; this override only
            // adds the early initialisation.
            return base.MeasureOverride(constraint);
        }

        #endregion Methodes surchargées

        //*************************************************************************/
        //                       Methodes privés
        //*************************************************************************/
        #region Methodes privés

        /// <summary>
        /// Déclenche le filter init content  lors du layout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayDataControl_LayoutUpdated(object sender, EventArgs e)
        {
            // This runs after a layout pass, once the template and the three contents exist. The
            // layout object is initialised first so that the visibility changes below reach a
            // layout that is already set up.
            this.DisplayControlTemplate.InitFromContent();

            // The control itself never takes keyboard focus in the tab order; focus goes to the
            // contents of its areas.
            this.IsTabStop = false;
            // An area without content is collapsed so that its header and space are not shown.
            // When content exists, its DataContext binding is given another chance to resolve now
            // that the content is in the tree.
            if (this.Master == null)
            {
                this.MasterVisibility = Visibility.Collapsed;
            }
            else
            {
                UpdateBindingDataContextForRootContent(Master);
            }

            if (this.Filter == null)
            {
                this.FilterVisibility = Visibility.Collapsed;
            }
            else
            {
                UpdateBindingDataContextForRootContent(Filter);
            }

            if (this.Slave == null)
            {
                this.SlaveVisibility = Visibility.Collapsed;
            }
            else
            {
                UpdateBindingDataContextForRootContent(Slave);
            }

            // The handler detaches itself at the end, so each subscription serves one layout pass.
            // LayoutUpdated fires after every layout pass in the window, so keeping it attached
            // would repeat this work each time.
            this.LayoutUpdated -= new EventHandler(DisplayDataControl_LayoutUpdated);

        }

        /// <summary>
        /// met a jour le contexte du binding
        /// </summary>
        /// <param name="rootContent"></param>
        internal static void UpdateBindingDataContextForRootContent(FrameworkElement rootContent)
        {
            // A null content is ignored.
            if (rootContent != null)
            {
                // Only a DataContext set by a binding is handled. A DataContext assigned directly,
                // or one that is only inherited, leaves this method with nothing to do.
                BindingExpressionBase bindingExpressionBase = BindingOperations.GetBindingExpressionBase(rootContent, DataContextProperty);
                // An Active binding is already resolved and is left untouched. Any other status,
                // such as unattached, pending or failed, causes the binding to be re-applied.
                if (bindingExpressionBase != null && bindingExpressionBase.Status != BindingStatus.Active)
                {
                    // Before the content is loaded, re-applying could fail in the same way. The
                    // work is therefore postponed to the Loaded event, which calls this method
                    // again.
                    if (!rootContent.IsLoaded)
                    {
                        rootContent.Loaded += new RoutedEventHandler(RootContent_Loaded);
                    }
                    else
                    {
                        // The binding is cleared and then set again from its own definition. WPF
                        // then builds a fresh expression that resolves its source from the
                        // content's current place in the tree, while the binding definition itself
                        // stays the same.
                        rootContent.ClearValue(DataContextProperty);
                        BindingOperations.SetBinding(rootContent, DataContextProperty, bindingExpressionBase.ParentBindingBase);
                    }
                }
            }
        }

        //*************************************************************************/
        //                       Evénements Loaded
        //*************************************************************************/

        /// <summary>
        /// Remonte le contexte Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void RootContent_Loaded(object sender, RoutedEventArgs e)
        {
            // The sender is always a FrameworkElement because this handler is only attached to one
            // in UpdateBindingDataContextForRootContent.
            FrameworkElement rootContent = (FrameworkElement)sender;
            // The handler detaches before re-checking, so each deferral runs once even if the
            // element is loaded again later. Calling it again may attach a new handler if the
            // element still reports that it is not loaded.
            rootContent.Loaded -= new RoutedEventHandler(RootContent_Loaded);
            UpdateBindingDataContextForRootContent(rootContent);
        }
        #endregion Methodes privés

        //*************************************************************************/
        //   Gestion des evenements
        //*************************************************************************/
        #region Evenement

        //*************************************************************************/
        //                       Evenements Généraux
        //*************************************************************************/
        #region Evenements Généraux

        /// <summary>
        /// Evenement sur l'ouverture du filter
        /// </summary>
        public event RoutedEventHandler FilterExpanded
        {
            // The accessors forward to the routed event system. Handlers therefore follow bubbling
            // rules and can also be attached on an ancestor element.
            add { base.AddHandler(FilterExpandedEvent, value); }
            remove { base.RemoveHandler(FilterExpandedEvent, value); }
        }

        /// <summary>
        /// Déclenche le FilterExpandEvent
        /// </summary>
        internal bool RaiseFilterExpandedEvent()
        {
            // Each raise creates fresh arguments with this control as the source. The returned
            // Handled flag tells the caller whether any handler marked the event as handled.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.FilterExpandedEvent);

            base.RaiseEvent(newEventArgs);

            // True means at least one handler set Handled. Callers can use this to see how the
            // notification was received.
            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement sur l'ouverture du slave
        /// </summary>
        public event RoutedEventHandler SlaveExpanded
        {
            add { base.AddHandler(SlaveExpandedEvent, value); }
            remove { base.RemoveHandler(SlaveExpandedEvent, value); }
        }

        /// <summary>
        /// Déclenche le SlaveExpandEvent
        /// </summary>
        internal bool RaiseSlaveExpandedEvent()
        {
            // This raises the event and returns Handled in the same way as the filter version.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.SlaveExpandedEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement sur l'ouverture du master
        /// </summary>
        public event RoutedEventHandler MasterExpanded
        {
            add { base.AddHandler(MasterExpandedEvent, value); }
            remove { base.RemoveHandler(MasterExpandedEvent, value); }
        }

        /// <summary>
        /// Déclenche le MasterExpand
        /// </summary>
        internal bool RaiseMasterExpandedEvent()
        {
            // This raises the event and returns Handled in the same way as the filter version.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.MasterExpandedEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }


        /// <summary>
        /// Evenement sur la fermeture du filter
        /// </summary>
        public event RoutedEventHandler FilterCollapsed
        {
            add { base.AddHandler(FilterCollapsedEvent, value); }
            remove { base.RemoveHandler(FilterCollapsedEvent, value); }
        }

        /// <summary>
        /// Déclenche le FilterCollapse
        /// </summary>
        internal bool RaiseFilterCollapsedEvent()
        {
            // This raises the event and returns Handled in the same way as the filter version.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.FilterCollapsedEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement sur la fermeture du slave
        /// </summary>
        public event RoutedEventHandler SlaveCollapsed
        {
            add { base.AddHandler(SlaveCollapsedEvent, value); }
            remove { base.RemoveHandler(SlaveCollapsedEvent, value); }
        }

        /// <summary>
        /// Déclenche le SlaveCollapseEvent
        /// </summary>
        internal bool RaiseSlaveCollapsedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.SlaveCollapsedEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement sur la fermeture du master
        /// </summary>
        public event RoutedEventHandler MasterCollapsed
        {
            add { base.AddHandler(MasterCollapsedEvent, value); }
            remove { base.RemoveHandler(MasterCollapsedEvent, value); }
        }

        /// <summary>
        /// Déclenche le MasterCollapse
        /// </summary>
        internal bool RaiseMasterCollapsedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.MasterCollapsedEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        #endregion Evenements Généraux
        //*************************************************************************/
        //                       Evenements Templates
        //*************************************************************************/

        #region Evenements Templates

        /// <summary>
        /// Evenement avant l'ouverture du filter
        /// </summary>
        public event RoutedEventHandler PreviewFilterExpanded
        {
            add { base.AddHandler(DisplayDataControl.PreviewFilterExpandEvent, value); }
            remove { base.RemoveHandler(DisplayDataControl.PreviewFilterExpandEvent, value); }
        }

        /// <summary>
        /// Déclenche le PreviewFilterExpandEvent
        /// </summary>
        internal bool RaisePreviewFilterExpandEvent()
        {
            // Although it is named Preview, this event is registered as bubbling. It travels up
            // from this control like the other events, not down from the root. Its Handled result
            // is returned to the caller, which raises it before the expand.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.PreviewFilterExpandEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement avant l'ouverture du slave
        /// </summary>
        public event RoutedEventHandler PreviewSlaveExpand
        {
            add { base.AddHandler(DisplayDataControl.PreviewSlaveExpandEvent, value); }
            remove { base.RemoveHandler(DisplayDataControl.PreviewSlaveExpandEvent, value); }
        }

        /// <summary>
        /// Déclenche le PreviewSlaveExpandEvent
        /// </summary>
        internal bool RaisePreviewSlaveExpandEvent()
        {
            // This raises the event and returns Handled in the same way as PreviewFilterExpand.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.PreviewSlaveExpandEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement avant l'ouverture du master
        /// </summary>
        public event RoutedEventHandler PreviewMasterExpand
        {
            add { base.AddHandler(DisplayDataControl.PreviewMasterExpandEvent, value); }
            remove { base.RemoveHandler(DisplayDataControl.PreviewMasterExpandEvent, value); }
        }

        /// <summary>
        /// Déclenche le PreviewMasterExpand
        /// </summary>
        internal bool RaisePreviewMasterExpandEvent()
        {
            // This raises the event and returns Handled in the same way as PreviewFilterExpand.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.PreviewMasterExpandEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }


        /// <summary>
        /// Evenement avant la fermeture du filter
        /// </summary>
        public event RoutedEventHandler PreviewFilterCollapse
        {
            add { base.AddHandler(DisplayDataControl.PreviewFilterCollapseEvent, value); }
            remove { base.RemoveHandler(DisplayDataControl.PreviewFilterCollapseEvent, value); }
        }

        /// <summary>
        /// Déclenche le PreviewFilterCollapse
        /// </summary>
        internal bool RaisePreviewFilterCollapseEvent()
        {
            // This raises the event and returns Handled in the same way as PreviewFilterExpand.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.PreviewFilterCollapseEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement avant la fermeture du slave
        /// </summary>
        public event RoutedEventHandler PreviewSlaveCollapse
        {
            add { base.AddHandler(DisplayDataControl.PreviewSlaveCollapseEvent, value); }
            remove { base.RemoveHandler(DisplayDataControl.PreviewSlaveCollapseEvent, value); }
        }

        /// <summary>
        /// Déclenche le PreviewSlaveCollapseEvent
        /// </summary>
        internal bool RaisePreviewSlaveCollapseEvent()
        {
            // This raises the event and returns Handled in the same way as PreviewFilterExpand.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.PreviewSlaveCollapseEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }

        /// <summary>
        /// Evenement avant la fermeture du master
        /// </summary>
        public event RoutedEventHandler PreviewMasterCollapse
        {
            add { base.AddHandler(DisplayDataControl.PreviewMasterCollapseEvent, value); }
            remove { base.RemoveHandler(DisplayDataControl.PreviewMasterCollapseEvent, value); }
        }

        /// <summary>
        /// Déclenche le PreviewMasterCollapseEvent
        /// </summary>
        internal bool RaisePreviewMasterCollapseEvent()
        {
            // This raises the event and returns Handled in the same way as PreviewFilterExpand.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DisplayDataControl.PreviewMasterCollapseEvent);

            base.RaiseEvent(newEventArgs);

            return newEventArgs.Handled;
        }
        #endregion Evenements Templates

        #endregion Evenement

        //*************************************************************************/
        //                       Evenements Routés
        //*************************************************************************/
        #region Evenements Routés

        /// <summary>
        /// Evenement du FilterExpandedEvent
        /// </summary>
        public static readonly RoutedEvent FilterExpandedEvent = EventManager.RegisterRoutedEvent("FilterExpanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du SlaveExpandedEvent
        /// </summary>
        public static readonly RoutedEvent SlaveExpandedEvent = EventManager.RegisterRoutedEvent("SlaveExpanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));
        /// <summary>
        /// Evenement du MasterExpandedEvent
        /// </summary>
        public static readonly RoutedEvent MasterExpandedEvent = EventManager.RegisterRoutedEvent("MasterExpanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du FilterCollapsedEvent
        /// </summary>
        public static readonly RoutedEvent FilterCollapsedEvent = EventManager.RegisterRoutedEvent("FilterCollapsed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du SlaveCollapsedEvent
        /// </summary>
        public static readonly RoutedEvent SlaveCollapsedEvent = EventManager.RegisterRoutedEvent("SlaveCollapsed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du MasterCollapsedEvent
        /// </summary>
        public static readonly RoutedEvent MasterCollapsedEvent = EventManager.RegisterRoutedEvent("MasterCollapsed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du PreviewFilterExpandEvent
        /// </summary>
        public static readonly RoutedEvent PreviewFilterExpandEvent = EventManager.RegisterRoutedEvent("PreviewFilterExpand", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du PreviewSlaveExpandEvent
        /// </summary>
        public static readonly RoutedEvent PreviewSlaveExpandEvent = EventManager.RegisterRoutedEvent("PreviewSlaveExpand", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));
        /// <summary>
        /// Evenement du PreviewMasterExpandEvent
        /// </summary>
        public static readonly RoutedEvent PreviewMasterExpandEvent = EventManager.RegisterRoutedEvent("PreviewMasterExpand", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du PreviewFilterCollapseEvent
        /// </summary>
        public static readonly RoutedEvent PreviewFilterCollapseEvent = EventManager.RegisterRoutedEvent("PreviewFilterCollapse", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du PreviewSlaveCollapseEvent
        /// </summary>
        public static readonly RoutedEvent PreviewSlaveCollapseEvent = EventManager.RegisterRoutedEvent("PreviewSlaveCollapse", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));

        /// <summary>
        /// Evenement du PreviewMasterCollapseEvent
        /// </summary>
        public static readonly RoutedEvent PreviewMasterCollapseEvent = EventManager.RegisterRoutedEvent("PreviewMasterCollapse", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayDataControl));
        #endregion  Evenements Routés

        //*************************************************************************/
        //                       Those Dependency Properties SECTION
        //*************************************************************************/
        #region  Propriétés de dépendance

        //*************************************************************************/
        //                       Those Dependency Properties - Contents                   
        //*************************************************************************/
        #region Propriétés de dépendance - Contents

        /// <summary>
        /// Declaration de la variable sur le Master
        /// </summary>
        public static readonly DependencyProperty MasterProperty = DependencyProperty.Register("Master", typeof(FrameworkElement), typeof(DisplayDataControl), new UIPropertyMetadata(
                null, new PropertyChangedCallback(MasterPropertyChanged)));

        /// <summary>
        /// Recupère et modifie le master
        /// </summary>
        public FrameworkElement Master
        {
            // Any FrameworkElement is accepted. A change goes through MasterPropertyChanged, which
            // updates MasterVisibility and the layout.
            get { return (FrameworkElement)GetValue(MasterProperty); }
            set { SetValue(MasterProperty, value); }
        }


        /// <summary>
        /// declaration de la variable sur le filter
        /// </summary>
        public static readonly DependencyProperty FilterProperty = DependencyProperty.Register("Filter", typeof(FrameworkElement), typeof(DisplayDataControl), new UIPropertyMetadata(
                null, new PropertyChangedCallback(FilterPropertyChanged)));

        /// <summary>
        /// Récupère et modifie le Filter
        /// </summary>
        public FrameworkElement Filter
        {
            // A change goes through FilterPropertyChanged, which updates FilterVisibility and the
            // layout.
            get { return (FrameworkElement)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        /// <summary>
        /// declaration de la variable sur le Slave
        /// </summary>
        public static readonly DependencyProperty SlaveProperty = DependencyProperty.Register("Slave", typeof(FrameworkElement), typeof(DisplayDataControl), new UIPropertyMetadata(
                null, new PropertyChangedCallback(SlavePropertyChanged)));


        /// <summary>
        /// Reçupère et modifie le slave
        /// </summary>
        public FrameworkElement Slave
        {
            // A change goes through SlavePropertyChanged, which updates SlaveVisibility and the
            // layout.
            get { return (FrameworkElement)GetValue(SlaveProperty); }
            set { SetValue(SlaveProperty, value); }
        }


        #endregion Propriétés de dépendance - Contents

        //*************************************************************************/
        //                       Those Dependency Properties - Could be Bind                     
        //*************************************************************************/
        #region  Propriétés de dépendance - Convertible en Bind

        /// <summary>
        /// Delcaration de la variable pour la propriété 'DisplayDataLayout'
        /// </summary>
        public static readonly DependencyProperty DisplayDataLayoutProperty = DependencyProperty.Register("DisplayDataLayout", typeof(DisplayDataLayoutType),
            typeof(DisplayDataControl), new UIPropertyMetadata((DisplayDataLayoutType)(DisplayDataLayoutType.Vertical), DisplayTemplatePropertyChanged));

        /// <summary>
        /// recupère ou modifie la propriété DisplayDataLayout
        /// </summary>
        public DisplayDataLayoutType DisplayDataLayout
        {
            // Setting a different value replaces the layout object through
            // DisplayTemplatePropertyChanged. Setting the value it already has does nothing.
            get { return (DisplayDataLayoutType)GetValue(DisplayDataLayoutProperty); }
            set { SetValue(DisplayDataLayoutProperty, value); }
        }

        /// <summary>
        /// déclararion de la variable pour la propriété isslaveExpanded
        /// </summary>
        public static readonly DependencyProperty IsSlaveExpandedProperty = DependencyProperty.Register("IsSlaveExpanded", typeof(bool),
            typeof(DisplayDataControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IsSlaveExpandedPropertyChanged)));


        /// <summary>
        /// Recupère ou modifie la propriété IsSlaveExpanded
        /// </summary>
        public bool IsSlaveExpanded
        {
            // This defaults to true and binds two-way by default. Changing it on a layout that
            // reports the slave as not expandable throws from the setter.
            get { return (bool)GetValue(IsSlaveExpandedProperty); }
            set { SetValue(IsSlaveExpandedProperty, value); }
        }


        /// <summary>
        /// Déclarations de la variables pour la propriété IsFilterExpanded
        /// </summary>
        public static readonly DependencyProperty IsFilterExpandedProperty = DependencyProperty.Register("IsFilterExpanded", typeof(bool),
            typeof(DisplayDataControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IsFilterExpandedPropertyChanged)));

        /// <summary>
        /// Recupère ou modifie la propriété IsFilterExpanded
        /// </summary>
        public bool IsFilterExpanded
        {
            // This defaults to true and binds two-way by default. Changing it on a layout that
            // reports the filter as not expandable throws from the setter.
            get { return (bool)GetValue(IsFilterExpandedProperty); }
            set { SetValue(IsFilterExpandedProperty, value); }
        }

        /// <summary>
        /// Déclaration de la variables pour la propriété IsMasterExpanded
        /// </summary>
        public static readonly DependencyProperty IsMasterExpandedProperty = DependencyProperty.Register("IsMasterExpanded", typeof(bool),
            typeof(DisplayDataControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IsMasterExpandedPropertyChanged)));

        /// <summary>
        /// Recupère ou modifie la propriété IsMasterExpanded
        /// </summary>
        public bool IsMasterExpanded
        {
            // This defaults to true and binds two-way by default. Changing it on a layout that
            // reports the master as not expandable throws from the setter.
            get { return (bool)GetValue(IsMasterExpandedProperty); }
            set { SetValue(IsMasterExpandedProperty, value); }
        }

        /// <summary>
        /// déclaration de la variable sur la progriété SlaveVisibility
        /// </summary>
        public static readonly DependencyProperty SlaveVisibilityProperty = DependencyProperty.Register("SlaveVisibility", typeof(Visibility), typeof(DisplayDataControl), new UIPropertyMetadata(Visibility.Visible, new PropertyChangedCallback(SlaveVisibilityPropertyChanged)));

        /// <summary>
        /// Recupère ou modifie la propriété SlaveVisibility
        /// </summary>
        public Visibility SlaveVisibility
        {
            // Setting or clearing Slave overwrites this value unless it is data-bound. Only
            // Visible and Collapsed are passed on to the layout; Hidden is stored but not passed
            // on.
            get { return (Visibility)GetValue(SlaveVisibilityProperty); }
            set { SetValue(SlaveVisibilityProperty, value); }
        }

        /// <summary>
        /// Déclaration de la variable sur la propriété 'FilterVisibility'
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityProperty = DependencyProperty.Register("FilterVisibility", typeof(Visibility), typeof(DisplayDataControl), new UIPropertyMetadata(Visibility.Visible, new PropertyChangedCallback(FilterVisibilityPropertyChanged)));


        /// <summary>
        /// Recupème ou modifie la propriété FilterVisibility
        /// </summary>
        public Visibility FilterVisibility
        {
            // Setting or clearing Filter overwrites this value unless it is data-bound. Only
            // Visible and Collapsed are passed on to the layout.
            get { return (Visibility)GetValue(FilterVisibilityProperty); }
            set { SetValue(FilterVisibilityProperty, value); }
        }

        /// <summary>
        /// Déclaration de la variable sur la propriété 'MasterVisibility'
        /// </summary>
        public static readonly DependencyProperty MasterVisibilityProperty = DependencyProperty.Register("MasterVisibility", typeof(Visibility), typeof(DisplayDataControl), new UIPropertyMetadata(Visibility.Visible, new PropertyChangedCallback(MasterVisibilityPropertyChanged)));

        /// <summary>
        /// Recupème ou modifie la propriété MasterVisibility
        /// </summary>
        public Visibility MasterVisibility
        {
            // Setting or clearing Master overwrites this value unless it is data-bound. Only
            // Visible and Collapsed are passed on to the layout.
            get { return (Visibility)GetValue(MasterVisibilityProperty); }
            set { SetValue(MasterVisibilityProperty, value); }
        }

        /// <summary>
        /// Propriété de dependance permettant de récuperer les rights du master dans le composant
        /// </summary>
        public static readonly DependencyProperty MasterRightTypeProperty = DependencyProperty.Register("MasterRightType", typeof(Lanlavik.Rights.RightType), typeof(DisplayDataControl), new UIPropertyMetadata(RightType.None));

        /// <summary>
        /// Recupère ou modifie la propriété MasterRightType
        /// </summary>
        public Lanlavik.Rights.RightType MasterRightType
        {
            // The value is only stored here, with a default of RightType.None. Nothing in this
            // class reads it.
            get { return (Lanlavik.Rights.RightType)GetValue(MasterRightTypeProperty); }
            set { SetValue(MasterRightTypeProperty, value); }
        }


        /// <summary>
        /// Propriété de dependance permettant de récuperer les rights du filter dans le composant
        /// </summary>
        public static readonly DependencyProperty FilterRightTypeProperty = DependencyProperty.Register("FilterRightType", typeof(Lanlavik.Rights.RightType), typeof(DisplayDataControl), new UIPropertyMetadata(RightType.None));

        /// <summary>
        /// Recupère ou modifie la propriété FilterRightType
        /// </summary>
        public Lanlavik.Rights.RightType FilterRightType
        {
            get { return (Lanlavik.Rights.RightType)GetValue(FilterRightTypeProperty); }
            set { SetValue(FilterRightTypeProperty, value); }
        }

        /// <summary>
        /// Propriété de dependance permettant de récuperer les rights du slave dans le composant
        /// </summary>
        public static readonly DependencyProperty SlaveRightTypeProperty = DependencyProperty.Register("SlaveRightType", typeof(Lanlavik.Rights.RightType), typeof(DisplayDataControl), new UIPropertyMetadata(RightType.None));

        /// <summary>
        /// Recupère ou modifie la propriété SlaveRightType
        /// </summary>
        public Lanlavik.Rights.RightType SlaveRightType
        {
            get { return (Lanlavik.Rights.RightType)GetValue(SlaveRightTypeProperty); }
            set { SetValue(SlaveRightTypeProperty, value); }
        }

        /// <summary>
        /// déclaration de la variable sur le titre de la partie filter
        /// </summary>
        public static readonly DependencyProperty FilterHeaderProperty = DependencyProperty.Register("FilterHeader", typeof(string), typeof(DisplayDataControl), new UIPropertyMetadata(
                string.Empty));

        /// <summary>
        /// Recupère ou modifie le titre de la partie 'filter'
        /// </summary>
        public string FilterHeader
        {
            get { return (string)GetValue(FilterHeaderProperty); }
            set { SetValue(FilterHeaderProperty, value); }
        }


        /// <summary>
        /// declaration de la variable sur le titre de la partie master
        /// </summary>
        public static readonly DependencyProperty MasterHeaderProperty = DependencyProperty.Register("MasterHeader", typeof(string), typeof(DisplayDataControl), new UIPropertyMetadata(
                string.Empty));

        /// <summary>
        /// Recupère ou modifie le titre de la partie 'master'
        /// </summary>
        public string MasterHeader
        {
            get { return (string)GetValue(MasterHeaderProperty); }
            set { SetValue(MasterHeaderProperty, value); }
        }

        /// <summary>
        /// declaration de la variable sur le titre de la partie 'slave'
        /// </summary>
        public static readonly DependencyProperty SlaveHeaderProperty = DependencyProperty.Register("SlaveHeader", typeof(string), typeof(DisplayDataControl), new UIPropertyMetadata(
                string.Empty));

        /// <summary>
        /// Recupère ou modifie le titre de la partie 'slave'
        /// </summary>
        public string SlaveHeader
        {
            get { return (string)GetValue(SlaveHeaderProperty); }
            set { SetValue(SlaveHeaderProperty, value); }
        }


        /// <summary>
        /// declaration de la variable indiquant si la partie 'filter' est redimensionnable
        /// </summary>
        public static readonly DependencyProperty IsFilterResizableProperty = DependencyProperty.Register("IsFilterResizable", typeof(bool), typeof(DisplayDataControl), new UIPropertyMetadata(
                true));

        /// <summary>
        /// Recupère ou modifie si la partie 'filter' est redimensionnable
        /// </summary>
        public bool IsFilterResizable
        {
            get { return (bool)GetValue(IsFilterResizableProperty); }
            set { SetValue(IsFilterResizableProperty, value); }
        }

        /// <summary>
        /// declaration de la variable indiquant si la partie 'slave' est redimensionnable
        /// </summary>
        public static readonly DependencyProperty IsSlaveResizableProperty = DependencyProperty.Register("IsSlaveResizable", typeof(bool), typeof(DisplayDataControl), new UIPropertyMetadata(
                true));

        /// <summary>
        /// Recupère ou modifie si la partie 'slave' est redimensionnable
        /// </summary>
        public bool IsSlaveResizable
        {
            get { return (bool)GetValue(IsSlaveResizableProperty); }
            set { SetValue(IsSlaveResizableProperty, value); }
        }

        /// <summary>
        /// Déclaration de la variable sur la propriété 'FilterHeaderTemplate'
        /// </summary>
        public static readonly DependencyProperty FilterHeaderTemplateProperty = DependencyProperty.Register("FilterHeaderTemplate", typeof(DataTemplate), typeof(DisplayDataControl), new UIPropertyMetadata(ThemeHelper.FindResource("ExtendedExpanderHeaderTemplate") as DataTemplate));

        /// <summary>
        /// Recupère ou modifie la propriété FilterHeaderTemplate
        /// </summary>
        public DataTemplate FilterHeaderTemplate
        {
            // The default template is looked up once, when the type is initialised, and that one
            // instance is shared by every control. If the resource is missing or is not a
            // DataTemplate, the default is null.
            get { return (DataTemplate)GetValue(FilterHeaderTemplateProperty); }
            set { SetValue(FilterHeaderTemplateProperty, value); }
        }

        /// <summary>
        /// Déclaration de la variable sur la propriété 'MasterHeaderTemplate'
        /// </summary>
        public static readonly DependencyProperty MasterHeaderTemplateProperty = DependencyProperty.Register("MasterHeaderTemplate", typeof(DataTemplate), typeof(DisplayDataControl), new UIPropertyMetadata(ThemeHelper.FindResource("ExtendedExpanderHeaderTemplate") as DataTemplate));

        /// <summary>
        /// Recupère ou modifie la propriété MasterHeaderTemplate
        /// </summary>
        public DataTemplate MasterHeaderTemplate
        {
            // The default is the same shared template that FilterHeaderTemplate uses.
            get { return (DataTemplate)GetValue(MasterHeaderTemplateProperty); }
            set { SetValue(MasterHeaderTemplateProperty, value); }
        }

        /// <summary>
        /// Déclaration de la variable sur la propriété 'SlaveHeaderTemplate'
        /// </summary>
        public static readonly DependencyProperty SlaveHeaderTemplateProperty = DependencyProperty.Register("SlaveHeaderTemplate", typeof(DataTemplate), typeof(DisplayDataControl), new UIPropertyMetadata(ThemeHelper.FindResource("ExtendedExpanderHeaderTemplate") as DataTemplate));

        /// <summary>
        /// Recupère ou modifie la propriété SlaveHeaderTemplate
        /// </summary>
        public DataTemplate SlaveHeaderTemplate
        {
            // The default is the same shared template that FilterHeaderTemplate uses.
            get { return (DataTemplate)GetValue(SlaveHeaderTemplateProperty); }
            set { SetValue(SlaveHeaderTemplateProperty, value); }
        }

        /// <summary>
        /// This defaults to true. The value is only stored and read through bindings; nothing in
        /// this class acts on it.
        /// </summary>
        public static readonly DependencyProperty IsFilterTooltipVisibleProperty = DependencyProperty.Register("IsFilterTooltipVisible", typeof(bool), typeof(DisplayDataControl), new UIPropertyMetadata(true));
        public bool IsFilterTooltipVisible
        {
            get { return (bool)base.GetValue(IsFilterTooltipVisibleProperty); }
            set { base.SetValue(IsFilterTooltipVisibleProperty, value); }
        }

        /// <summary>
        /// This defaults to true. Like the filter flag, it is only stored.
        /// </summary>
        public static readonly DependencyProperty IsMasterTooltipVisibleProperty = DependencyProperty.Register("IsMasterTooltipVisible", typeof(bool), typeof(DisplayDataControl), new UIPropertyMetadata(true));
        public bool IsMasterTooltipVisible
        {
            get { return (bool)base.GetValue(IsMasterTooltipVisibleProperty); }
            set { base.SetValue(IsMasterTooltipVisibleProperty, value); }
        }

        /// <summary>
        /// This defaults to true. Like the filter flag, it is only stored.
        /// </summary>
        public static readonly DependencyProperty IsSlaveTooltipVisibleProperty = DependencyProperty.Register("IsSlaveTooltipVisible", typeof(bool), typeof(DisplayDataControl), new UIPropertyMetadata(true));

        public bool IsSlaveTooltipVisible
        {
            get { return (bool)base.GetValue(IsSlaveTooltipVisibleProperty); }
            set { base.SetValue(IsSlaveTooltipVisibleProperty, value); }
        }

        #endregion Propriétés de dépendance - Convertible en Bind

        #endregion Those Dependency Properties SECTION

        //*************************************************************************/
        //                       Methodes privés
        //*************************************************************************/
        #region Methodes privés

        //*************************************************************************/
        //                       Evenements sur les properties changées
        //*************************************************************************/
        #region Evenements sur properties changées

        /// <summary>
        /// Effectué lorsque le template de DisplayDataControl est modifié
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="e"></param>
        private static void DisplayTemplatePropertyChanged(DependencyObject displayControl, DependencyPropertyChangedEventArgs e)
        {
            // The cast cannot fail because the property is registered on DisplayDataControl only.
            DisplayDataControl displayDataControl = (DisplayDataControl)displayControl;

            displayDataControl.UpdateDataLayout();
        }

        /// <summary>
        /// Met à jour la présentation pour le template temporaire
        /// </summary>
        private void UpdateDataLayout()
        {
            // Each named layout type creates a new layout object. Assigning it through
            // DisplayControlTemplate unloads the previous layout first.
            switch (this.DisplayDataLayout)
            {
                case DisplayDataLayoutType.Horizontal:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutHorizontal();
                        break;
                    }

                case DisplayDataLayoutType.HorizontalCentered:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutCenteredHorizontal();
                        break;
                    }

                case DisplayDataLayoutType.Vertical:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutVertical();
                        break;
                    }

                case DisplayDataLayoutType.VerticalWithoutExpanders:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutVerticalWithoutExpanders();
                        break;
                    }

                case DisplayDataLayoutType.SlaveToRight:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutSlaveToRight();
                        break;
                    }

                case DisplayDataLayoutType.FilterOnTop:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutFilterOnTop();
                        break;
                    }
                case DisplayDataLayoutType.LookupForm:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutLookupForm();
                        break;
                    }

                case DisplayDataLayoutType.SlaveOnly:
                    {
                        this.DisplayControlTemplate = new Lanlavik.Windows.Controls.Internal.DisplayDataLayoutSlaveOnly();
                        break;
                    }

                // Custom creates nothing and leaves DisplayControlTemplate as it was, so whichever
                // layout was attached before stays attached.
                case DisplayDataLayoutType.Custom:
                    {
                        break;
                    }
            }

            // Every call adds one LayoutUpdated subscription, including calls for Custom. Each run
            // of the handler removes only one subscription, so the area set-up runs once per call
            // made.
            this.LayoutUpdated += new EventHandler(DisplayDataControl_LayoutUpdated);
        }
        //*************************************************************************/
        //                       Evenements sur Dependency Properties
        //*************************************************************************/
        #region Evenements sur Dependency Properties

        /// <summary>
        /// déclenche lorsque la propriété est changée 
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="e"></param>
        private static void IsMasterExpandedPropertyChanged(DependencyObject displayControl, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = displayControl as DisplayDataControl;
            // Before a layout exists, any value is accepted. The check only applies once a layout
            // is attached.
            if (displayDataControl != null && displayDataControl.DisplayControlTemplate != null)
            {
                // The new value is already stored when this throws. The exception reaches whoever
                // called the setter or the binding that pushed the value.
                if (!displayDataControl.DisplayControlTemplate.IsMasterExpandable())
                {
                    throw new ArgumentException("Le container master n'est pas expandable");
                }
            }
        }

        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="e"></param>
        private static void IsFilterExpandedPropertyChanged(DependencyObject displayControl, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = displayControl as DisplayDataControl;
            if (displayDataControl != null && displayDataControl.DisplayControlTemplate != null)
            {
                // The filter version behaves like the master one: the value is stored, then the
                // exception reaches the caller.
                if (!displayDataControl.DisplayControlTemplate.IsFilterExpandable())
                {
                    throw new ArgumentException("Le container filter n'est pas expandable");
                }
            }
        }

        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="displayControl"></param>
        /// <param name="e"></param>
        private static void IsSlaveExpandedPropertyChanged(DependencyObject displayControl, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = displayControl as DisplayDataControl;
            if (displayDataControl != null && displayDataControl.DisplayControlTemplate != null)
            {
                // The slave version behaves like the master one: the value is stored, then the
                // exception reaches the caller.
                if (!displayDataControl.DisplayControlTemplate.IsSlaveExpandable())
                {
                    throw new ArgumentException("Le container slave n'est pas expandable");
                }
            }
        }

        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void MasterPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = (DisplayDataControl)obj;

            // A bound MasterVisibility is never overwritten, because assigning a local value would
            // replace the binding. Only an unbound visibility follows whether content is present.
            if (!BindingOperations.IsDataBound(displayDataControl, MasterVisibilityProperty))
            {
                if (displayDataControl.Master == null)
                {
                    displayDataControl.MasterVisibility = Visibility.Collapsed;
                }
                else
                {
                    displayDataControl.MasterVisibility = Visibility.Visible;
                }
            }

            // With no layout attached, only the visibility is updated. The new content is passed
            // to the layout once one exists and reads it.
            if (displayDataControl.DisplayControlTemplate != null)
            {
                // The layout receives the new value, which may be null when the content is
                // removed.
                displayDataControl.DisplayControlTemplate.MasterChanged(e.NewValue as FrameworkElement);
            }

        }

        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void FilterPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = (DisplayDataControl)obj;

            // As with the master, a bound FilterVisibility is left untouched.
            if (!BindingOperations.IsDataBound(displayDataControl, FilterVisibilityProperty))
            {
                if (displayDataControl.Filter == null)
                {
                    displayDataControl.FilterVisibility = Visibility.Collapsed;
                }
                else
                {
                    displayDataControl.FilterVisibility = Visibility.Visible;
                }
            }

            if (displayDataControl.DisplayControlTemplate != null)
            {
                // The layout receives the new value, which may be null when the content is
                // removed.
                displayDataControl.DisplayControlTemplate.FilterChanged(e.NewValue as FrameworkElement);
            }
        }

        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void SlavePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = (DisplayDataControl)obj;

            // As with the master, a bound SlaveVisibility is left untouched.
            if (!BindingOperations.IsDataBound(displayDataControl, SlaveVisibilityProperty))
            {
                if (displayDataControl.Slave == null)
                {
                    displayDataControl.SlaveVisibility = Visibility.Collapsed;
                }
                else
                {
                    displayDataControl.SlaveVisibility = Visibility.Visible;
                }
            }

            if (displayDataControl.DisplayControlTemplate != null)
            {
                // The layout receives the new value, which may be null when the content is
                // removed.
                displayDataControl.DisplayControlTemplate.SlaveChanged(e.NewValue as FrameworkElement);
            }
        }

        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void SlaveVisibilityPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = (DisplayDataControl)obj;

            if (displayDataControl.DisplayControlTemplate != null)
            {
                // The flag passed on means "collapsed": Collapsed passes true and Visible passes
                // false. Hidden matches neither branch, so the layout is not told about it.
                if ((Visibility)e.NewValue == Visibility.Collapsed)
                {
                    displayDataControl.DisplayControlTemplate.OnSlaveVisibilityChanged(true);
                }
                else if ((Visibility)e.NewValue == Visibility.Visible)
                {
                    displayDataControl.DisplayControlTemplate.OnSlaveVisibilityChanged(false);
                }
            }
        }

        /// <summary>
        ///  déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void FilterVisibilityPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = (DisplayDataControl)obj;

            if (displayDataControl.DisplayControlTemplate != null)
            {
                // The flag is mapped the same way as for the slave: Collapsed is true, Visible is
                // false, and Hidden is ignored.
                if ((Visibility)e.NewValue == Visibility.Collapsed)
                {
                    displayDataControl.DisplayControlTemplate.OnFilterVisibilityChanged(true);
                }
                else if ((Visibility)e.NewValue == Visibility.Visible)
                {
                    displayDataControl.DisplayControlTemplate.OnFilterVisibilityChanged(false);
                }
            }
        }


        /// <summary>
        /// déclenché lorsque la propriété est changée
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void MasterVisibilityPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DisplayDataControl displayDataControl = (DisplayDataControl)obj;

            if (displayDataControl.DisplayControlTemplate != null)
            {
                // The flag is mapped the same way as for the slave: Collapsed is true, Visible is
                // false, and Hidden is ignored.
                if ((Visibility)e.NewValue == Visibility.Collapsed)
                {
                    displayDataControl.DisplayControlTemplate.OnMasterVisibilityChanged(true);
                }
                else if ((Visibility)e.NewValue == Visibility.Visible)
                {
                    displayDataControl.DisplayControlTemplate.OnMasterVisibilityChanged(false);
                }
            }
        }

        #endregion Evenements sur Dependency Properties

        #endregion Evenements sur properties changées

        #endregion Methodes privés

        //*************************************************************************/
        //                       Sections Enumerations 
        //*************************************************************************/
        #region Sections Enumerations


        /// <summary>
        /// Different type de template de donnée DataLayout pouvant être utilisé pour le temporaire
        /// </summary>
        public enum DisplayDataLayoutType
        {
            //## Ne pas modifier l'ordre des type de Layout
            /// <summary>
            /// Utiliser le layout standard de type vertical
            /// </summary>
            Vertical,
            /// <summary>
            /// Utiliser le layout de type vertical sans utiliser les expanders
            /// </summary>
            VerticalWithoutExpanders,
            /// <summary>
            /// Utiliser le layout de type Horizontal
            /// </summary>
            Horizontal,
            /// <summary>
            /// Utiliser le layout de type horizontal tout allié au centre 
            /// </summary>
            HorizontalCentered,
            /// <summary>
            /// Utiliser le layout ou slave est plus à droite du template
            /// </summary>
            SlaveToRight,
            /// <summary>
            /// Utiliser le layout ou le filter est en haut du template
            /// </summary>
            FilterOnTop,
            /// <summary>
            /// Utiliser le layout de type formulaire de recherche
            /// </summary>
            LookupForm,

            /// <summary>
            /// Affiche le slave seul
            /// </summary>
            SlaveOnly,

            /// <summary>
            /// ne pas gérer de template
            /// </summary>
            Custom
        }




        #endregion Sections Enumerations

    }
}
