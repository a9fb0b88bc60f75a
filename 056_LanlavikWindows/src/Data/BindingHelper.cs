using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Documents;
using System.Xml.Serialization;
using System.IO;

using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Reflection;
using Lanlavik.Exceptions;
using LanlavikData = Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik;
// microsoft
using Microsoft.Windows.Controls;
using System.Windows.Input;


namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Déclenche les opérations de validation de saisie dans "Data"
    /// </summary>
    public static class BindingHelper
    {
        #region Private

        #region Fields

        /// <summary>
        /// UpdateSource uses this qualifier to decide which exceptions thrown by
        /// BindingExpression.UpdateSource are rethrown. Every other exception is dropped, and the
        /// outcome is then read from the binding's HasError flag.
        /// </summary>
        private static readonly ExceptionQualifier _exceptionQualifier = new ExceptionQualifier();
        /// <summary>
        /// Set to true by Initialize once all six NeedsUpdate/worker accessors exist, so later
        /// calls reuse them instead of building them again.
        /// </summary>
        private static bool _initialized = false;

        #endregion Fields

        #endregion Private

        #region Public

        #region Properties

        /// <summary>
        /// Exposes the same instance that UpdateSource consults when it filters exceptions, so
        /// whatever a caller does to it affects every update made through this class.
        /// </summary>
        public static ExceptionQualifier ExceptionQualifier
        {
            get { return _exceptionQualifier; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a display message for a failed binding by trying sources in order. A
        /// FormatException becomes the localized invalid-text resource. Any other exception gives
        /// its inner exception's message when there is one, else its own message. With no
        /// exception, ErrorContent.ToString() is used. ValidationError is dereferenced without a
        /// check, so the expression is expected to be in error when this is called.
        /// </summary>
        internal static string GetErrorMessage(BindingExpression bindingExpression)
        {
            string message = string.Empty;

            // Recherche de l'erreur
            if (bindingExpression.ValidationError.Exception != null)
            {
                if (bindingExpression.ValidationError.Exception is FormatException)
                {
                    message = FrameworkResources.Instance.GetString("//Errors.InvalidTextEntered");
                }
                else
                {
                    if (bindingExpression.ValidationError.Exception.InnerException != null)
                        message = bindingExpression.ValidationError.Exception.InnerException.Message;
                    else
                        message = bindingExpression.ValidationError.Exception.Message;
                }
            }
            else if (bindingExpression.ValidationError.ErrorContent != null)
            {
                message = bindingExpression.ValidationError.ErrorContent.ToString();
            }

            // Recherche dans la liste des violations s'il y a une qui concerne ce champ 
            if (string.IsNullOrEmpty(message))
            {
                IViewBaseInternal view;
                string propertyName;
                // Récupérer la vue de la propriété en cours sur le BindingExpression
                GetViewAndPropertyNameOnBindingExpression(bindingExpression, out view, out propertyName);
                if (view != null && !view.PropertiesViolations.Contains(propertyName) && view.HasViolation(BusinessViolationLevel.Error))
                {
                    message = view.ViolationsErrorMessage;
                }
            }
            return message;
        }

        /// <summary>
        /// Indique si la propriété AccessibilityPropertyIsLinked est lié.
        /// </summary>
        /// <param name="dependencyObject">Element</param>
        /// <returns>true si le binding est positionné ou si positionnée directement dans le XAML</returns>
        internal static bool IsAccessibilityPropertyIsLinked(DependencyObject dependencyObject)
        {
            if ((BindingOperations.GetBinding(dependencyObject, Lanlavik.Windows.Rights.FunctionManager.OverrideVisibilityProperty) != null ||
                BindingOperations.GetBinding(dependencyObject, Lanlavik.Windows.Rights.FunctionManager.OverrideRightTypeProperty) != null ||
                BindingOperations.GetBinding(dependencyObject, Lanlavik.Windows.Rights.FunctionManager.FunctionProperty) != null) ||
                 BindingOperations.GetBinding(dependencyObject, UIElement.VisibilityProperty) != null)
                return true;

            return false;
        }

        /// <summary>
        ///  Indique si le BindingExpression en cours a affecté une erreur
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        internal static bool GetHasError(DependencyObject target)
        {
            BindingExpression[] bindingExpressions = BindingBehavior.GetBindingExpressions(target);
            if (bindingExpressions != null)
            {
                foreach (BindingExpression item in bindingExpressions)
                {
                    if (GetHasError(item))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        ///  Indique si le BindingExpression en cours a affecté une erreur
        /// </summary>
        /// <param name="bindingExpression"></param>
        /// <returns></returns>
        internal static bool GetHasError(BindingExpression bindingExpression)
        {
            if (bindingExpression == null)
                throw new ArgumentNullException("bindingExpression");

            bool hasError = bindingExpression.HasError;

            if (hasError)
            {
                // error constater par le framework
                IViewBaseInternal viewSource = GetSourceItem(bindingExpression) as IViewBaseInternal;
                if (viewSource != null)
                {
                    if (viewSource.Violations.Count != 0 || viewSource.PropertiesViolations.Count != 0)
                    {
                        hasError = viewSource.HasViolation(BusinessViolationLevel.Error) ||
                            viewSource.HasPropertiesViolation(BusinessViolationLevel.Error);

                        if (!hasError)
                        {
                            // Il peut etre une exception de type system.*
                            hasError = GetHasErrorSystem(bindingExpression.ValidationError.Exception);
                        }
                    }
                }
            }

            return hasError;
        }

        /// <summary>
        /// Recurses through InnerException down to the innermost exception and reports whether its
        /// full type name starts with "System.", ignoring case. For example, a
        /// TargetInvocationException wrapping a FormatException is judged by the FormatException
        /// and gives true, while a null exception gives false.
        /// </summary>
        private static bool GetHasErrorSystem(Exception exception)
        {
            bool hasError = false;
            if (exception != null)
            {
                if (exception.InnerException != null)
                {
                    hasError = GetHasErrorSystem(exception.InnerException);
                }
                else
                {
                    hasError = exception.GetType().FullName.StartsWith("System.", StringComparison.OrdinalIgnoreCase);
                }
            }
            return hasError;
        }

        /// <summary>Extract Binding properties to make a copy to help design a new binding from existing</summary>
        /// <param name="binding">object dependency property binding</param>
        /// <returns>a copy of binding, but not complete</returns>
        internal static Binding GetCopyBinding(Binding binding)
        {
            if (binding == null)
                return null;

            // create newBinding with base properties
            Binding bindingCopy = new Binding() { Path = binding.Path, Mode = binding.Mode,
                Converter = binding.Converter, ConverterCulture = binding.ConverterCulture, 
                ConverterParameter = binding.ConverterParameter,
                NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated, NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated,
                NotifyOnValidationError = binding.NotifyOnValidationError
            };
            bindingCopy.StringFormat = binding.StringFormat;
            bindingCopy.UpdateSourceTrigger = binding.UpdateSourceTrigger;
            bindingCopy.ValidatesOnExceptions = binding.ValidatesOnExceptions;

            // Copy ValidationRules
            foreach (var rule in binding.ValidationRules)
                bindingCopy.ValidationRules.Add(rule);

            // At most one source selector is copied, with priority Source, then RelativeSource,
            // then ElementName, because a WPF Binding throws when more than one of them is set.
            if (binding.Source != null)
                bindingCopy.Source = binding.Source;
            else if (binding.RelativeSource != null)
                bindingCopy.RelativeSource = binding.RelativeSource;
            else if (!string.IsNullOrEmpty(binding.ElementName))
                bindingCopy.ElementName = binding.ElementName;

            return bindingCopy;
        }

        /// <summary>Retourne le composant ayant le focus</summary>
        public static FrameworkElement GetFocusComponent()
        {
            // Keyboard.FocusedElement is cast with as, so a focused element that is not a
            // FrameworkElement reaches GetRealComponent as null.
            return Lanlavik.Windows.Media.ExtendedVisualTreeHelper.GetRealComponent(Keyboard.FocusedElement as FrameworkElement);
        }

        /// <summary>
        /// Get binding expressions of the focused element with databinding
        /// </summary>
        internal static BindingExpression[] GetBindingExpressionsOfFocusComponent()
        {
            // Returns null when nothing is focused, because GetBindingExpressions turns a null
            // element into a null array.
            FrameworkElement fe = GetFocusComponent();
            return GetBindingExpressions(fe);
        }

        /// <summary>
        /// Get binding expressions of FrameworkElement
        /// </summary>
        internal static BindingExpression[] GetBindingExpressions(FrameworkElement element)
        {
            // A null element gives a null array rather than an empty one, so callers must check
            // for null before iterating.
            BindingExpression[] bindingExpressions = null;

            // Check whether the element is null
            if (element != null)
            {
                bindingExpressions = BindingBehavior.GetBindingExpressions(element);
            }


            return bindingExpressions;
        }

        /// <summary>
        /// Declenche la validation de la saisie du composant ayant le focus
        /// </summary>
        /// <returns>false si il y a des erreurs</returns>
        public static bool UpdateSourceFromFocusedElement()
        {
            // Validates all bindings of the focused element with no owner filter. It does not
            // disable property-changing errors and does not roll back on failure.
            return UpdateSourceFromFocusedElement(null);
        }

        /// <summary>
        /// Déclenche la validation de la saisie du composant ayant le focus
        /// et si il est invalide (peut rendre la saisie plus intuitive)
        /// </summary>
        public static bool UpdateSourceFromFocusedElementOrCancelIfError()
        {
            // A failed validation here rolls the control back to the source value, and the method
            // then returns true, so the caller is not told about the rejected input.
            return UpdateSourceFromFocusedElement(null, false, true);
        }

        /// <summary>
        /// Déclenche la validation de la saisie du composant ayant le focus (peut rendre la saisie plus intuitive)
        /// </summary>
        /// <param name="disablePropertyChangingError">Evite de déclencher le UpdateSource du binding</param>
        /// <returns>false si il y a des erreurs</returns>
        internal static bool UpdateSourceFromFocusedElement(bool disablePropertyChangingError)
        {
            // Only changes whether the views' DisablePropertyChangingError is switched on while
            // the update runs; there is no owner filter and no rollback.
            return UpdateSourceFromFocusedElement(null, disablePropertyChangingError, false);
        }

        /// <summary>
        /// Déclenche la validation de la saisie du composant ayant le focus (peut rendre la saisie plus intuitive)
        /// </summary>
        /// <param name="sourceItemForBindingExpression">Si il existe un binding expression (peut avoir plusieurs) qui est le owner
        /// de cette item il ignore. L'item passé en paramètre est le owner.</param>
        /// <returns>false si il y a des erreurs</returns>
        public static bool UpdateSourceFromFocusedElement(object sourceItemForBindingExpression)
        {
            // The item filters which expressions may trigger the update; see
            // BindingExpressionSourceIsOwnerOf for the matching rule.
            return UpdateSourceFromFocusedElement(sourceItemForBindingExpression, false, false);
        }

        /// <summary>
        /// Déclenche la validation de la saisie du composant ayant le focus (peut rendre la saisie plus intuitive)
        /// </summary>
        /// <param name="sourceItemForBindingExpression">Si il existe un binding expression (peut avoir plusieurs) qui est le owner
        /// de cette item il ignore. L'item passé en paramètre est le owner.</param>
        /// <param name="disablePropertyChangingError">Evite de déclencher le UpdateSource du binding</param>
        /// <param name="cancelIfNotValidatedUpdating">Annule les changements si erreur</param>
        /// <returns>false si il y a des erreurs</returns>
        internal static bool UpdateSourceFromFocusedElement(object sourceItemForBindingExpression, bool disablePropertyChangingError, bool cancelIfNotValidatedUpdating)
        {
            // The whole array of expressions is validated by the first expression that passes the
            // owner filter, and the method returns from inside the loop at that point, so at most
            // one validation pass runs per call. When the focused element has no bindings, or no
            // expression passes the filter, the method returns true.
            BindingExpression[] bindingExpressions = null;
            DependencyObject focusComponent = GetFocusComponent();

            if (focusComponent != null)
            {
                bindingExpressions = BindingBehavior.GetBindingExpressions(focusComponent);
            }

            if (bindingExpressions != null)
            {
                // The direct cast holds because the focus component comes from a FrameworkElement,
                // which implements IInputElement.
                IInputElement element = (IInputElement)focusComponent;
                foreach (BindingExpression bindingExpression in bindingExpressions)
                {
                    // Eviter de déclencher les erreurs sur le ViewModels
                    IViewBaseInternal viewSource = GetSourceItem(bindingExpression) as IViewBaseInternal;
                    bool prevDisablePropertyChangingErrorViewSource = false;

                    if (viewSource != null)
                    {
                        // The previous flag is kept so the finally block can restore it even when
                        // validation throws or returns early. The change applies only to the view
                        // behind the expression being examined in this iteration.
                        prevDisablePropertyChangingErrorViewSource = viewSource.DisablePropertyChangingError;
                        
                        // Set Value
                        viewSource.DisablePropertyChangingError = disablePropertyChangingError;
                    }

                    try
                    {
                        // A null filter accepts every expression; otherwise only an expression
                        // whose source the given item owns starts the update.
                        if (sourceItemForBindingExpression == null ||
                           BindingExpressionSourceIsOwnerOf(bindingExpression, sourceItemForBindingExpression))
                        {

                            // Framework Internal Case
                            IUpdatableBindingBehavior updatableBindingBehavior = BindingBehavior.GetBindingBehavior(focusComponent);
                            if (updatableBindingBehavior != null)
                            {
                                // On the behavior path, a failed validation with cancel requested
                                // rolls back and reports true. Otherwise the result is true only
                                // when validated and the error was not local. Example: IsValidated
                                // true with IsLocalError true gives false.
                                var validationResult = updatableBindingBehavior.UpdateSourceOfBindingExpression(bindingExpressions, element);

                                if (!validationResult.IsValidated && cancelIfNotValidatedUpdating)
                                {
                                    // cancel changes
                                    updatableBindingBehavior.CancelOnBindingExpression(bindingExpressions, element);
                                    return true;
                                }

                                return validationResult.IsValidated && !validationResult.IsLocalError;
                            }
                            else
                            {
                                // Old Case
                                UpdateSourceValidation validationResult = new UpdateSourceValidation(bindingExpressions);
                                // The result starts as validated so that, when NeedUpdateSource
                                // finds nothing pending, UpdateSourceOfBindingExpression leaves it
                                // untouched and the method reports success.
                                validationResult.IsValidated = true;

                                UpdateSourceOfBindingExpression(validationResult);

                                // Rolls the targets back when a cancelable property descriptor
                                // asked for it during the update.
                                if (validationResult.IsCanceled)
                                    CancelOfBindingExpression(bindingExpressions);

                                // Unlike the behavior path, this path does not consult
                                // IsLocalError; only IsValidated decides the result.
                                bool updated = validationResult.IsValidated;

                                if (!updated && cancelIfNotValidatedUpdating)
                                {
                                    CancelOfBindingExpression(bindingExpressions);

                                    return true;
                                }

                                return updated;
                            }

                        }
                    }
                    finally
                    {
                        if (viewSource != null)
                        {
                            // Restore
                            viewSource.DisablePropertyChangingError = prevDisablePropertyChangingErrorViewSource;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Meme clas que BindingExpression.IsOwnerOf mais moins restrictif
        /// </summary>
        private static bool BindingExpressionSourceIsOwnerOf(BindingExpression bindingExpression, object item)
        {
            // Returns true when the item is not an IOwnedBindableObjectBaseInternal, so an
            // ordinary object never filters an expression out. Otherwise the item's IsOwnerOf is
            // asked about the expression's internal SourceItem, not its DataItem.
            object bindingExpressionOwner = GetSourceItem(bindingExpression);

            IOwnedBindableObjectBaseInternal ownedBindableObjectBaseInternal = item as IOwnedBindableObjectBaseInternal;
            if (ownedBindableObjectBaseInternal != null)
                return ownedBindableObjectBaseInternal.IsOwnerOf(bindingExpressionOwner);

            return true;
        }


        internal static object GetSourceItem(BindingExpression be)
        {
            // Reads WPF's non-public BindingExpression.SourceItem. The accessor is built on the
            // first call and cached in _piSourceItem. The rest of this class pairs the result with
            // the last segment of the binding path, treating it as the object that owns the bound
            // property.
            if (_piSourceItem == null)
            {
                _piSourceItem = PropertyAccessorHelper.GetFastAccessor(typeof(BindingExpression), "SourceItem", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            return _piSourceItem.GetValue(be);
        }

        internal static bool SourceItemIsNull(object source)
        {
            // BindingExpression keeps a private static sentinel named NullDataItem. It is read
            // once by reflection and cached, then compared by reference. The method returns true
            // for null or for that sentinel, which is what SourceItem yields when there is no real
            // source.
            if (_fiNullDataItem == null)
            {
                _fiNullDataItem = typeof(BindingExpression).GetField("NullDataItem", BindingFlags.Static | BindingFlags.NonPublic);
                NullDataItem = _fiNullDataItem.GetValue(null);
            }
            return source == null || source == NullDataItem;
        }

        internal static Type GetSourceType(BindingExpression bindingExpression)
        {
            // Resolves the CLR type of the bound source property, in this order: a dynamic cell's
            // Property.PropertyType (the cell comes from the source itself or from a DynamicRow by
            // property name); a public reflected property; a TypeDescriptor property, returned at
            // once; an "UpdatedEntity" property whose value is searched again by the same name;
            // and for a generic IList, the first generic argument. Returns null when the source is
            // null, is the sentinel, or nothing matches.
            Type propType = null;
            object sourceItem = GetSourceItem(bindingExpression);
            if (!SourceItemIsNull(sourceItem))
            {
                string propName = GetSourcePropertyName(bindingExpression);
                IDynamicCellBase dependentVM = sourceItem as IDynamicCellBase;
                if (dependentVM == null)
                {
                    DynamicRow row = sourceItem as DynamicRow;
                    if (row != null)
                        dependentVM = row.GetCell(propName);
                }
                if (dependentVM != null)
                    propType = dependentVM.Property.PropertyType;
                else
                {
                    PropertyInfo propInfo = sourceItem.GetType().GetProperty(propName);
                    if (propInfo == null)
                    {
                        PropertyDescriptorCollection descriptionCollection = TypeDescriptor.GetProperties(sourceItem);
                        if (descriptionCollection != null)
                        {
                            PropertyDescriptor pd = descriptionCollection.Find(propName, false);
                            if (pd != null)
                                return pd.PropertyType;
                        }
                    }

                    // Second chance
                    if (propInfo == null)
                    {
                        PropertyInfo updatedEntityPropertyInfo = sourceItem.GetType().GetProperty("UpdatedEntity");

                        if (updatedEntityPropertyInfo != null)
                        {
                            sourceItem = updatedEntityPropertyInfo.GetValue(sourceItem, null);
                
                            if (sourceItem != null)
                                propInfo = sourceItem.GetType().GetProperty(propName);
                        }
                        else
                        {
                            // Reached only when the source has no UpdatedEntity property. Example:
                            // a List<string> source with property name "[0]" has no such CLR or
                            // descriptor property, is generic and an IList, and the name ends with
                            // "]", so the result is typeof(string).
                            if (sourceItem.GetType().IsGenericType && sourceItem is IList)
                            {
                                if (propName.EndsWith("]", StringComparison.Ordinal))
                                {
                                    Type[] types = sourceItem.GetType().GetGenericArguments();
                                    Type firstType = types[0];
                                    return firstType;
                                }
                            }
                        }
                    }

                    if (propInfo != null)
                        propType = propInfo.PropertyType;
                }
            }
            return propType;
        }

        internal static DependencyObject GetTargetElement(BindingExpression be)
        {
            // Reads the non-public TargetElement through an accessor cached in _piTargetElement on
            // first use. Returns null when the value is not a DependencyObject.
            if (_piTargetElement == null)
            {
                _piTargetElement = PropertyAccessorHelper.GetFastAccessor(typeof(BindingExpression), "TargetElement", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            return _piTargetElement.GetValue(be) as DependencyObject;
        }

        internal static string GetSourcePropertyName(BindingExpression be)
        {
            // Dynamic cells supply their own BindingPropertyName. Otherwise the last dot-separated
            // segment of the binding path is used: "Order.Customer.Name" gives "Name", "Lines[0]"
            // stays whole, and a path without dots is returned unchanged.
            IDynamicCellBase idt = GetSourceItem(be) as IDynamicCellBase;
            if (idt != null)
                return idt.BindingPropertyName;

            string[] path = be.ParentBinding.Path.Path.Split(new char[] { '.' });
            return path[path.Length - 1];
        }

        /// <summary>
        /// Permet d'initialiser les attributes et propriétés static de la classe
        /// </summary>
        private static void Initialize(BindingExpression be)
        {
            // Builds accessors for NeedsUpdate, IsReflective and IsInTransfer on
            // BindingExpressionBase and for Worker on BindingExpression. CanUpdate and SourceItem
            // are built on the runtime type of the first expression's worker. The worker is
            // dereferenced, so the first expression passed in must have one. Later expressions
            // reuse these accessors whatever their worker type.
            if (!_initialized)
            {
                _piNeedsUpdate = PropertyAccessorHelper.GetFastAccessor(typeof(BindingExpressionBase), "NeedsUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
                _piIsReflective = PropertyAccessorHelper.GetFastAccessor(typeof(BindingExpressionBase), "IsReflective", BindingFlags.NonPublic | BindingFlags.Instance);
                _piIsInTransfer = PropertyAccessorHelper.GetFastAccessor(typeof(BindingExpressionBase), "IsInTransfer", BindingFlags.NonPublic | BindingFlags.Instance);
                _piWorker = PropertyAccessorHelper.GetFastAccessor(typeof(BindingExpression), "Worker", BindingFlags.NonPublic | BindingFlags.Instance);
                _piWorkerCanUpdate = PropertyAccessorHelper.GetFastAccessor(_piWorker.GetValue(be).GetType(), "CanUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
                _piWorkerSourceItem = PropertyAccessorHelper.GetFastAccessor(_piWorker.GetValue(be).GetType(), "SourceItem", BindingFlags.NonPublic | BindingFlags.Instance);
                _initialized = true;
            }
        }

        internal static bool NeedUpdate(BindingExpression be)
        {
            Initialize(be);
            // True only when WPF flags the expression as NeedsUpdate and IsReflective, not
            // IsInTransfer, with a worker present whose CanUpdate is true. If the worker is null,
            // the first negated group is already true, so the || short-circuits and CanUpdate is
            // never read on a null worker.
            if (!((bool)_piNeedsUpdate.GetValue(be) && (bool)_piIsReflective.GetValue(be) &&
                !(bool)_piIsInTransfer.GetValue(be) && _piWorker.GetValue(be) != null) ||
                !(bool)_piWorkerCanUpdate.GetValue(_piWorker.GetValue(be)))
            {
                return false;
            }
            return true;
        }

        internal static void SetNeedUpdateFalse(BindingExpression be, object source)
        {
            Initialize(be);
            // NeedsUpdate is cleared only when the expression is really bound to the given source.
            // Otherwise the pending flag is left as it is, so another object cannot clear an
            // update it did not make.
            if (IsBindingExpressionOn(be, source))
            {
                _piNeedsUpdate.SetValue(be, false);
            }
        }

        internal static void SetNeedUpdateTrue(BindingExpression be)
        {
            Initialize(be);
            // Marks the expression as pending again. UpdateSource uses this after a confirmed
            // error, so the rejected value still counts as needing update and can be cancelled or
            // retried.
            _piNeedsUpdate.SetValue(be, true);
        }

        internal static bool IsBindingExpressionOn(BindingExpression be, object source)
        {
            Initialize(be);
            object worker = _piWorker.GetValue(be);
            // Both comparisons are by reference: the source matches either the root DataItem or
            // the worker's SourceItem, which is the owner of the last path segment.
            return be.DataItem == source || (worker != null && _piWorkerSourceItem.GetValue(worker) == source);
        }

        /// <summary>
        /// Follows a chain of bindings from control to control until it reaches a view model. The
        /// owner is ResolvedSource when it has a property name, else DataItem. If the owner is a
        /// DependencyObject, its property is found by name, and the binding expression set on that
        /// dependency property is taken and searched recursively. The expression whose source is a
        /// Lanlavik IEditableObject is returned; null means no such chain.
        /// </summary>
        internal static BindingExpression FindBindingExpressionView(BindingExpression bindingExpression)
        {
            if (bindingExpression == null)
                throw new ArgumentNullException("bindingExpression");

            // Check whether the ResolvedSource of the BindingExpression is a DependencyObject
            bool useResolvedSource = bindingExpression.ResolvedSource != null && !string.IsNullOrEmpty(bindingExpression.ResolvedSourcePropertyName);

            DependencyObject owner = (useResolvedSource ? bindingExpression.ResolvedSource : bindingExpression.DataItem) as DependencyObject;

            if (owner != null)
            {
                BindingExpression newBindingExpression = bindingExpression;

                //check whether the object which refers to the BindingExpression is a UIControl
                PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(owner);
                // Without a resolved source, the whole path string is searched, so a dotted path
                // such as "A.B" finds no descriptor and the method ends with null. A descriptor
                // that is not a dependency property also returns null.
                PropertyDescriptor propertyDescriptor = useResolvedSource
                    ? descriptorCollection.Find(newBindingExpression.ResolvedSourcePropertyName, false)
                    : descriptorCollection.Find(newBindingExpression.ParentBinding.Path.Path, false);
                if (propertyDescriptor != null)
                {
                    DependencyPropertyDescriptor dependencyPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(propertyDescriptor);
                    if (dependencyPropertyDescriptor == null)
                        return null;

                    newBindingExpression = BindingOperations.GetBindingExpression(owner, dependencyPropertyDescriptor.DependencyProperty);
                    if (newBindingExpression != null)
                        return FindBindingExpressionView(newBindingExpression);
                }
            }
            // We arrive to the view model
            else if (useResolvedSource && bindingExpression.ResolvedSource is LanlavikData.IEditableObject
                || !useResolvedSource && bindingExpression.DataItem is LanlavikData.IEditableObject)
            {
                return bindingExpression;
            }

            // Any view
            return null;
        }

        internal static IViewBaseInternal FindViewSourceFromBindingExpression(BindingExpression bindingExpression)
        {
            // Returns the view behind the expression. It first tries GetSourceItemView, which
            // covers the view model itself or a dynamic cell's reference object. If the source is
            // a UIControl, it follows the binding chain with FindBindingExpressionView and casts
            // that expression's source item. Null when neither applies or the input is null.
            if (bindingExpression == null)
                return null;

            object sourceItem = GetSourceItem(bindingExpression);

            IViewBaseInternal sourceItemView = GetSourceItemView(bindingExpression);

            if (sourceItemView != null)
                return sourceItemView;

            UIControl uiControlSourceItem = sourceItem as UIControl;

            if (uiControlSourceItem != null)
            {
                BindingExpression newBindingExpression = FindBindingExpressionView(bindingExpression);

                if (newBindingExpression == null)
                    return null;

                return GetSourceItem(newBindingExpression) as IViewBaseInternal;
            }

            return null;
        }

        /// <summary>
        /// Met à jour la source à l'aide de(s) la /des BindingExpression(s) fourni(es)
        /// </summary>
        /// <param name="bindingExpressions">
        /// Array de BindingExpression POUVANT ETRE NULL
        /// </param>
        /// <param name="isLocalError">Indicates whether the problems occured were local.</param>
        /// <returns>
        /// Retourne 'true' à la fin d'un traitement correct
        /// </returns>
        internal static bool UpdateSource(BindingExpression[] bindingExpressions, out bool isLocalError)
        {
            // The array must be non-null. Processing stops at the first expression whose update
            // fails, so later expressions are not pushed. isLocalError is overwritten by each call
            // and reflects the last expression processed.
            isLocalError = false;
            // Met à jour les BindingExpressions de chaque composant cible
            foreach (BindingExpression bindingExpression in bindingExpressions)
            {
                if (!UpdateSource(bindingExpression, out isLocalError))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// For each pending expression, it clears that property's current violations and raises
        /// PropertyChanged. It then adds back the violations saved by SaveDataOnBindingExpression
        /// and removes the entry when it ends up empty. For sources that are not views,
        /// IDispatchContentError cancels by property name instead. Afterwards UpdateTarget pulls
        /// the source value back into the control and NeedsUpdate is cleared. Always returns true.
        /// </summary>
        internal static bool CancelUpdateTarget(BindingExpression[] bindingExpressions)
        {
            // Met à jour les BindingExpressions de chaque composant cible
            foreach (BindingExpression bindingExpression in bindingExpressions)
            {
                // Null entries are skipped here, unlike in UpdateSource, which dereferences every
                // entry.
                if (bindingExpression == null)
                    // skip
                    continue;

                // Cancel the changes only if needed
                if (NeedUpdate(bindingExpression))
                {
                    IViewBaseInternal view;
                    string bindingPropertyName;
                    GetViewAndPropertyNameOnBindingExpression(bindingExpression, out view, out bindingPropertyName);
                    if (view != null)
                    {
                        // remove specific Property Violation
                        BusinessViolationCollection propertyViolationsCollection = view.PropertiesViolations[bindingPropertyName];
                        if (propertyViolationsCollection != null)
                        {
                            propertyViolationsCollection.Clear();
                            view.RaisePropertyChanged(bindingPropertyName);
                        }

                        // The snapshot is taken by SaveDataOnBindingExpression before the edit;
                        // its violations are appended to the property's collection after the
                        // current ones were cleared.
                        if (view.OldCurrentPropertyViolation != null)
                        {
                            //reput old values
                            if (propertyViolationsCollection == null)
                                propertyViolationsCollection = new BusinessViolationCollection();
                            foreach (BusinessViolation violation in view.OldCurrentPropertyViolation)
                            {
                                propertyViolationsCollection.Add(violation);
                            }
                        }

                        // An emptied collection is removed from the view so that
                        // PropertiesViolations no longer reports this property.
                        if (propertyViolationsCollection != null && propertyViolationsCollection.Count == 0)
                            view.PropertiesViolations.Remove(propertyViolationsCollection);
                    }
                    else
                    {
                        IDispatchContentError dispatchError = GetSourceItem(bindingExpression) as IDispatchContentError;
                        if (dispatchError != null)
                            dispatchError.CancelUpdateTarget(bindingPropertyName);
                    }

                    // Overwrites the control's typed value with the current source value, which is
                    // what makes the cancel visible.
                    bindingExpression.UpdateTarget();

                    // repasse à false
                    BindingHelper.SetNeedUpdateFalse(bindingExpression, bindingExpression.DataItem);
                }
            }
            return true;
        }

        internal static void CancelBindingExpressionFromObject(string propertyName, DependencyObject target)
        {
            // Cancels, one at a time through the target's behavior, each expression whose source
            // property name equals propertyName (ordinal, case-sensitive). Nothing happens when
            // the target has no behavior or no bindings.
            BindingExpression[] bindingExpressions = BindingBehavior.GetBindingExpressions(target);

            if (bindingExpressions != null && bindingExpressions.Length > 0)
            {
                foreach (BindingExpression bindingExpression in bindingExpressions)
                {
                    if (GetSourcePropertyName(bindingExpression).Equals(propertyName))
                    {
                        IUpdatableBindingBehavior updatableBindingBehavior = BindingBehavior.GetBindingBehavior(target);

                        if (updatableBindingBehavior != null)
                        {
                            updatableBindingBehavior.CancelOnBindingExpression(new BindingExpression[] { bindingExpression }, (IInputElement)target);
                        }
                    }
                }
            }
        }

        internal static bool NeedUpdateSource(BindingExpression[] bindingExpressions)
        {
            // Lets the component synchronize its value before the pending check.
            return NeedUpdateSource(bindingExpressions, true);
        }

        internal static bool NeedUpdateSource(BindingExpression[] bindingExpressions, bool synchronizeComponent)
        {
            // A null or empty array never needs an update. With synchronizeComponent, the behavior
            // of the first expression's target element is asked first, and a true answer wins.
            // Otherwise the result is true if any expression passes NeedUpdate.
            if (bindingExpressions == null || bindingExpressions.Length == 0)
                return false;

            if (synchronizeComponent)
            {
                DependencyObject targetElement = GetTargetElement(bindingExpressions[0]);

                if (targetElement != null)
                {
                    BindingBehavior bindingBehavior = BindingBehavior.GetBindingBehavior(targetElement);
                    if (bindingBehavior != null)
                    {
                        // BindingBehavior is expected to implement IUpdatableBindingBehavior; the
                        // direct cast throws otherwise.
                        if (((IUpdatableBindingBehavior)bindingBehavior).SynchronizeComponentAndNeedUpdate(bindingExpressions, (IInputElement)targetElement))
                            return true;
                    }
                }
            }

            foreach (BindingExpression bindingExpression in bindingExpressions)
            {
                if (NeedUpdate(bindingExpression))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Mise à jour de la source à partir du binding en paramètre
        /// </summary>
        /// <param name="bindingExpression">Binding à analyser</param>
        /// <returns>false si la mise à jour a échoué</returns>
        internal static bool UpdateSource(BindingExpression bindingExpression, out bool isLocalError)
        {
            // Pushes one expression to its source and turns the outcome into success or failure.
            // It skips expressions whose converter cannot write back, marks which property the
            // user is changing, clears the old validation error and updates while dropping
            // non-critical exceptions. Then it inspects HasError, property violations and the
            // general error message. isLocalError is set only on the view path with an error.
            isLocalError = false;
            // A skipped expression counts as a successful update.
            if (MustAvoidUpdateSource(bindingExpression))
                return true;

            // do this to find the owner item of bindingExepression
            BindingExpression newBindingExpression = FindBindingExpressionView(bindingExpression);
            if (newBindingExpression == null)
                newBindingExpression = bindingExpression;

            IViewBaseInternal viewBase;
            string lastPropertyChanging;
            GetViewAndPropertyNameOnBindingExpression(newBindingExpression, out viewBase, out lastPropertyChanging);
            if (viewBase != null)
            {
                // PropertyChangingByVisual is set only while UpdateSource runs, because the
                // finally block below resets it to null.
                viewBase.PropertyChangingByVisual = lastPropertyChanging;
            }

            // Remove old validation
            Validation.ClearInvalid(bindingExpression);

            try
            {
                try
                {
                    bindingExpression.UpdateSource();
                }
                catch (System.Exception ex)
                {
                    if (ExceptionQualifier.IsCriticalException(ex))
                        throw;
                }
            }
            finally
            {
                if (viewBase != null)
                {
                    viewBase.PropertyChangingByVisual = null;
                }
            }

            // An error has occured during validating. Keep focus on this element
            if (bindingExpression.HasError)
            {
                // marque a refaire apres coup
                if (GetHasError(bindingExpression))
                {
                    BindingHelper.SetNeedUpdateTrue(bindingExpression);
                }

                if (viewBase != null)
                {
                    try
                    {
                        bool hasError = false;
                        // For the property just changed, every violation with ShowType Message is
                        // joined into one warning, and any Error-level violation makes the update
                        // fail.
                        BusinessViolationCollection pviolations = viewBase.PropertiesViolations[lastPropertyChanging];
                        if (pviolations != null)
                        {
                            StringBuilder message = new StringBuilder();
                            foreach (BusinessViolation violation in pviolations)
                            {
                                if (violation.ShowType == ShowTypes.Message)
                                {
                                    StringHelper.AppendMessage(message, violation.Message);
                                }

                                if (violation.Level == BusinessViolationLevel.Error && !hasError)
                                {
                                    hasError = true;
                                }
                            }

                            string messageString = message.ToString();

                            // The warning is shown only when a dialog box service is registered;
                            // otherwise the message is built and discarded.
                            if (!string.IsNullOrEmpty(messageString))
                            {
                                IDialogBoxService diagBoxService = DialogBox.DialogBoxService;

                                if (diagBoxService != null)
                                {
                                    DialogBox.WarningDispatched(messageString);
                                }
                            }
                        }

                        // Display that on Labels
                        if (!hasError && pviolations == null)
                        {
                            // checked for DataGridBehavior En cours d'édition
                            FrameworkElement fe = GetTargetElement(bindingExpression) as FrameworkElement;
                            bool feInErrorState = Validation.GetErrorTemplate(fe) == null;
                            if (feInErrorState)
                            {
                                if (fe.Parent is global::Microsoft.Windows.Controls.DataGridCell)
                                {
                                    feInErrorState = Validation.GetErrorTemplate((global::Microsoft.Windows.Controls.DataGridCell)fe.Parent) == null;
                                }
                            }
                            if (feInErrorState)
                            {
                                string message = GetErrorMessage(bindingExpression);

                                if (!string.IsNullOrEmpty(message))
                                {
                                    IDialogBoxService diagBoxService = DialogBox.DialogBoxService;

                                    if (diagBoxService != null)
                                    {
                                        DialogBox.WarningDispatched(message);
                                    }
                                }
                            }

                            // A view with no Error-level violation makes the update fail here. A
                            // view that has one continues below, and since hasError is still false
                            // it reports success along with isLocalError.
                            if (!viewBase.HasViolation(BusinessViolationLevel.Error))
                                return false;
                        }

                        // Example: editing "Name" when the view's LastPropertyChangingInError is
                        // "Name" gives a local error; the finally block then empties the field so
                        // the next update starts clean.
                        isLocalError = viewBase.LastPropertyChangingInError.Equals(lastPropertyChanging);

                        // mise à jour impossible
                        return !hasError;

                    }
                    finally
                    {
                        viewBase.LastPropertyChangingInError = string.Empty;
                    }
                }
                // The binding is in error but no view was found, so the update simply fails.
                return false;
            }

            //mise à jour réussie
            return true;
        }

        internal static IViewBaseInternal GetSourceItemView(BindingExpression bindingExpression)
        {
            // Resolves the view in order: the source item itself, a dynamic cell source, or the
            // cell that a DynamicRow holds for the property name. A cell yields its
            // ReferenceObject when that is a view. Returns null otherwise.
            object sourceItem = GetSourceItem(bindingExpression);

            // ok ViewModel directly
            IViewBaseInternal viewBase = sourceItem as IViewBaseInternal;

            if (viewBase == null)
            {
                IDynamicCellBase dynamicCell = sourceItem as IDynamicCellBase;

                if (dynamicCell == null)
                {
                    DynamicRow dynamicRow = sourceItem as DynamicRow;
                    if (dynamicRow != null)
                    {
                        dynamicCell = dynamicRow.GetCell(GetSourcePropertyName(bindingExpression));
                    }
                }

                // by exemple : DynamicCell
                if (dynamicCell != null)
                {
                    viewBase = dynamicCell.ReferenceObject as IViewBaseInternal;
                }
            }

            return viewBase;
        }

        internal static void SaveDataOnBindingExpression(BindingExpression[] bindingExpressions)
        {
            // Snapshots each bound property's current violations into the view's
            // OldCurrentPropertyViolation, or sets it to null when there are none. The entries are
            // copied into a new collection so that clearing the live collection during a cancel
            // leaves the snapshot intact. Several expressions on the same view overwrite each
            // other, so the last one processed wins.
            foreach (BindingExpression bindingExpression in bindingExpressions)
            {
                if (bindingExpression != null)
                {
                    IViewBaseInternal viewBase = GetSourceItem(bindingExpression) as IViewBaseInternal;

                    if (viewBase != null)
                    {
                        BusinessViolationCollection propertyViolationSave = viewBase.PropertiesViolations[GetSourcePropertyName(bindingExpression)];

                        if (propertyViolationSave != null && propertyViolationSave.Count > 0)
                        {
                            viewBase.OldCurrentPropertyViolation = new BusinessViolationCollection();
                            foreach (BusinessViolation violation in propertyViolationSave)
                            {
                                viewBase.OldCurrentPropertyViolation.Add(violation);
                            }
                        }
                        else
                        {
                            viewBase.OldCurrentPropertyViolation = null;
                        }
                    }
                }
            }
        }

        internal static bool HasPropertyEditingOfInputFramework(BindingExpression[] bindingExpressions)
        {
            // No module filter: entity views from any module are accepted.
            return HasPropertyEditingOfInputFramework(null, bindingExpressions);
        }

        internal static bool HasPropertyEditingOfInputFramework(UIModuleManager uiModuleManager, BindingExpression[] bindingExpressions)
        {
            // True if at least one expression edits an input property; null gives false.
            if (bindingExpressions == null)
                return false;

            foreach (BindingExpression bindingExpression in bindingExpressions)
            {
                if (IsPropertyEditingOfInputFramework(uiModuleManager, bindingExpression))
                    return true;
            }

            return false;
        }

        private static bool IsPropertyEditingOfInputFramework(UIModuleManager uiModuleManager, BindingExpression bindingExpression)
        {
            // Decides whether an expression edits an input property. It rejects entity views from
            // a module other than uiModuleManager's, OneWay bindings, and read-only CLR properties
            // on ResolvedSource. A value descriptor then decides: an IViewValueProperty must be
            // exactly NeedEdit, while other value descriptors accept. DynamicRow sources and
            // closed EntityViewBase<> views accept; anything else gives false.
            BindingExpression newBindingExpression = FindBindingExpressionView(bindingExpression) ?? bindingExpression;

            IEntityViewBase entityView = GetSourceItem(newBindingExpression) as IEntityViewBase;

            if (uiModuleManager != null && entityView != null && !uiModuleManager.UIModule.Equals(entityView.Module))
                return false;

            if (newBindingExpression.ParentBinding.Mode == BindingMode.OneWay)
                return false;

            // Check Read-only property on ResolvedSource
            if (newBindingExpression.ResolvedSource != null)
            {
                // When no CLR property of that name exists, for example for a descriptor-only
                // property, the read-only check is passed rather than failed.
                PropertyInfo propertyInfo = newBindingExpression.ResolvedSource.GetType().GetProperty(newBindingExpression.ResolvedSourcePropertyName);

                if (propertyInfo != null && !propertyInfo.CanWrite)
                    return false;
            }

            InputPropertyDescriptor inputPropertyDescriptor;
            // The descriptor is looked up from the original expression, not the view-level one
            // used for the checks above.
            InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(bindingExpression, out inputPropertyDescriptor);

            IValuePropertyDescriptor valuePropertyDescriptor = inputPropertyDescriptor as IValuePropertyDescriptor;

            if (valuePropertyDescriptor != null)
            {
                IViewValueProperty viewValueProperty = inputPropertyDescriptor as IViewValueProperty;

                if (viewValueProperty != null)
                {
                    // ex.: TextBlock
                    return viewValueProperty.ViewPropertyOptions == ViewPropertyOptions.NeedEdit;
                }

                return true;
            }

            DynamicRow dynamicRow = GetSourceItem(newBindingExpression) as DynamicRow;

            if (dynamicRow != null)
            {
                return true;
            }

            // For View base no property check ie IDynamicCell
            if (entityView != null && entityView.GetType().IsGenericType)
            {
                Type tMain = entityView.GetType().GetGenericTypeDefinition();
                if (tMain == typeof(EntityViewBase<>))
                {
                    // Ok
                    return true;
                }
            }

            return false;
        }

        internal static void GetViewAndPropertyNameOnBindingExpression(BindingExpression bindingExpression, out IViewBaseInternal view, out string propertyName)
        {
            // Gives the view and the property name for an expression. For a DynamicRow source, the
            // view is the cell's reference object and the name is replaced by the cell's value
            // property name. The cell is used without a null check, so the row must hold a cell
            // for that name.
            view = GetSourceItem(bindingExpression) as IViewBaseInternal;

            propertyName = GetSourcePropertyName(bindingExpression);

            if (view == null)
            {
                DynamicRow dynamicRow = GetSourceItem(bindingExpression) as DynamicRow;

                if (dynamicRow != null)
                {
                    view = GetSourceItemView(bindingExpression);

                    IDynamicCellBase dynamicCell = dynamicRow.GetCell(propertyName);

                    // Cas DataGrid
                    propertyName = dynamicCell.GetValuePropertyName();
                }
            }
        }
        
        /// <summary>
        /// Annule un(des) changement(s) sur un(des) composants cible(s)
        /// </summary>
        /// <param name="bindingExpressions">
        /// BindingExpressions pour lesquelles on veut annuler les changements
        /// </param>
        /// <returns>
        /// Retourne "true" si l'opération a été correctement effectuée
        /// </returns>
        public static bool CancelOfBindingExpression(BindingExpression[] bindingExpressions)
        {
            // All or nothing: targets are cancelled only when every expression can be cancelled.
            // Null, empty, or any refusal gives false and leaves every control unchanged.
            if (bindingExpressions != null)
            {
                if (CanCancelUpdateTarget(bindingExpressions))
                    return CancelUpdateTarget(bindingExpressions);
            }
            return false;
        }

        internal static bool CanCancelUpdateTarget(BindingExpression[] bindingExpressions)
        {
            if (bindingExpressions == null || bindingExpressions.Length == 0)
                return false;

            foreach (BindingExpression bindingExpression in bindingExpressions)
            {
                if (!CanCancelUpdateTarget(bindingExpression))
                    return false;
            }
            return true;
        }

        private static bool CanCancelUpdateTarget(BindingExpression bindingExpression)
        {
            // Only a pending expression can be cancelled. The owner is the view-level expression's
            // source item when it is an OwnedBindableObjectBase, else its DataItem. Owners that
            // are not editable can always be cancelled. An editing owner can be cancelled; a
            // non-editing one only when the property's view descriptor lacks the NeedEdit flag.
            if (!NeedUpdate(bindingExpression))
                return false;

            // do this to find the owner item of bindingExepression
            BindingExpression newBindingExpression = FindBindingExpressionView(bindingExpression);
            if (newBindingExpression == null)
                newBindingExpression = bindingExpression;

            object ownerItem = GetSourceItem(newBindingExpression);
            if (!(ownerItem is OwnedBindableObjectBase))
            {
                // old pattern?
                ownerItem = newBindingExpression.DataItem;
            }

            LanlavikData.IEditableObject editableObject = ownerItem as LanlavikData.IEditableObject;

            if (editableObject != null)
            {
                if (editableObject.IsEditing)
                    return true;
                else
                {
                    // check whether is a normal on or on ReadOnly
                    string[] path = newBindingExpression.ParentBinding.Path.Path.Split(new char[] { '.' });
                    InputPropertyDescriptor inputPropertyDescriptor;
                    InputPropertyDescriptor.TryGetPropertyDescriptor(ownerItem, path[path.Length - 1], out inputPropertyDescriptor);
                    IViewValueProperty viewPropertyDescriptor = inputPropertyDescriptor as IViewValueProperty;
                    return viewPropertyDescriptor != null && !viewPropertyDescriptor.ViewPropertyOptions.HasFlag(ViewPropertyOptions.NeedEdit);
                }
            }

            return true;
        }

        /// <summary>
        /// Met le composant ciblé dans l'état "Editable" (si exist)
        /// </summary>
        /// <param name="bindingExpressions">
        /// BindingExpressions des composants à mettre en édition
        /// </param>
        /// <returns>
        /// Retourne "true" si l'opération a été correctement effectuée
        /// </returns>
        public static bool EditOnBindingExpression(BindingExpression[] bindingExpressions)
        {
            // True only when every expression's owner is already editing, or was put into edit
            // mode successfully. It stops at the first failure, and null or empty input gives
            // false.
            bool result = false;

            if (bindingExpressions != null && bindingExpressions.Length > 0)
            {
                result = true;
                foreach (BindingExpression bindingExpression in bindingExpressions)
                {
                    if (!CommandBinding_EditOnBindingExpression_CanExecute(bindingExpression))
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        private static bool CommandBinding_EditOnBindingExpression_CanExecute(BindingExpression bindingExpression)
        {
            // do this to find the owner item of bindingExepression
            BindingExpression newBindingExpression = FindBindingExpressionView(bindingExpression);
            if (newBindingExpression == null)
                newBindingExpression = bindingExpression;

            object ownerItem = GetSourceItem(newBindingExpression);

            if (!(ownerItem is OwnedBindableObjectBase))
            {
                // old pattern?
                ownerItem = newBindingExpression.DataItem;
            }

            InputPropertyDescriptor inputPropertyDescriptor;
            InputPropertyDescriptor.TryGetPropertyDescriptor(ownerItem, GetSourcePropertyName(newBindingExpression), out inputPropertyDescriptor);

            IViewValueProperty viewPropertyDescriptor = inputPropertyDescriptor as IViewValueProperty;

            // Only for filters with source IDynamicCell
            if (viewPropertyDescriptor == null || viewPropertyDescriptor.ViewPropertyOptions == ViewPropertyOptions.NeedEdit)
            {
                LanlavikData.IEditableObject editableObject = UIModuleManager.GetEditableObject(ownerItem);

                if (editableObject != null)
                {
                    if (!editableObject.IsEditing || !editableObject.IsRecordable)
                    {
                        if (!UIModuleManager.ShowExceptionOnAction(
                            delegate
                            {
                                ((System.ComponentModel.IEditableObject)editableObject).BeginEdit();
                                return true;
                            }))
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Met à jour la source des BindingExpressions si nécessaire
        /// </summary>
        /// <param name="validationResult">Résultat de la validation</param>
        /// <returns></returns>
        internal static bool UpdateSourceOfBindingExpression(UpdateSourceValidation validationResult)
        {
            //Only if update is needed
            if (NeedUpdateSource(validationResult.BindingExpressions, false))
            {
                Lanlavik.Windows.Controls.Lookups.Internal.TraceLookup.StepBegin(null, "UpdateSourceOfBindingExpression_Executed_Begin");

                try
                {

                    bool isLocalError;
                    validationResult.IsValidated = UpdateSource(validationResult.BindingExpressions, out isLocalError);
                    validationResult.IsLocalError = isLocalError;

                    // check whether need to cancel changes
                    List<InputPropertyDescriptor> nodifiableProperties = new List<InputPropertyDescriptor>();
                    InputPropertyDescriptor inputPropertyDescriptor;

                    foreach (BindingExpression bindingExpression in validationResult.BindingExpressions)
                    {
                        if (InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(bindingExpression, out inputPropertyDescriptor))
                        {
                            nodifiableProperties.Add(inputPropertyDescriptor);
                        }
                    }

                    ICancelablePropertyDescriptor cancelablePropertyDescriptor;
                    foreach (InputPropertyDescriptor propertyDescriptor in nodifiableProperties)
                    {
                        cancelablePropertyDescriptor = propertyDescriptor as ICancelablePropertyDescriptor;
                        if (cancelablePropertyDescriptor != null)
                        {
                            // The |= keeps IsCanceled true once the caller or any descriptor has
                            // set it; a later false value cannot clear it.
                            validationResult.IsCanceled |= cancelablePropertyDescriptor.LastCancelValue;
                        }
                    }

                    if (validationResult.IsCanceled)
                        CancelOfBindingExpression(validationResult.BindingExpressions);
                }
                finally
                {
                    Lanlavik.Windows.Controls.Lookups.Internal.TraceLookup.StepEnd(null, "UpdateSourceOfBindingExpression_Executed_End");
                }
            }

            return validationResult.IsValidated;
        }

        /// <summary>
        /// Affecte le DependencyProperty en paramètre au DependencyObject en paramètre
        /// </summary>
        /// <param name="frameworkElement"></param>
        /// <param name="dp"></param>
        /// <param name="source"></param>
        public static void BindProperty(FrameworkElement frameworkElement, DependencyProperty dp, object source)
        {
            // The path is built from the DependencyProperty itself, so the source must expose that
            // same property, for example another element of the same type. Mode and trigger stay
            // at the property's defaults.
            Binding binding = new Binding();
            binding.Path = new PropertyPath(dp);
            binding.Source = source;
            frameworkElement.SetBinding(dp, binding);
        }

        #endregion Methods

        #endregion Public

        #region Internal

        #region Methods

        internal static InputPropertyDescriptor FindInputPropertyDescriptor(BindingExpression be, FrameworkElement fe)
        {
            // For an element templated by a DynamicControl, the descriptor comes from the
            // control's DynamicCell (its reference object and value property name) and the binding
            // expression is not used. Otherwise the descriptor is resolved from the expression.
            InputPropertyDescriptor pd = null;

            Lanlavik.Windows.Controls.DynamicControl templatedParent = fe.TemplatedParent as Lanlavik.Windows.Controls.DynamicControl;

            if (templatedParent != null)
            {
                InputPropertyDescriptor.TryGetPropertyDescriptor(
                    templatedParent.DynamicCell.ReferenceObject,
                    templatedParent.DynamicCell.GetValuePropertyName(),
                    out pd);
            }
            else
            {
                InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(be, out pd);
            }

            return pd;
        }

        #endregion Methods

        #endregion Internal

        #region Private

        #region Methods

        private static bool MustAvoidUpdateSource(BindingExpression bindingExpression)
        {
            // True means the update must be skipped: the binding's converter, or any converter
            // listed inside a MultiValueConverter, refuses to write back. A binding without a
            // converter is never skipped.
            IValueConverter converter = ExtractConverter(bindingExpression);

            if (converter != null)
            {
                MultiValueConverter multiValueConverter = converter as MultiValueConverter;

                if (multiValueConverter == null)
                {
                    if (!IsConverterAbleToUpdateBindingExpressionSource(converter, bindingExpression))
                        return true;
                }
                else
                {
                    foreach (IValueConverter valueConverter in multiValueConverter.ValueConverterList)
                    {
                        if (!IsConverterAbleToUpdateBindingExpressionSource(valueConverter, bindingExpression))
                            return true;
                    }
                }
            }

            return false;
        }

        private static bool IsConverterAbleToUpdateBindingExpressionSource(IValueConverter converter, BindingExpression bindingExpression)
        {
            // Only a BooleanTrueValueConverter with BooleanTrueValue set can refuse. Examples: an
            // unchecked box (false) bound to a string source is refused; with a bool? or object
            // source it is allowed; a target holding true or null is always allowed.
            bool updateBindingExpressionSource = true;

            BooleanTrueValueConverter booleanTrueValueConverter = converter as BooleanTrueValueConverter;

            if (booleanTrueValueConverter != null && booleanTrueValueConverter.BooleanTrueValue != null)
            {
                bool? hasValue = GetTargetElement(bindingExpression).GetValue(bindingExpression.TargetProperty) as bool?;

                bool isNewValueKnown = hasValue != null && hasValue.HasValue && !hasValue.Value;

                Type sourceProperty = GetSourceType(bindingExpression);

                // If the target does not hold false, the update goes ahead. If it holds false, the
                // write is allowed only when the source type accepts a bool, or when the source
                // type cannot be resolved.
                updateBindingExpressionSource = !isNewValueKnown || sourceProperty == null || sourceProperty.IsAssignableFrom(typeof(bool));
            }

            return updateBindingExpressionSource;
        }

        internal static IValueConverter ExtractConverter(BindingExpression bindingExpression)
        {
            // Only the Binding's own converter is examined; a null ParentBinding or a binding
            // without a converter gives null.
            IValueConverter converter = null;

            Binding binding = bindingExpression.ParentBinding;

            if (binding != null)
            {
                converter = binding.Converter;
            }

            return converter;
        }

        #endregion Methods

        #endregion Private

        #region REMOVE BUG WPF

        /// <summary>
        /// The WPF sentinel read by SourceItemIsNull; it stays null until that method's first call.
        /// </summary>
        private static object NullDataItem;
        /// <summary>
        /// Built on first use by GetSourceItem and reused for every expression afterwards.
        /// </summary>
        private static IFastPropertyAccessor _piSourceItem;
        private static FieldInfo _fiNullDataItem;

        /// <summary>
        /// Built on first use by GetTargetElement.
        /// </summary>
        private static IFastPropertyAccessor _piTargetElement;
        /// <summary>
        /// This accessor and the next five are built together by Initialize. The CanUpdate and
        /// SourceItem accessors are bound to the runtime worker type of the first expression seen.
        /// </summary>
        private static IFastPropertyAccessor _piNeedsUpdate;
        private static IFastPropertyAccessor _piIsReflective;
        private static IFastPropertyAccessor _piIsInTransfer;
        private static IFastPropertyAccessor _piWorker;
        private static IFastPropertyAccessor _piWorkerCanUpdate;
        private static IFastPropertyAccessor _piWorkerSourceItem;

        #endregion REMOVE BUG WPF
    }
}
