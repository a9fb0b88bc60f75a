using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Data;

using Microsoft.Windows.Controls.Ribbon;

using System.Linq;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Input.Primitives
{
    public abstract class ToolBarActionBase : ActionBase, IBindingOnUIModuleProvider
    {
        private bool _autoGenerate = false;
        private List<FrameworkElement> _visualList;

        internal System.Windows.Input.CanExecuteRoutedEventHandler _canExecuteEventHandler = null;

        internal System.Windows.Input.ExecutedRoutedEventHandler _executedEventHandler = null;

        /// <summary>
        /// Created on first access, so this getter never returns null.
        /// </summary>
        public List<FrameworkElement> VisualList
        {
            get
            {
                if (_visualList == null)
                {
                    _visualList = new List<FrameworkElement>();
                }
                return _visualList;
            }
        }

        public static readonly DependencyProperty ToolBarActionIdProperty =
            DependencyProperty.Register("ToolBarActionId", typeof(string), typeof(ToolBarActionBase),
            new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(ToolBarActionIdPropertyChanged)));

        #region ctor

        public ToolBarActionBase()
        {
            InitializeToolBarAction();
        }

        /// <summary>
        /// Both properties are re-registered with Inherits so the action picks up resource context
        /// and DataContext from its ancestors, and each change reaches the virtual hooks.
        /// </summary>
        static ToolBarActionBase()
        {
            LocalizedResourceManager.ResourceContextProperty.AddOwner(typeof(ToolBarActionBase));
            LocalizedResourceManager.ResourceContextProperty.OverrideMetadata( typeof(ToolBarActionBase),
                new FrameworkPropertyMetadata( 
                    null,
                    FrameworkPropertyMetadataOptions.Inherits,
                    new PropertyChangedCallback(ResourceContextPropertyChanged)));

            System.Windows.FrameworkElement.DataContextProperty.AddOwner(typeof(ToolBarActionBase));
            System.Windows.FrameworkElement.DataContextProperty.OverrideMetadata(typeof(ToolBarActionBase),
                new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.Inherits,
                    new PropertyChangedCallback(OnDataContextChanged)));
        }

        public static void OnDataContextChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // The direct cast holds because this callback is attached only through the metadata
            // registered for this type.
            ToolBarActionBase ctrl = (ToolBarActionBase)dependencyObject;

            ctrl.OnNewDataContext(e.NewValue);
        }

        protected abstract void OnNewDataContext(object datacontext);

        #endregion

        BindingOnUIModule IBindingOnUIModuleProvider.GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
        {
            return GetBindingOnUIModule(dataLink, parameters);
        }

        /// <summary>
        /// Dependency-property targets get a path rebased onto their own DataContext through
        /// RelativeSource Self. For example, link path "Customer.Name" becomes
        /// "DataContext.Customer.Name", and a null or empty path gives "DataContext". Other targets
        /// use the link's path unchanged.
        /// </summary>
        internal static BindingOnUIModule GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
        {
            BindingOnUIModule bindingOnUIModule = null;

            if (parameters.TargetProperty is DependencyProperty)
            {
                string path = "DataContext";

                if (dataLink.Path != null && !String.IsNullOrEmpty(dataLink.Path.Path))
                {
                    path += "." + dataLink.Path.Path;
                }

                bindingOnUIModule = new BindingOnUIModule(path);
                bindingOnUIModule.RelativeSource = RelativeSource.Self;
            }
            else
            {
                bindingOnUIModule = new BindingOnUIModule();
                bindingOnUIModule.Path = dataLink.Path;
            }

            return bindingOnUIModule;
        }

        #region Localize Management

        private static void ResourceContextPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ToolBarActionBase toolBarActionBase = o as ToolBarActionBase;

            if (toolBarActionBase != null)
            {
                toolBarActionBase.PartialResourceContextChanged((string)e.OldValue, (string)e.NewValue);
            }
        }

        #endregion Localize Management

        #region Override From ActionBase

        /// <summary>
        /// A hidden or unloaded element never lets CanExecute run. Because responseIfNotAllow is
        /// always forced to true, a blocked query answers "can execute" rather than disabling the
        /// control.
        /// </summary>
        protected override bool AllowCanExecutePropagation(object parameter, ref bool responseIfNotAllow)
        {
            bool allowCanExecutePropagation = base.AllowCanExecutePropagation(parameter, ref responseIfNotAllow);

            if (allowCanExecutePropagation)
            {
                // Hide can't allow CanExecute if element is not visible or loaded
                FrameworkElement fe = parameter as FrameworkElement;

                if (fe != null)
                {
                    allowCanExecutePropagation = (fe.IsLoaded && fe.IsVisible);
                }
                else
                {
                    // With no element parameter, the target is the real listener behind
                    // CanExecuteChanged. Having no such listener counts as hidden.
                    UIElement ue = GetTargetUIElement();

                    if (ue == null || !ue.IsVisible)
                    {
                        allowCanExecutePropagation = false;
                    }
                }
            }

            // Never response canExecute to false
            responseIfNotAllow = true;

            return allowCanExecutePropagation;
        }

        /// <summary>
        /// Returns null when nobody listens to CanExecuteChanged or the listener is not a handler
        /// sink.
        /// </summary>
        private UIElement GetTargetUIElement()
        {
            UIElement ue = null;

            // Seek a command target among all the targets
            if (CanExecuteChangedInternal != null)
            {
                if (HandlerSinkHelper.IsHandlerSink(CanExecuteChangedInternal))
                {
                    ue = HandlerSinkHelper.FindRealTargetFromHandlerSinkEventHandler(CanExecuteChangedInternal) as UIElement;
                }
            }

            return ue;
        }

        #endregion Override From ActionBase

        #region Private Methods

        private void PartialResourceContextChanged(string oldValue, string newValue)
        {
            this.OnResourceContextChanged(oldValue, newValue);
        }

        protected virtual void InitializeToolBarAction()
        {
        }

        internal virtual void SetMode(ToolBarMode mode)
        {
            Mode = mode;
        }

        #endregion

        #region Protected & internal Methods

        internal abstract Type GetRibbonElementType();

        internal FrameworkElement AutoGenerateRibbonElement()
        {
            FrameworkElement element = GenerateRibbonElement();
            // The flag is raised after generating, so the next GenerateRibbonElement call hands
            // back this cached element instead of creating another.
            _autoGenerate = true;
            return element;
        }

        internal FrameworkElement GenerateRibbonElement()
        {
            return GenerateRibbonElement(false);
        }

        protected internal virtual FrameworkElement GenerateRibbonElement(bool generateChild)
        {
            // Set only by AutoGenerateRibbonElement, and for one call only: the element built
            // there is returned again instead of building a second one, and the flag is cleared so
            // later calls build new elements.
            if (_autoGenerate)
            {
                _autoGenerate = false;
                return VisualList.First();
            }

            bool checkRights = true;
            ToolBarActionBase controlActionSourceChild = null;
            ToolBarControlActionSource controlActionSource = null;
            ToolBarGroupActionSource groupActionSource = null;

            if (this is ToolBarTabActionSource)
            {
                ToolBarTabActionSource tabActionSource = (ToolBarTabActionSource)this;
                if (tabActionSource.Child != null)
	            {
		            controlActionSourceChild = tabActionSource.Child;
	            }
            }
            else if (this is ToolBarGroupActionSource)
            {
                groupActionSource = (ToolBarGroupActionSource)this;
                if (groupActionSource.Child != null)
	            {
		            controlActionSourceChild = groupActionSource.Child;
	            }
            }
            else if (this is ToolBarControlActionSource)
            {
                controlActionSource = (ToolBarControlActionSource)this;
                if (controlActionSource.Child != null)
	            {
		            controlActionSourceChild = controlActionSource.Child;
	            }
            }
            else
            {
                // A plain action, or a source with no Child, builds its own element, and rights
                // binding is skipped.
                controlActionSourceChild = this;
                checkRights = false;
            }

            // Tab, group and control sources that have a Child delegate to it, so the element
            // comes from the child and lands in the child's VisualList, not in this one.
            if (checkRights && controlActionSourceChild != null)
            {
                FrameworkElement element = controlActionSourceChild.GenerateRibbonElement(true);
                // Rights are copied onto the child's element only for control and group sources,
                // never for a tab.
                if (controlActionSource != null || groupActionSource != null)
                {
                    BindRightsOnGeneratedElement(element);
                }
                // When this source has no local DefaultVisibilityWithRightTypeNone, the element
                // takes the child's value two-way. A local value is copied by
                // BindRightsOnGeneratedElement instead, and only for control and group sources.
                if (this.ReadLocalValue(Lanlavik.Windows.Rights.FunctionManager.DefaultVisibilityWithRightTypeNoneProperty) == DependencyProperty.UnsetValue)
                {
                    Binding visibilityBinding = new Binding();
                    visibilityBinding.Mode = BindingMode.TwoWay;
                    visibilityBinding.Source = controlActionSourceChild;
                    visibilityBinding.Path = new PropertyPath(Lanlavik.Windows.Rights.FunctionManager.DefaultVisibilityWithRightTypeNoneProperty);
                    BindingOperations.SetBinding(element, Lanlavik.Windows.Rights.FunctionManager.DefaultVisibilityWithRightTypeNoneProperty, visibilityBinding);
                }
                return element;
            }
            else
            {
                FrameworkElement ribbonElement = Activator.CreateInstance(GetRibbonElementType()) as FrameworkElement;

                InitializeRibbonElement(ribbonElement);

                // Every element built here is tracked so that DoFinalize, resource-context changes
                // and the auto-generate reuse can reach it.
                VisualList.Add(ribbonElement);

                return ribbonElement;
            }
        }

        private void BindRightsOnGeneratedElement(FrameworkElement ribbonElement)
        {
            if (Lanlavik.Windows.Rights.FunctionManager.GetFunction(this) != null)
            {
                BindProperty(ribbonElement, Lanlavik.Windows.Rights.FunctionManager.FunctionProperty);
            }

            if (this.ReadLocalValue(Lanlavik.Windows.Rights.FunctionManager.OverrideRightTypeProperty) != DependencyProperty.UnsetValue)
            {
                BindProperty(ribbonElement, Lanlavik.Windows.Rights.FunctionManager.OverrideRightTypeProperty);
            }

            if (this.ReadLocalValue(Lanlavik.Windows.Rights.FunctionManager.OverrideVisibilityProperty) != DependencyProperty.UnsetValue)
            {
                BindProperty(ribbonElement, Lanlavik.Windows.Rights.FunctionManager.OverrideVisibilityProperty);
            }

            if (this.ReadLocalValue(Lanlavik.Windows.Rights.FunctionManager.DefaultVisibilityWithRightTypeNoneProperty) != DependencyProperty.UnsetValue)
            {
                BindProperty(ribbonElement, Lanlavik.Windows.Rights.FunctionManager.DefaultVisibilityWithRightTypeNoneProperty);
            }
        }

        private void BindProperty(FrameworkElement ribbonElement, System.Windows.DependencyProperty dp)
        {
            BindingHelper.BindProperty(ribbonElement, dp, this);
        }

        /// <summary>
        /// Name, DataContext, Visibility and IsEnabled flow from the action to the element. Only
        /// Uid is two-way, so a Uid assigned on the element is written back to the action.
        /// </summary>
        virtual internal void InitializeRibbonElement(FrameworkElement element)
        {
            Binding nameBinding = new Binding("Name");
            nameBinding.Source = this;
            element.SetBinding(FrameworkElement.NameProperty, nameBinding);

            Binding dataContextBinding = new Binding("DataContext");
            dataContextBinding.Source = this;
            element.SetBinding(FrameworkElement.DataContextProperty, dataContextBinding);

            Binding visibilityBinding = new Binding("Visibility");
            visibilityBinding.Source = this;
            element.SetBinding(FrameworkElement.VisibilityProperty, visibilityBinding);

            Binding isEnabledBinding = new Binding("IsEnabled");
            isEnabledBinding.Source = this;
            element.SetBinding(FrameworkElement.IsEnabledProperty, isEnabledBinding);

            Binding uidBinding = new Binding("Uid");
            uidBinding.Source = this;
            uidBinding.Mode = BindingMode.TwoWay;
            element.SetBinding(FrameworkElement.UidProperty, uidBinding);
        }

        /// <summary>
        /// Nothing is set when command is null. The tooltip opens below the element, offset by 5
        /// units.
        /// </summary>
        virtual internal void InitializeToolTip(FrameworkElement element, ExtendedRibbonCommand command)
        {
            if (command != null)
            {
                RibbonCommand rc = command as RibbonCommand;

                element.ToolTip = new RibbonToolTip(rc);
                element.SetValue(ToolTipService.PlacementProperty, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                element.SetValue(ToolTipService.VerticalOffsetProperty, 5.0);

                Binding bindingTitle = new Binding("ToolTipTitle");
                bindingTitle.Source = command;

                // The second binding reads the same ToolTipTitle and drives the tooltip's
                // visibility through the converter.
                Binding bindingTitleVisibility = new Binding("ToolTipTitle");
                bindingTitleVisibility.Source = command;
                bindingTitleVisibility.Converter = new RibbonToolTipTitleToVisibilityConverter();

                RibbonToolTip toolTip = element.ToolTip as RibbonToolTip;
                if (toolTip != null)
                {
                    toolTip.SetBinding(RibbonToolTip.TitleProperty, bindingTitle);
                    toolTip.SetBinding(RibbonToolTip.VisibilityProperty, bindingTitleVisibility);
                }
            }
        }

        virtual internal void RemoveIdFromActionManager()
        {
            // nothing to do here
        }

        virtual internal void AddCommandEventHandlers(FrameworkElement element, System.Windows.Input.CanExecuteRoutedEventHandler canExecuteHandler, System.Windows.Input.ExecutedRoutedEventHandler executedHandler)
        {
            // nothing to do here
        }

        virtual internal void RemoveCommandEventHandlers(FrameworkElement element, System.Windows.Input.CanExecuteRoutedEventHandler canExecuteHandler, System.Windows.Input.ExecutedRoutedEventHandler executedHandler)
        {
            // nothing to do here
        }

        /// <summary>
        /// The loop walks backwards so that RemoveAt never shifts an element it has not reached
        /// yet. Handlers are detached before each element is dropped.
        /// </summary>
        protected internal override void DoFinalize()
        {
            for (int i = VisualList.Count - 1; i >= 0; i--)
            {
                RemoveCommandEventHandlers(VisualList[i], _canExecuteEventHandler, _executedEventHandler);
                VisualList.RemoveAt(i);
            }
            // Clearing Parent raises OnParentChanged only when a parent was set.
            Parent = null;

            base.DoFinalize();
        }

        /// <summary>
        /// Unlike DoFinalize, this clears the list without detaching command handlers.
        /// </summary>
        protected internal virtual void CleanVisualList()
        {
            if (HasFilledVisualList())
            {
                VisualList.Clear();
            }
        }

        private bool HasFilledVisualList()
        {
            return VisualList != null && VisualList.Count > 0;
        }

        /// <summary>
        /// The converter reads the values by position: the action itself, then Header, HelpHeader
        /// and Icon. Reordering the bindings breaks the conversion.
        /// </summary>
        internal MultiBinding GetMultiBindingForRibbonCommand(FrameworkElement ribbonElement)
        {
            // Define multibinding for all ribbon commands
            MultiBinding mb = new MultiBinding();

            // Converter needs an item and 3 params in following order :
            Binding binding = new Binding();
            // A binding with no path yields the source object itself.
            binding.Source = this;
            mb.Bindings.Add(binding);

            binding = new Binding("Header");
            binding.Source = this;
            mb.Bindings.Add(binding);

            binding = new Binding("HelpHeader");
            binding.Source = this;
            mb.Bindings.Add(binding);

            binding = new Binding("Icon");
            binding.Source = this;
            mb.Bindings.Add(binding);

            // Finally define multibinding params

            mb.Mode = BindingMode.OneWay;
            mb.Converter = new ToolBarActionBaseToRibbonCommandMultiConverter();

            // Pass the ribbon element as parameter
            mb.ConverterParameter = ribbonElement;

            return mb;
        }

        /// <summary>
        /// In Normal mode the target is replaced by the root ribbon when it is unset, when it has
        /// the same type as minimizedTarget, or when it is a Ribbon with no visual parent. In any
        /// other mode, or with no root, minimizedTarget is used only when the target is unset or is
        /// a Ribbon.
        /// </summary>
        internal void SetCommandTarget(IInputElement minimizedTarget)
        {
            IInputElement target = null;

            ToolBarRootAction root = ToolBarRootAction.GetRootOfToolBarActionBase(this);

            if (root != null && root.Mode == Lanlavik.Windows.Controls.ToolBarMode.Normal)
            {
                Ribbon ribbonControl = this.CommandTarget as Ribbon;

                // si CommandTarget est un Ribbon sans parent, la target doit aussi etre remplacee
                bool replaceTarget = CommandTarget == null ||
                    CommandTarget.GetType() == minimizedTarget.GetType() ||
                    (ribbonControl != null && VisualTreeHelper.GetParent(ribbonControl) == null);

                if (replaceTarget)
                {
                    target = root.Ribbon;
                }
            }
            // Si on cible un ribbon, on change la cible en fonction du mode
            else
            {
                if (CommandTarget == null || (CommandTarget != null && CommandTarget is Microsoft.Windows.Controls.Ribbon.Ribbon))
                {
                    target = minimizedTarget;
                }
            }
            // When no rule chose a replacement, the current CommandTarget is kept as is.
            if (target != null)
            {
                CommandTarget = target;
            }
        }

        #endregion Protected & internal Methods

        #region Properties

        private ToolBarActionBase _parent = null;
        public ToolBarActionBase Parent
        {
            get
            {
                return _parent;
            }

            set
            {
                // OnParentChanged fires only on a real change, so assigning the same parent again
                // is silent.
                if (_parent != value)
                {
                    _parent = value;
                    OnParentChanged();
                }
            }
        }

        virtual protected void OnParentChanged() { }

        /// <summary>
        /// Starts in Normal. SetMode is the virtual entry point for changing it.
        /// </summary>
        private Lanlavik.Windows.Controls.ToolBarMode _mode = Lanlavik.Windows.Controls.ToolBarMode.Normal;
        internal Lanlavik.Windows.Controls.ToolBarMode Mode
        {
            get
            {
                return _mode;
            }

            set
            {
                _mode = value;
            }
        }

        public string ToolBarActionId
        {
            get
            {
                return (string)(GetValue(ToolBarActionIdProperty));
            }
            set
            {
                SetValue(ToolBarActionIdProperty, value);
            }
        }

        private static void ToolBarActionIdPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ToolBarActionBase TBbase = sender as ToolBarActionBase;

            if (TBbase != null)
            {
                string id = (string)e.NewValue;

                // Only a non-empty id triggers registration. Clearing the id does not unregister.
                if (!String.IsNullOrEmpty(id))
                {
                    TBbase.RegisterToolBarAction();
                }
            }
        }

        virtual protected void RegisterToolBarAction() {}

        /// <summary>
        /// Each generated element receives this action's resource context. The refresh runs once
        /// per element, and not at all when nothing has been generated.
        /// </summary>
        protected internal virtual void OnResourceContextChanged(string oldValue, string newValue)
        {
            List<FrameworkElement> list = this.GetRibbonElements();

            foreach (FrameworkElement element in list)
            {
                LocalizedResourceManager.SetResourceContext(element, LocalizedResourceManager.GetResourceContext(this));
                // La valeur a du changer (signifiante) puisque que le ResourceContextChanged est arrivée
                LocalizedResourceManager.RefreshResourceStringFrom(this);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes by callers affect VisualList.
        /// </summary>
        protected List<FrameworkElement> GetRibbonElements()
        {
            return VisualList;
        }

        #endregion Properties
    }
}
