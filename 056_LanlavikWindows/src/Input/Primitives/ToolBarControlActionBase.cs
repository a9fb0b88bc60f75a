namespace Lanlavik.Windows.Input.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows;

    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Markup;

    /// <summary>
    /// Action Base pour les actions de la ToolBar
    /// </summary>
    public abstract class ToolBarControlActionBase : ToolBarActionBase
    {

        #region Properties

        #region DependencyProperty
        /// <summary>
        /// Définit si le Header associé à l'action est visible
        /// </summary>
        public static readonly DependencyProperty IsHeaderVisibleProperty =
            DependencyProperty.Register("IsHeaderVisible", typeof(bool), typeof(ToolBarControlActionBase), new UIPropertyMetadata(true));

        /// <summary>
        /// Définit si l'icone associé à l'action est visible
        /// </summary>
        public static readonly DependencyProperty IsIconVisibleProperty =
            DependencyProperty.Register("IsIconVisible", typeof(bool), typeof(ToolBarControlActionBase), new UIPropertyMetadata(true));


        /// <summary>
        /// Définit la taille de l'icone associé à l'action 
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register("IconSize", typeof(ToolBarControlIconSize), typeof(ToolBarControlActionBase), new UIPropertyMetadata(ToolBarControlIconSize.Large));


        #endregion

        /// <summary>
        /// Définit si le Header associé à l'action est visible
        /// </summary>
        public bool IsHeaderVisible
        {
            // Defaults to true through the registered metadata, as does IsIconVisible. IconSize
            // defaults to Large.
            get { return (bool)GetValue(IsHeaderVisibleProperty); }
            set { SetValue(IsHeaderVisibleProperty, value); }
        }

        /// <summary>
        /// Handle the change of DataContext
        /// </summary>
        protected override void OnNewDataContext(object datacontext)
        {
        }

        /// <summary>
        /// Définit si l'icone associé à l'action est visible
        /// </summary>
        public bool IsIconVisible
        {
            get { return (bool)GetValue(IsIconVisibleProperty); }
            set { SetValue(IsIconVisibleProperty, value); }
        }

        /// <summary>
        /// Définit la taille de l'icone associé à l'action 
        /// </summary>
        public ToolBarControlIconSize IconSize
        {
            get { return (ToolBarControlIconSize)GetValue(IconSizeProperty); }
            set { SetValue(IconSizeProperty, value); }
        }

        #endregion

        /// <summary>
        /// Notifier du changement de Visibility
        /// </summary>
        public event EventHandler VisibilityChanged;
        /// <summary>
        /// Méthode pour modifier le mode d'affichage des ToolBarAction (Normal, Minimized, Tiny)
        /// </summary>
        internal override void SetMode(ToolBarMode mode)
        {
            base.SetMode(mode);
        }


        /// <summary>
        /// Handles changes to the <see cref="Visibility"/> property.
        /// </summary>
        protected override void OnVisibilityChanged()
        {
            // On modifie la visibilité de l'élément lié à cette action
            List<FrameworkElement> elems = GetRibbonElements();
            // Each linked ribbon element mirrors this action's Visibility.
            foreach (FrameworkElement elem in elems)
            {
                elem.Visibility = this.Visibility;
            }

            // The parent is coerced only after the elements are updated, so its own recomputation
            // sees the new child state. Listeners are notified last.
            CheckParentVisibility();

            if (VisibilityChanged != null) VisibilityChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handles changes to the <see cref="Parent"/> property.
        /// </summary>
        protected override void OnParentChanged()
        {
            base.OnParentChanged();
            // The new parent is coerced after the base has handled the parent change.
            CheckParentVisibility();
        }

        private void CheckParentVisibility()
        {
            // A group parent is tried first, then a control-action parent. Any other parent,
            // including null, is not coerced.
            ToolBarActionBase IntributeAction = Parent as ToolBarGroupAction;
            if (IntributeAction == null) IntributeAction = Parent as ToolBarControlActionBase;

            if (IntributeAction != null)
            {
                // Force re-evaluation of entire IntributeAction tree
                IntributeAction.CoerceValue(VisibilityProperty);
            }
        }

        /// <summary>
        /// Methode de rafraichissement des actions
        /// </summary>
        public virtual void Refresh()
        {
        }


        protected override void RegisterToolBarAction()
        {
            ActionManager.Instance.RegisterToolBarControlAction(this);
        }

        /// <summary>
        /// Kept so DoFinalize can detach the handler from the same visuals it was attached to.
        /// </summary>
        private EventHandler _ribbonControlResourcesChangedEventHandler = null;

        /// <summary>
        /// Méthode pour initialiser l'action 
        /// </summary>
        protected override void InitializeToolBarAction()
        {
            base.InitializeToolBarAction();

            // Runs after base initialization, over VisualList as it stands at that point. Null
            // entries are skipped.
            foreach (FrameworkElement ribbonControl in this.VisualList)
            {
                // Pas d'abonnement aux chgts de resource si :
                // L'action est un groupe d'action racine, les resource à surveiller appartiennent
                // à la Ribbon ou la ToolBar indépendante (cf méthode RegisterWindowRessource) qui les appellent
                // pour les actions directement charges de la racine
                if (ribbonControl != null)
                {
                    if (!(this.Parent is ToolBarRootAction) && _add_ResourcesChangedMethodInfo != null)
                    {
                        // On aboonne les actions a l'ChangeControlResources de l'element visuel
                        _ribbonControlResourcesChangedEventHandler = new EventHandler(OnRibbonControlResourcesChanged);
                        // Invoking the event's add accessor with the handler as its only argument
                        // is equivalent to += on ResourcesChanged.
                        _add_ResourcesChangedMethodInfo.Invoke(ribbonControl, new object[] { _ribbonControlResourcesChangedEventHandler });
                    }
                }
            }
        }

        internal override void RemoveIdFromActionManager()
        {
            base.RemoveIdFromActionManager();
            // An action without an id was never registered under one, so there is nothing to
            // unregister.
            if(!string.IsNullOrEmpty(this.ToolBarActionId))
                ActionManager.Instance.UnregisterToolBarControlAction(this.ToolBarActionId);
        }

        /// <summary>
        /// Looked up once among non-public instance members. If either accessor is not found, the
        /// field stays null and subscribing or unsubscribing is skipped.
        /// </summary>
        private static MethodInfo _add_ResourcesChangedMethodInfo = typeof(FrameworkElement).GetMethod("add_ResourcesChanged", BindingFlags.NonPublic | BindingFlags.Instance);
        private static MethodInfo _remove_ResourcesChangedMethodInfo = typeof(FrameworkElement).GetMethod("remove_ResourcesChanged", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Evenement déclencher par l'update de sa ToolBarAction par le ResourceChanged de sa ToolBarControlActionBase Parent
        /// </summary>
        protected virtual void OnRibbonControlResourcesChanged(object sender, EventArgs e)
        {
            // On synchronise les ressources
            // à partir de [Action] : Si on reçoit un évenement ResourcesUpdated de la part de [Action] c'est que [Action] est passée dans un style différent
            // On a donc besoin d'actualiser cette ToolBarAction
            foreach (ExtendedMarkupExtension<ExtendedDynamicResourceExtension> markup in ExtendedMarkupExtension<ExtendedDynamicResourceExtension>.ExtendedMarkupExtensionCollection)
            {
                // The shared collection is scanned for dynamic-resource extensions bound to
                // IconProperty whose tracked targets include this action.
                ExtendedDynamicResourceExtension ddr = markup as ExtendedDynamicResourceExtension;
                if (ddr != null)
                {
                    if (ddr._objects != null && ddr._property == ToolBarActionBase.IconProperty)
                        if (ddr._objects != null)
                            foreach (var wr in ddr._objects)
                            {
                                // wr.Target is compared by reference with this action. Entries
                                // whose target has been collected simply do not match.
                                if (wr.Target == this)
                                {
                                    // At most one extension is refreshed per event, because the
                                    // method returns on the first match.
                                    ddr.InternalUpdate();
                                    return; // une seule fois !!!
                                }
                            }
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Do Finalize
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Call GC.SupressFinalize correctly")]
        protected internal override void DoFinalize()
        {

            // Désabonnement des événements
            for (int i = VisualList.Count - 1; i >= 0; i--)
            {
                // Null visuals were never subscribed, so they are skipped here as well.
                if (VisualList[i] != null)
                {
                    // je desabonne  l'event de la ToolBarAction associé à l'ActionManager en écoute sur FrameworkElement.ResourcesChanged
                    if (this._ribbonControlResourcesChangedEventHandler != null && _remove_ResourcesChangedMethodInfo != null)
                        _remove_ResourcesChangedMethodInfo.Invoke(VisualList[i], new object[] { _ribbonControlResourcesChangedEventHandler });
                }
            }
        
            // Handlers are detached before base finalization, while VisualList is still populated.
            base.DoFinalize();
        }

        #endregion

        protected override bool OnIsEnabledChanging(bool isEnabled)
        {
            // The base decision is returned unchanged. This override only pushes the new state to
            // the elements.
            bool origin = base.OnIsEnabledChanging(isEnabled);

            List<FrameworkElement> elems = GetRibbonElements();
            foreach (FrameworkElement elem in elems)
            {
                // Every linked ribbon element takes the requested state, whatever the base
                // returns.
                elem.IsEnabled = isEnabled;
            }

            return origin;
        }
    }
}
