/*
 * Keeps an element's editable state in step with a boolean read-only flag on its data source, and
 * also holds a few helpers for error tooltips, copying bindings and cloning dependency objects.
 * CreateIsReadOnlyBinding binds SourceIsReadOnly to an "IsReadOnly" path built from the element's
 * own binding or DataGrid ItemsSource, with one "DataContext." prefix per UserControl in its data
 * context chain. Each change of that value runs UpdateVisualReadOnly, which asks FunctionManager
 * for rights before writing IsReadOnlyHelper. Writing IsReadOnlyHelper coerces IsTabStop and, in
 * the plain case, sets IsEnabled to its opposite. CreateClone copies writable properties into a
 * new instance of the same runtime type and then raises CloneCreated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Classe contenant des constantes manipulées par le controleur des composants
    /// </summary>
    internal class UIElementUtils
    {
        #region Fields

        /// <summary>
        /// Defaults to false. CreateIsReadOnlyBindingInternal binds it to the source's IsReadOnly
        /// path, and every change of it reruns UpdateVisualReadOnly.
        /// </summary>
        public static readonly DependencyProperty SourceIsReadOnlyProperty = DependencyProperty.RegisterAttached("SourceIsReadOnly", typeof(bool), typeof(UIElementUtils), new UIPropertyMetadata(false, new PropertyChangedCallback(SourceIsReadOnly_PropertyChanged)));
        /// <summary>
        /// Error tool tip attached property
        /// </summary>
        internal static readonly DependencyProperty ErrorToolTipProperty = DependencyProperty.RegisterAttached("ErrorToolTip", typeof(object), typeof(UIElementUtils), new UIPropertyMetadata(null));
        /// <summary>
        /// Holds the element's effective read-only state. Its changed callback may drive IsEnabled,
        /// and its coerce callback falls back to the negation of IsEnabled when no value is set.
        /// </summary>
        internal static readonly DependencyProperty IsReadOnlyHelperProperty = DependencyProperty.RegisterAttached("IsReadOnlyHelper", typeof(bool), typeof(UIElementUtils), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsReadOnlyHelperPropertyChanged), new CoerceValueCallback(IsReadOnlyHelperPropertyCoerce)));
        /// <summary>
        /// Holds the CloneCreated subscribers, which CreateClone invokes after each clone is
        /// filled.
        /// </summary>
        private static readonly WeakEventHandlers _cloneCreatedHandlers = new WeakEventHandlers();

        #endregion

        #region Properties

        #region IsReadOnly

        /// <summary>
        /// Get the source "IsReadOnly" status for a component
        /// </summary>
        public static bool GetSourceIsReadOnly(DependencyObject obj)
        {
            return (bool)obj.GetValue(SourceIsReadOnlyProperty);
        }

        /// <summary>
        /// Set the source "IsReadOnly" status for a component
        /// </summary>
        public static void SetSourceIsReadOnly(DependencyObject obj, bool value)
        {
            obj.SetValue(SourceIsReadOnlyProperty, value);
        }

        /// <summary>
        /// On the 'IsReadOnly' status has changed
        /// </summary>
        static private void SourceIsReadOnly_PropertyChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs e)
        {
            UpdateVisualReadOnly(obj);
        }
        #endregion

        #endregion

        /// <summary>
        /// Occurs when a clone object is created.
        /// </summary>
        public static event EventHandler CloneCreated
        {
            // Subscriptions go to the shared handler store rather than a delegate field on this
            // static class.
            add { _cloneCreatedHandlers.Handlers += value; }
            remove { _cloneCreatedHandlers.Handlers -= value; }
        }

        #region Methods

        public static void PutErrorToolTip(DependencyObject obj, string errorMessage)
        {
            SetErrorToolTip(obj, errorMessage);

            // If the component has the focus, we display the error message otherwise we wait until it has it
            FrameworkElement component = obj as FrameworkElement;
            // IsKeyboardFocusWithin is also true when focus sits on a descendant, so a focused
            // inner text box inside the component opens the tooltip as well.
            if (component != null && component.IsKeyboardFocusWithin)
            {
                ErrorToolTip.OpenToolTip(component);
            }
        }

        public static void RemoveErrorToolTip(DependencyObject obj)
        {
            SetErrorToolTip(obj, null);

            // If the component has the focus, we remove the error message
            FrameworkElement component = obj as FrameworkElement;
            // The message is always cleared from the attached property, but the visible tooltip is
            // closed only while focus is inside the component.
            if (component != null && component.IsKeyboardFocusWithin)
            {
                ErrorToolTip.CloseToolTip();
            }
        }

        /// <summary>
        /// Set the tool tip of the component
        /// </summary>
        /// <param name="obj">Component on which to set tooltip</param>
        /// <param name="value">Value to set as tooltip</param>
        private static void SetErrorToolTip(DependencyObject obj, object value)
        {
            obj.SetValue(ErrorToolTipProperty, value);
        }

        /// <summary>
        /// Inputs that are not FrameworkElements are ignored without any error.
        /// </summary>
        internal static void CreateIsReadOnlyBinding(DependencyObject component)
        {
            FrameworkElement element = component as FrameworkElement;
            if (element != null)
            {
                CreateIsReadOnlyBinding(element);
            }
        }

        /// <summary>
        /// When the element is not yet loaded, the binding is built on its first Loaded event. The
        /// handler then detaches itself, so later reloads do not rebuild it.
        /// </summary>
        internal static void CreateIsReadOnlyBinding(FrameworkElement element)
        {
            if (element.IsLoaded)
            {
                CreateIsReadOnlyBindingInternal(element);
            }
            else
            {
                element.Loaded += new RoutedEventHandler(ElementTarget_Loaded);
            }
        }

        /// <summary>
        /// Example: an element bound to "Order.Customer.Name" whose DataContext is a UserControl
        /// gets the path "DataContext.Order.Customer.IsReadOnly".
        /// </summary>
        private static void CreateIsReadOnlyBindingInternal(FrameworkElement element)
        {
            // Build binding path
            string targetPropertyPath = "IsReadOnly";
            Binding[] bindings = BindingBehavior.GetBindings(element);
            if (bindings != null && bindings.Length > 0)
            {
                // Try to build an IsReadOnly binding with the first found
                targetPropertyPath = BuildPropertyPath(bindings[0], targetPropertyPath);
            }
            else
            {
                Microsoft.Windows.Controls.DataGrid dataGrid = element as Microsoft.Windows.Controls.DataGrid;
                if (dataGrid != null)
                {
                    targetPropertyPath = BuildPropertyPathForDataGrid(dataGrid, targetPropertyPath);
                }
            }

            string datacontextbinding = BuildDataContextPath(element);
            if (!(string.IsNullOrEmpty(datacontextbinding)))
            {
                targetPropertyPath = datacontextbinding + targetPropertyPath;
            }

            // If the path cannot be resolved, the fallback of false makes the source count as
            // editable.
            Binding rightOnDataBinding = new Binding(targetPropertyPath) { FallbackValue = false };
            element.SetBinding(SourceIsReadOnlyProperty, rightOnDataBinding);
        }
        private static string BuildPropertyPath(Binding binding, string targetPropertyName)
        {
            string targetPropertyPath = targetPropertyName;
            if (binding.Path != null && !string.IsNullOrEmpty(binding.Path.Path))
            {
                string propertyPath = binding.Path.Path;
                int indexLastSeparator = propertyPath.LastIndexOf('.');
                // The test needs a dot after the first character. "Order.Total" gives
                // "Order.IsReadOnly", while "Total" or ".Total" keeps plain "IsReadOnly", which is
                // read from the data context itself.
                if (indexLastSeparator > 0)
                {
                    targetPropertyPath = propertyPath.Substring(0, indexLastSeparator) + "." + targetPropertyName;
                }
            }
            return targetPropertyPath;
        }

        /// <summary>
        /// Used only for a DataGrid with no bindings from BindingBehavior. An ItemsSource bound to
        /// "Order.Lines" gives "Order.IsReadOnly", and a grid without an ItemsSource binding keeps
        /// "IsReadOnly".
        /// </summary>
        private static string BuildPropertyPathForDataGrid(Microsoft.Windows.Controls.DataGrid dataGrid, string targetPropertyName)
        {
            string targetPropertyPath = targetPropertyName;
            Binding itemsSourceBinding = BindingOperations.GetBinding(dataGrid, ItemsControl.ItemsSourceProperty);
            if (itemsSourceBinding != null)
            {
                targetPropertyPath = BuildPropertyPath(itemsSourceBinding, targetPropertyName);
            }
            return targetPropertyPath;
        }
        private static string BuildDataContextPath(FrameworkElement element)
        {
            // Each UserControl found through successive DataContext links adds one "DataContext."
            // segment. The first segment is the UserControl the element's own DataContext points
            // to.
            string targetDataContextPathLev2 = string.Empty;
            UserControl context = FindContext(element);

            while (context != null)
            {
                targetDataContextPathLev2 = "DataContext." + targetDataContextPathLev2;
                context = FindContext(context);
            }

            return targetDataContextPathLev2;
        }

        internal static UserControl FindContext(FrameworkElement element)
        {
            UserControl context = null;

            // An element whose DataContext is itself yields no context. Without this check, a
            // UserControl holding itself as its DataContext would keep the loop in
            // BuildDataContextPath running forever.
            if (!((element == element.DataContext)))
            {
                context = element.DataContext as UserControl;
            }
            return context;
        }

        private static void ElementTarget_Loaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            // The binding is built before the handler is removed. The element is loaded at this
            // point, so its data context chain can be walked.
            CreateIsReadOnlyBindingInternal(element);
            element.Loaded -= ElementTarget_Loaded;
        }


        internal static void UpdateVisualReadOnly(DependencyObject element)
        {
            // The direct cast throws InvalidCastException for a DependencyObject that is not a
            // UIElement.
            UIElement uiElement = (UIElement)element;

            RightType? rightType = FunctionManager.GetVisualRightTypeMoreRestrictive(element);
            // The source's read-only flag is applied only when no visual right exists or the right
            // is Update. Any other right hands the element to FunctionManager.RefreshComponent
            // instead.
            if (rightType == null || rightType == RightType.Update)
            {
                if (FunctionManager.GetAcceptsReadOnlyState(uiElement))
                {
                    // Elements implementing IContentHost never get the source flag applied here.
                    if (!(element is IContentHost))
                    {
                        PutReadOnlyState(element, GetSourceIsReadOnly(element));
                    }
                }
            }
            else
            {
                FunctionManager.RefreshComponent(element);
            }
        }


        internal static bool GetReadOnlyState(DependencyObject element)
        {
            return GetIsReadOnlyHelper(element);
        }

        internal static void PutReadOnlyState(DependencyObject element, RightType rightType)
        {
            // Any right other than Update forces read-only. An Update right keeps whatever helper
            // value is already there, so it never clears an existing read-only state.
            PutReadOnlyState(element, rightType != RightType.Update
                                      || GetIsReadOnlyHelper(element));
        }

        private static void PutReadOnlyState(DependencyObject element, bool isReadOnly)
        {
            SetIsReadOnlyHelper(element, isReadOnly);
            // IsTabStop is coerced again after the helper changes, so coercion callbacks that read
            // the helper, such as IsTabStopCoerceUsedInOverideMetadata, see the new value.
            element.CoerceValue(Control.IsTabStopProperty);
        }

        internal static object IsTabStopCoerceUsedInOverideMetadata(DependencyObject sender, object value)
        {
            bool isReadOnly = GetIsReadOnlyHelper(sender);
            if (isReadOnly)
            {
                // A read-only element is forced out of tab navigation, whatever IsTabStop value
                // was requested.
                return false;
            }
            return value;
        }

        /// <summary>
        /// Get the "IsReadOnlyHelper" status for a component
        /// </summary>
        private static bool GetIsReadOnlyHelper(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsReadOnlyHelperProperty);
        }

        /// <summary>
        /// Set the "IsReadOnlyHelper" status for a component
        /// </summary>
        private static void SetIsReadOnlyHelper(DependencyObject obj, bool value)
        {
            if (value)
            {
                // A true value survives only if every descendant inherits its parent's rights. If
                // any descendant at any depth does not inherit, the element is stored as not
                // read-only.
                bool isReadOnly = CheckIfAChildDoesntInheritsRights(obj);
                if (!isReadOnly)
                {
                    value = false;
                }
            }
            obj.SetValue(IsReadOnlyHelperProperty, value);
        }

        /// <summary>
        /// Checks if a parent element is readonly and if one of its child inherits is readonly
        /// if a child doesnt inherit, then the rights of the parent do nto mae sense
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static bool CheckIfAChildDoesntInheritsRights(DependencyObject obj)
        {
            // An element with no visual children counts as read-only. Example: child A inherits,
            // but A's child A1 does not. The recursion into A returns false at A1, the loop
            // breaks, and the result is false.
            bool isReadOnly = true;
            if (VisualTreeHelper.GetChildrenCount(obj) > 0)
            {
                // Stops at the first child that does not inherit rights, or whose subtree holds
                // such a descendant. Otherwise the child's subtree decides.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    DependencyObject childSoft = VisualTreeHelper.GetChild(obj, i);
                    // Each child's inherit flag is checked first. Only an inheriting child is
                    // searched further down.
                    isReadOnly = FunctionManager.GetInheritParentsRights(childSoft);
                    if (isReadOnly)
                    {
                        isReadOnly = CheckIfAChildDoesntInheritsRights(childSoft);
                    }
                    if (!isReadOnly)
                    {
                        break;
                    }
                }
            }

            return isReadOnly;
        }

        /// <summary>
        /// On the 'IsReadOnlyHelper' status has changed
        /// </summary>
        static private void IsReadOnlyHelperPropertyChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            PropertyMetadata md = IsReadOnlyHelperProperty.GetMetadata(sender);
            Delegate[] delegates = md.PropertyChangedCallback.GetInvocationList();
            // When overridden metadata merges extra changed callbacks, the invocation list grows
            // beyond one. Such types then get no automatic IsEnabled update and must handle the
            // read-only state themselves.
            if (delegates.Length == 1) // Only the default value is configurated 
            {
                ((UIElement)sender).IsEnabled = ((!(bool)e.NewValue));
            }
        }

        /// <summary>
        /// Called when value of IsEnabled is coerced.
        /// </summary>
        /// <param name="d">Component</param>
        /// <param name="value">Coerced value</param>
        /// <returns>Coerced value</returns>
        private static object IsReadOnlyHelperPropertyCoerce(DependencyObject d, object value)
        {
            if (value == DependencyProperty.UnsetValue)
            {
                // An unset value is derived from the element's current state: a disabled element
                // counts as read-only.
                return (!((UIElement)d).IsEnabled);
            }
            return value;
        }


        /// <summary>
        /// Returns false, with no change, when any argument is null.
        /// </summary>
        internal static bool BindProperties(DependencyObject sourceObject, DependencyProperty sourceProperty, DependencyObject targetObject, DependencyProperty targetProperty)
        {
            if (sourceObject == null || targetObject == null || sourceProperty == null || targetProperty == null)
            {
                return false;
            }

            // Conserve any existing binding on sourceProperty
            Binding binding = BindingOperations.GetBinding(sourceObject, sourceProperty);

            // Reusing an existing binding that has no explicit Source makes it resolve against the
            // target's own DataContext. The new binding instead points explicitly at
            // sourceObject's property of the same name.
            if (binding == null)
            {
                binding = new Binding(sourceProperty.Name)
                {
                    Source = sourceObject
                };
            }

            BindingOperations.SetBinding(targetObject, targetProperty, binding);

            return true;
        }

        internal static bool IsDefaultValue(DependencyObject obj, DependencyProperty prop)
        {
            // True only when the value comes from the property's default, not from a local value,
            // style, template, inheritance or binding.
            return (DependencyPropertyHelper.GetValueSource(obj, prop)).BaseValueSource == BaseValueSource.Default;
        }


        /// <summary>
        /// Creattes a clone of the given object.
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="objectOriginal"></param>
        /// <returns></returns>
        internal static TObject CreateClone<TObject>(TObject objectOriginal) where TObject : DependencyObject
        {
            Type typeOfObject = objectOriginal.GetType();
            // The clone uses the runtime type, so a derived column is cloned as its own type. That
            // type needs a public parameterless constructor, or Activator throws.
            TObject objectClone = (TObject)Activator.CreateInstance(typeOfObject);
            System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(objectOriginal);
            foreach (System.ComponentModel.PropertyDescriptor property in properties)
            {
                if (!property.IsReadOnly)
                {
                    // Writable dependency properties go through
                    // ExtendedDataGridUtils.SyncDependencyObjectProperty. Other writable
                    // properties are set from the original's getter. Read-only descriptors are
                    // skipped.
                    System.ComponentModel.DependencyPropertyDescriptor dpDescriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(property);
                    if (dpDescriptor != null)
                    {
                        ExtendedDataGridUtils.SyncDependencyObjectProperty(objectOriginal, objectClone, dpDescriptor.DependencyProperty);
                    }
                    else
                    {
                        property.SetValue(objectClone, property.GetValue(objectOriginal));
                    }
                }
            }
            Microsoft.Windows.Controls.DataGridColumn columnOriginal = objectOriginal as Microsoft.Windows.Controls.DataGridColumn;
            if (columnOriginal != null)
            {
                // This cast always succeeds, because the clone was created from the original's
                // runtime type.
                Microsoft.Windows.Controls.DataGridColumn columnClone = objectClone as Microsoft.Windows.Controls.DataGridColumn;
                columnClone.ClipboardContentBindingInternal = columnOriginal.ClipboardContentBindingInternal;
                columnClone.ReportContentBindingInternal = columnOriginal.ReportContentBindingInternal;
            }

            // Raised with a null sender only after all copying is done, so handlers receive a
            // fully populated clone.
            _cloneCreatedHandlers.Invoke(null, new CloneCreatedEventArgs(objectOriginal, objectClone));
            return objectClone;
        }

        /// <summary>
        /// Efface la dependance de la propriete d'etat : IsReadOnlyHelperProperty
        /// </summary>
        /// <param name="uiElement"></param>
        internal static void ResetIsReadOnlyHelperProperty(UIElement uiElement)
        {
            ((DependencyObject)uiElement).SetValue(IsReadOnlyHelperProperty, false);
        }
        #endregion Methods
    }
}
