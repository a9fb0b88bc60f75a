namespace Lanlavik.Windows.Data
{
    #region Using

    using Lanlavik.Windows.Rights;
    using Microsoft.Windows.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Media;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
using Lanlavik.Windows.Controls;
    using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
    using DatePicker = Microsoft.Windows.Controls.DatePicker;

    #endregion

    /// <summary>
    /// Manager des violations
    /// </summary>
    internal static class ValidationManager
    {
        /// <summary>
        /// Delegate du routedeventhandler de l'evenement couple
        /// </summary>
        internal delegate void ErrorManagerViewRoutedEventHandler(object sender, ErrorManagerViewRoutedEventArgs e);

        #region Dependency Properties Registration

        /// <summary>
        /// Registers NbErrors attached property
        /// </summary>
        internal static readonly DependencyProperty NbErrorsProperty =
            DependencyProperty.RegisterAttached(
                "NbErrors",
                typeof(int),
                typeof(ValidationManager),
                new FrameworkPropertyMetadata(default(int)));

        /// <summary>
        /// Registers NbWarnings attached property
        /// </summary>
        internal static readonly DependencyProperty NbWarningsProperty =
            DependencyProperty.RegisterAttached(
                "NbWarnings",
                typeof(int),
                typeof(ValidationManager),
                new FrameworkPropertyMetadata(default(int)));

        /// <summary>
        /// Registers ErrorTemplateName attached property
        /// </summary>
        public static readonly DependencyProperty ErrorTemplateNameProperty =
            DependencyProperty.RegisterAttached(
                "ErrorTemplateName",
                typeof(string),
                typeof(ValidationManager),
                new UIPropertyMetadata(default(PropertyChangedCallback)));

        /// <summary>
        /// Registers ErrorViolationLevel attached property
        /// </summary>
        internal static readonly DependencyProperty ErrorViolationLevelProperty =
            DependencyProperty.RegisterAttached(
                "ErrorViolationLevel",
                typeof(BusinessViolationLevel?),
                typeof(ValidationManager),
                new UIPropertyMetadata(default(PropertyChangedCallback)));
        #endregion

        #region Routed Events

        /// <summary>
        /// L'événement routé permettant de mettre à jour le comportement d'une source possédant une erreur 1D 
        /// en fonction de l'évenement d'erreur produit par WPF 
        /// </summary>
        internal static readonly RoutedEvent ErrorManagerViewEvent =
            EventManager.RegisterRoutedEvent("ErrorManagerView", RoutingStrategy.Bubble, typeof(ErrorManagerViewRoutedEventHandler), typeof(ValidationManager));
        #endregion
        #region Fields

        /// <summary>
        /// Dictionaire des erreurs techniques par component (technique au sens, première violation métier sur le couple nextLink view id propertyName
        /// Le HashSet de validation error sert en cas de collection au niveau de liste de vue à avoir une validassion error par item en erreur
        /// </summary>
        private static readonly Dictionary<DependencyObject, HashSet<ValidationError>> TechnicalViolations = new Dictionary<DependencyObject, HashSet<ValidationError>>();

        /// <summary>
        /// Dictionnaire permettant d'enregistrer, pour un componant donné, les erreurs précédemment retournées par la liaison.
        /// De cette manière, lorsqu'on ajoute une second (technique) pour un composant donné, on peut le comparer avec l'existant pour nettoyer une erreur métier marquée précédemment. En effet, si l'utilisateur a pris focus, on ne saura plus nettoyer le BindingExpression
        /// Le HashSet de validation error sert en cas de collection au niveau de liste de vue à avoir une validassion error par item en erreur
        /// </summary>
        private static readonly Dictionary<object, HashSet<ValidationError>> LatestViolationErrors = new Dictionary<object, HashSet<ValidationError>>();

        /// <summary>
        /// caractéristique du niveau primaire au sens du thème sur des erreurs métiers (avertissement)
        /// </summary>
        public static readonly string WarningTemplateString = "WarningTemplate";

        /// <summary>
        /// caractéristique du niveau primaire au sens du thème sur des erreurs métiers (erreur)
        /// </summary>
        public static readonly string ErrorTemplateString = "ErrorTemplate";

        /// <summary>
        /// caractéristique du niveau primaire au sens du thème sur des erreurs métiers (erreur) d'une datagrid en mode thème essential
        /// </summary>
        public static readonly string DataGridCellErrorTemplateString = "DataGridCellErrorTemplate";

        /// <summary>
        /// caractéristique du niveau primaire au sens du thème sur des erreurs métiers (avertissement) dans une datagrid en mode thème essential
        /// </summary>
        public static readonly string DataGridCellWarningTemplateString = "DataGridCellWarningTemplate";

        /// <summary>
        /// Conteneurs des avertissements visuels. (images pour les composants)
        /// </summary>
        private static DrawingImage _warningImageSource;

        /// <summary>
        /// Images des erreurs métiers visuels (images pour les composants)
        /// </summary>
        private static DrawingImage _errorImageSource;

        /// <summary>
        /// mage des avertissements métier visuels dans les tabs d'erreurs
        /// </summary>
        private static DrawingImage _selectedWarningImageSource;

        /// <summary>
        /// Images des erreurs métiers visuels dans les tabs d'erreurs
        /// </summary>
        private static DrawingImage _selectedErrorImageSource;

        /// <summary>
        /// Opération différée de restauration du focus sur le composant en violation
        /// </summary>
        private static DispatcherOperation _restoreContextDispatherOperation;
        #endregion

        #region Private Methods

        /// <summary>
        /// Impact sur l'erroremanagerview
        /// </summary>
        /// <param name="originalSource">La source à l'origine de l'evennement de validation</param>
        /// <param name="action">L'action</param>
        /// <param name="validationError">Le message d'erreur metier</param>
        private static void OnErrorManagerView(
            ValidationErrorEventAction? action,
            FrameworkElement originalSource,
            ValidationError validationError)
        {
            if (originalSource != null)
            {
                bool isTechnicalError = IsTechnicalError(validationError);

                // The event bubbles from the component, so any ancestor error manager view can
                // react to it. A null action means a focus request, with no add or remove.
                var e = new ErrorManagerViewRoutedEventArgs(action, originalSource, isTechnicalError, validationError) { RoutedEvent = ErrorManagerViewEvent };

                originalSource.RaiseEvent(e);
            }
        }

        /// <summary>
        /// Initializes this instance
        /// </summary>
        internal static void Initialize()
        {
            // A class handler on FrameworkElement sees every Validation.Error event, whether or
            // not a binding sets NotifyOnValidationError.
            EventManager.RegisterClassHandler(typeof(FrameworkElement), Validation.ErrorEvent, new EventHandler<ValidationErrorEventArgs>(OnError));
        }
        #endregion
        #region Error manage events

        /// <summary>
        /// Qui active ou désactive le binding expression passé en paramètre
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        internal static void OnError(object sender, ValidationErrorEventArgs e)
        {
            // On vérifie si la source est un composant qui gère lui-même les erreurs
            try
            {
                // Critical exceptions are rethrown before Handled is set. The catch block below
                // then wraps them in a ValidationManagerException together with the diagnostic
                // details.
                if (BindingHelper.ExceptionQualifier.IsCriticalException(e.Error.Exception))
                {
                    throw e.Error.Exception;
                }

                // The event is marked handled before any filtering, so that rejected violations do
                // not bubble up to the parent controls either.
                e.Handled = true;

                // On sort au plus tôt si on ne peut pas gérer la violation
                if (!CanManageViolation(sender, e))
                {
                    return;
                }

                // The cast assumes that every ValidationError reaching this handler carries a
                // BindingExpressionBase. The cast throws if it does not.
                BindingExpressionBase bindingExpressionBase = (BindingExpressionBase)e.Error.BindingInError;

                HashSet<ValidationError> hashSetOfValidationError;
                // Only Added and Removed exist on ValidationErrorEventAction. The default branch
                // makes any other value fail through the catch block.
                switch (e.Action)
                {
                    case ValidationErrorEventAction.Added:
                        if (!LatestViolationErrors.TryGetValue(sender, out hashSetOfValidationError))
                        {
                            hashSetOfValidationError = new HashSet<ValidationError>();
                            LatestViolationErrors.Add(sender, hashSetOfValidationError);
                        }

                        // The same ValidationError can be reported Added more than once, so the
                        // set keeps at most one copy of it. Duplicates are ignored.
                        if (!hashSetOfValidationError.Contains(e.Error))
                        {
                            // Globalement hasError n'est initialisée à false, que dans le cas d'un collectionViewBase
                            // ex: une modélisation avec un ListViewModelA avec 2 enfants (ListViewModelB) en ou le premier child contient une erreur et pas l'autre. Sur le binding de l'autre current view on a newValue que l'on tente via ValidationResult d'affecter l'erreur pour le deuxième ListViewModelB mais comme first en erreur on as un deuxieme error error ajouté avec déjà en erreur... d'ou le fait que hassererror on l'intialise pas à false dans le cas d'un validationResult constructeur Warning ou Error correspondant
                            bool hasError = hashSetOfValidationError.Any(validationError => (validationError.BindingInError == e.Error.BindingInError));
                            // The error is added after the Any check, otherwise it would always
                            // match itself.
                            hashSetOfValidationError.Add(e.Error);
                            if (!hasError)
                            {
                                AddViolation(sender, e);
                            }
                            else

                            // La gestion des ExtendedComboBox
                            // Elle ont/avaient 2 comportements de bindings. 
                            // 1) Bindings imbriqués sur la propriété SelectedItem du ExtendedComboBox (nouveaux comportement ExtendedComboBox)
                            // 2) Le binding sur PropertyCollectionIndex qui à son tour a un binding sur la propriété SelectedItem imbriqué (ancien comportement- ne figure déjà plus dans les samples, mais peut se retrouver dans les applications clientes version 12)
                            // Donc pour garder une traçabilité vu qu'il y a 2 binding sur des ExtendedComboBox ValidationError pour position. On gère ici le fait qu'il peut y avoir deux bindings pour une ExtendedComboBox avecType Binding
                            // On vérifie s'il y a une errer métier sur le premier binding qui permet de tracer précisément sur qu'elle vue le binding à l'origine de l'erreur
                            // Le faire en premier binding permet de garder une traçabilité précise et pas augmente de beaucoup le temps de l'erreur métier
                            {
                                var bindingExpression = e.Error.BindingInError as BindingExpression;
                                if (bindingExpression != null)
                                {
                                    if (bindingExpression.ParentBinding.GetType() == typeof(Binding))
                                    {
                                        UIElementUtils.PutErrorToolTip((DependencyObject)sender, e.Error.ErrorContent.ToString());
                                    }
                                }
                            }
                        }
                    break;
                    case ValidationErrorEventAction.Removed:
                        // WPF can raise Removed for an error that never went through Added here,
                        // for example when CanManageViolation rejected it. Such events are
                        // ignored.
                        if (LatestViolationErrors.TryGetValue(sender, out hashSetOfValidationError))
                        { // il se pourrai que l'on retour Removed alors que la validationerror n'as pas ete mise en Added et du cote du HashSet d'erreurs
                            if (hashSetOfValidationError.Contains(e.Error))
                            {
                            // Addviolation is the latest registered violation if there are no other errors (previously canceled) so we redo RemoveViolation
                            if (!bindingExpressionBase.HasError)
                                {
                                    RemoveViolation(sender, e);
                                }
                            // The error must leave the set even when HasError is still true.
                            // Otherwise a later Added for it would be treated as a duplicate and
                            // dropped.
                            hashSetOfValidationError.Remove(e.Error); // Important, on retire la validation error correspondant à la bindingExpresion dans le hashset
                            // The sender key is removed once its last error goes, so that the
                            // dictionary does not keep a reference to the control.
                            if (hashSetOfValidationError.IsEmpty())
                                {
                                    LatestViolationErrors.Remove(sender);
                                }
                            }
                        }
                    break;
                    default:
                        {
                            throw new NotImplementedException();
                        }
                }
            }
            catch (Exception exception)
            {
                // Any failure is rethrown with a text snapshot of the event and binding state,
                // with the original exception as the inner exception.
                StringBuilder exceptionDetails = new StringBuilder();
                exceptionDetails.AppendLine("ValidationManager.OnError");
                exceptionDetails.AppendLine(DateTime.Now.ToString(CultureInfo.CurrentUICulture.DateTimeFormat));
                exceptionDetails.AppendLine("UserName : " + Environment.UserName);
                exceptionDetails.AppendLine("MachineName : " + Environment.MachineName);
                exceptionDetails.AppendLine();
                exceptionDetails.AppendLine("Diagnostic : ");
                exceptionDetails.AppendLine(string.Format("sender : {0}", sender));
                exceptionDetails.AppendLine(string.Format("e : {0}", e));
                exceptionDetails.AppendLine(string.Format("e.Action : {0}", e.Action));
                exceptionDetails.AppendLine(string.Format("e.Source : {0}", e.Source));
                exceptionDetails.AppendLine(string.Format("e.OriginalSource : {0}", e.OriginalSource));
                exceptionDetails.AppendLine(string.Format("e.Error : {0}", e.Error));
                if (e.Error != null)
                {
                    exceptionDetails.AppendLine(string.Format("e.Error.ErrorContent : {0}", e.Error.ErrorContent));
                    // e.Error.BindingInError is dereferenced here with no null check, so the
                    // diagnostic text assumes it is set whenever e.Error is.
                    exceptionDetails.AppendLine(string.Format("e.Error : {0}, type : {1}", e.Error.BindingInError, e.Error.BindingInError.GetType()));

                    BindingExpressionBase errorInBinding = e.Error.BindingInError as BindingExpressionBase;
                    if (errorInBinding != null)
                    {
                        exceptionDetails.AppendLine(string.Format("e.Error.BindingInError as BindingExpressionBase.Status : {0}", errorInBinding.Status));
                        exceptionDetails.AppendLine(string.Format("e.Error.BindingInError as BindingExpressionBase.HasError : {0}", errorInBinding.HasError));
                        exceptionDetails.AppendLine(string.Format("e.Error.BindingInError as BindingExpressionBase.Target : {0}", errorInBinding.Target));
                        exceptionDetails.AppendLine(string.Format("e.Error.BindingInError as BindingExpressionBase.TargetProperty : {0}", errorInBinding.TargetProperty));
                    }
                }

                string message = exceptionDetails.ToString();
                throw new ValidationManagerException(message, exception);
            }
        }



        #endregion


        #region TechnicalViolations

        /// <summary>
        /// Removes the data grid cell violation.
        /// </summary>
        /// <param name="frameworkElement">The framework element.</param>
        internal static void RemoveDataGridCellViolation(FrameworkElement frameworkElement)
        {
            // Errors are cleared from the last to the first, because ClearInvalid removes entries
            // from the same live collection that is being walked.
            if (Validation.GetHasError(frameworkElement))
            {
                var validationErrors = Validation.GetErrors(frameworkElement);


                for (int i = validationErrors.Count - 1; i >= 0; i--)
                {
                    Validation.ClearInvalid((BindingExpressionBase)validationErrors[i].BindingInError);
                }
            }
        }
        #endregion

        #region GetHasError/SetHasError

        /// <summary>
        /// When a list child is fixed, it leaves the technical violation held on the parent view's
        /// property. Once no child remains, that violation is removed and the property is re-raised
        /// so that bindings re-validate.
        /// </summary>
        internal static void CleanTechnicalViolationIfNecesssary(IOwnedBindableObjectBase hostViewOfRealViolation)
        {
            IViewBaseInternal viewWithTechnicalViolation;
            TechnicalViolationOnListViewChildren technicalViolation = GetAssociatedTechnicalViolationOnListView(hostViewOfRealViolation, out viewWithTechnicalViolation);

            if (technicalViolation != null)
            {
                technicalViolation.RefreshChildrenInViolation(hostViewOfRealViolation);

                if (technicalViolation.ChildrenInViolation.IsEmpty())
                {
                    BusinessViolationCollection violations;
                    if (viewWithTechnicalViolation.PropertiesViolations.TryGetValue(technicalViolation.PropertyName, out violations))
                    {
                        violations.Remove(technicalViolation);
                        if (violations.IsEmpty())
                        {
                            // The whole collection is removed once it is empty, so Contains on
                            // this property name returns false afterwards.
                            viewWithTechnicalViolation.PropertiesViolations.Remove(violations);
                        }
      
                        // ForceCanRaiseProperty makes sure the notification goes out even while
                        // raising is suppressed, and the finally block always resets it.
                        viewWithTechnicalViolation.ForceCanRaiseProperty = true;
                        try
                        {
                            viewWithTechnicalViolation.RaisePropertyChanged(technicalViolation.PropertyName);
                        }
                        finally
                        {
                            viewWithTechnicalViolation.ForceCanRaiseProperty = false;
                        }
                    }
                }
            }
       }

        internal static TechnicalViolationOnListViewChildren GetAssociatedTechnicalViolationOnListView(IOwnedBindableObjectBase view, out IViewBaseInternal hostViewOfTechnicalViolation)
        {
            hostViewOfTechnicalViolation = null;
            // Only views owned by a list view are considered. The technical violation sits on the
            // view that owns the list, under the list's property name.
            if (view.Owner is IListView)
            {
                var viewBaseHolder = view.Owner.Owner as IViewBaseInternal;
                if (viewBaseHolder != null)
                {
                    hostViewOfTechnicalViolation = viewBaseHolder;
                    if (viewBaseHolder.PropertiesViolations.Contains(view.OwnerPropertyName))
                    {
                        foreach (var violation in viewBaseHolder.PropertiesViolations[view.OwnerPropertyName])
                        {
                            TechnicalViolationOnListViewChildren listViewViolation = violation as TechnicalViolationOnListViewChildren;
                            if (listViewViolation != null && listViewViolation.ChildrenInViolation.ContainsKey(view))
                            {
                                return listViewViolation;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when the given violation on a list child is covered by a technical
        /// violation on the parent list property that has not yet been shown. hasManagedViolation
        /// is passed through by reference to GetViolationNotManagedVisually.
        /// </summary>
        internal static bool IsManagedByTechnicalBusinessViolationNotManagedVisually(IOwnedBindableObjectBase view, BusinessViolation violation, ref bool hasManagedViolation)
        {
            if (view.Owner is IListView)
            {
                var viewBaseHolder = view.Owner.Owner as IViewBaseInternal;
                if (viewBaseHolder != null && viewBaseHolder.PropertiesViolations.TryGetValue(view.OwnerPropertyName, out var violations) && violations.Any())
                {
                    var violationsNotManagedVisually = viewBaseHolder.PropertiesViolations.GetViolationNotManagedVisually(ref hasManagedViolation);
                    if (violationsNotManagedVisually.Any())
                    {
                        foreach (var currentViolation in violations)
                        {
                            if (currentViolation is TechnicalViolation)
                            {
                                TechnicalViolationOnListViewChildren listViewViolation = (currentViolation as TechnicalViolationOnListViewChildren);
                                if (listViewViolation != null)
                                {
                                    HashSet<string> violatedPropertyNames;
                                    if (listViewViolation.ChildrenInViolation.TryGetValue(view, out violatedPropertyNames))
                                    {
                                        if (violatedPropertyNames.Contains(violation.PropertyName))
                                        {
                                            if (violationsNotManagedVisually.Contains(currentViolation))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Any technical violation other than the list-children kind is
                                    // rejected.
                                    throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "TechnicalBusinessViolation of type : {0} is not supported", currentViolation.GetType().FullName));
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region Apply / Remove / Manage violations

        /// <summary>
        /// Determine si la violation doit être leveé sur ce composant.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        /// <returns>
        /// True si le composant peut lever cette violation, False sinon.
        /// </returns>
        private static bool CanManageViolation(object sender, ValidationErrorEventArgs e)
        {
            BindingExpression bindingExpression = e.Error.BindingInError as BindingExpression;

            // On ne traite pas l'erreur car elle concerne le tool tip, ou un multi-binding (sans BindingExpression).
            if (bindingExpression == null || bindingExpression.TargetProperty == ToolTipService.ToolTipProperty)
            {
                return false;
            }

            // Si c'est une violation technique de ToStringOrEmpty (parent head null) sur une propriété de vue de sous entête (ou de sous sous..etc..) mais que l'on est pas dans l'entête du composant associé à la sous entête, on ignore.

            TechnicalViolation technicalViolation = GetTechnicalViolation(e.Error);
            if (technicalViolation != null)
            {
                TechnicalViolationOnListViewChildren listViewViolation = (technicalViolation as TechnicalViolationOnListViewChildren);
                if (listViewViolation != null)
                {
                    FrameworkElement source = (FrameworkElement)sender;
                    // A list child's technical violation applies only to components that handle
                    // it. For the others, any error template left over is removed and the event is
                    // dropped.
                    if (!listViewViolation.IsComponentHandleViolation(source))
                    {
                        // Dans ce cas il y a aucune violation technique, faut retirer le ErrorTemplate
                        SetErrorTemplate(source, null);
                        return false;
                    }
                }
                else { throw new NotImplementedException(technicalViolation.GetType().FullName); }
            }

            return true;
        }

        /// <summary>
        /// Gets the technical violation.
        /// </summary>
        /// <param name="validationError">The validation error.</param>
        /// <returns></returns>
        private static TechnicalViolation GetTechnicalViolation(ValidationError validationError)
        {
            BindingExpression bindingExpression = validationError.BindingInError as BindingExpression;
            //Recherche du premier View en partant du sommet.
            BindingExpression bindingExpressionOnView = BindingHelper.FindBindingExpressionView(bindingExpression);
            if (bindingExpressionOnView == null)
            {
                bindingExpressionOnView = bindingExpression;
            }

            IViewBaseInternal view;
            string propertyName;

            BindingHelper.GetViewAndPropertyNameOnBindingExpression(bindingExpressionOnView, out view, out propertyName);
            if (view != null && propertyName != null)
            {
                // A binding that ends in CurrentItem is recorded under the segment before it. For
                // a path "Items.CurrentItem", the lookup falls back to "Items". This fallback
                // happens only when no violation is stored under the literal name.
                if (!view.PropertiesViolations.Contains(propertyName))
                {
                    if (string.Equals(propertyName, "CurrentItem", StringComparison.Ordinal))
                    {
                        // The path has at least two segments because it ends in CurrentItem, which
                        // is what makes Length - 2 a valid index.
                        string[] splitedPropertyName = bindingExpressionOnView.ParentBinding.Path.Path.Split('.');
                        propertyName = splitedPropertyName[splitedPropertyName.Length - 2];
                    }
                }

                if (view.PropertiesViolations.Contains(propertyName))
                {
                    // Only the first technical violation of the property is returned. Several of
                    // them on one property are not merged.
                    foreach (BusinessViolation violation in view.PropertiesViolations[propertyName])
                    {
                        TechnicalViolation tmp = violation as TechnicalViolation;
                        if (tmp != null)
                        {
                            return tmp;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Determines whether [is technical error] [the specified error].
        /// </summary>
        /// <param name="error">The error.</param>
        /// <returns>
        /// 	<c>true</c> if [is technical error] [the specified error]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsTechnicalError(ValidationError error)
        {
            bool isTechnicalError = false;
            if (error != null)
            {
                if (error.ErrorContent != null)
                {
                    string errorContentString = error.ErrorContent.ToString();
                    // A technical error is recognised either by the marker text in its content or
                    // by a TechnicalViolation stored on the view property behind the binding.
                    if (errorContentString.Contains("ElementsListInError"))
                    {
                        isTechnicalError = true;
                    }
                }

                if (isTechnicalError == false)
                {
                    return GetTechnicalViolation(error) != null;
                }
            }

            return isTechnicalError;
        }

        /// <summary>
        /// Add violation
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private static void AddViolation(object sender, ValidationErrorEventArgs e)
        {
            var source = (UIElement)e.OriginalSource;

            #region Recuperation des infos sur le binding


            BindingExpression bindingExpression = e.Error.BindingInError as BindingExpression;
            BindingExpression bindingExpressionOnView = BindingHelper.FindBindingExpressionView(bindingExpression);
            if (bindingExpressionOnView == null)
            {
                bindingExpressionOnView = bindingExpression;
            }

            IViewBaseInternal view;
            string propertyName;

            BindingHelper.GetViewAndPropertyNameOnBindingExpression(bindingExpressionOnView, out view, out propertyName);

            #endregion

            // Controls that implement IDispatchContentError handle the display themselves. The
            // template is cleared so that WPF's adorner does not add a second visual on top of
            // theirs.
            IDispatchContentError dispatchedSource = source as IDispatchContentError;
            if (dispatchedSource != null)
            {
                SetErrorTemplate(source, null);
                dispatchedSource.AddError(sender, e, view); //L'AddError(afin de dispatcher les erreurs ) est fait qu'en mode thème design 
            }
            else
            {
                FrameworkElement source2 = source as FrameworkElement;
                // An editing element inside a grid cell does not show its own template. The error
                // is moved onto the cell through CellContentErrorProperty, which has a binding
                // copied from the source binding without its converter.
                if (view != null && source2 != null && !(source2 is DataGridCell))
                {
                    DataGridCell dataGridCell = ExtendedVisualTreeHelper.GetParentByType(typeof(DataGridCell), source2) as DataGridCell;
                    if (dataGridCell != null)
                    {
                        SetErrorTemplate(source, null);
                        var link = new DataLink(bindingExpression.ParentBinding) { Converter = null };
                        DataLinkOperations.SetBinding(dataGridCell, ExtendedDataGridHelper.CellContentErrorProperty, link);

                        // The cell is marked invalid only once. Further errors from other elements
                        // in the same cell reuse the existing mark.
                        if (!Validation.GetHasError(dataGridCell))
                        {
                            BindingExpression bindingExpressionOnDataGridCell = BindingOperations.GetBindingExpression(dataGridCell, ExtendedDataGridHelper.CellContentErrorProperty);
                            var validationError = new ValidationError(e.Error.RuleInError, bindingExpressionOnDataGridCell, e.Error.ErrorContent, e.Error.Exception);
                            Validation.MarkInvalid(bindingExpressionOnDataGridCell, validationError);
                        }
                        // Grid cell errors stop here: no tooltip, capture or ErrorManagerView
                        // event is raised for the inner element.
                        return;
                    }
                }

                // The level starts at Error, so a property with no stored violation is shown as an
                // error. The loop below lowers it to Warning only when warnings alone are found,
                // and stops at the first Error.
                BusinessViolationLevel violationLevel = BusinessViolationLevel.Error;
                var errorManagerTemplateOnGeneralTheme = Lanlavik.Windows.Themes.ThemeHelper.IsThemeEssential && source is DataGridCell ? DataGridCellErrorTemplateString : ErrorTemplateString;
                // A hidden component gets no template name. It is given one below only if it sits
                // in the active form or in a ribbon.
                string addViolationTemplateName = source.IsVisible ? errorManagerTemplateOnGeneralTheme : null;
                if (view != null && view.PropertiesViolations.Contains(propertyName))
                {
                    foreach (var violation in view.PropertiesViolations[propertyName])
                    {
                        // A NotifyInplaceEdit violation is displayed by the editor itself. The
                        // component gets no template and is not captured.
                        if (violation.ShowType == ShowTypes.NotifyInplaceEdit)
                        {
                            SetErrorTemplate(source, null);
                            return;
                        }
                        BusinessViolationLevel? currentViolationLevel = GetViolationLevel(violation);
                        if (currentViolationLevel == BusinessViolationLevel.Error)
                        {
                            violationLevel = BusinessViolationLevel.Error;
                            break;
                        }
                        else if (currentViolationLevel == BusinessViolationLevel.Warning)
                        {
                            violationLevel = BusinessViolationLevel.Warning;
                        }
                    }
                }

                var warningManagerTemplateOnGeneralTheme = Lanlavik.Windows.Themes.ThemeHelper.IsThemeEssential && source is DataGridCell ? DataGridCellWarningTemplateString : WarningTemplateString;
                string addWarningTemplateName = violationLevel == BusinessViolationLevel.Warning ? warningManagerTemplateOnGeneralTheme : errorManagerTemplateOnGeneralTheme;

                // On stocke l'état de violation sur le composant.
                source.SetValue(ErrorViolationLevelProperty, violationLevel);
                source.SetValue(ErrorTemplateNameProperty, addWarningTemplateName); // Positionnement du nom du template pour notre utilisation.


                bool isTechnicalError = IsTechnicalError(e.Error);
                if (view != null)
                {
                    FrameworkElement source3 = source as FrameworkElement;
                    // A component that is not loaded yet has no effective data context. It is
                    // refreshed so that the error can be displayed on it.
                    if (source3 != null && !source3.IsLoaded)         //Refaire une verification au cas ou la source est pas encore loadee dans la datacontext
                    {
                        FunctionManager.RefreshComponent(source3);
                    }

                    if (source.Visibility == Visibility.Visible)
                    {
                        UserControl activeForm = Lanlavik.Windows.Controls.ValidationScopeManager.Instance.ActiveForm;
                        UIFormBase sourceForm = ExtendedVisualTreeHelper.GetParentByType(typeof(UIFormBase), source) as UIFormBase;
                        ExtendedRibbon ribbon = ExtendedVisualTreeHelper.GetParentByType(typeof(ExtendedRibbon), source) as ExtendedRibbon;
                        // Violations are marked as managed visually only when the component is
                        // really shown: inside a ribbon, or inside a form nested in the active
                        // form. Hidden forms leave them for DisplayViolationNotManagedVisually.
                        if (ribbon != null || (activeForm != null && ExtendedVisualTreeHelper.GetParentByType(activeForm.GetType(), sourceForm) != null))
                        {
                            addViolationTemplateName = addWarningTemplateName;
                            if (view.PropertiesViolations.Contains(propertyName))
                            {
                                view.PropertiesViolations.MarkViolationManagedVisually(view.PropertiesViolations[propertyName]);
                            }
                        }
                    }
                }

                // Si c'est une erreur technique
                if (isTechnicalError)
                {
                    // On ajoute la référence dans le dico des erreurs technique

                    if (!TechnicalViolations.ContainsKey(source))
                    {
                        TechnicalViolations.Add(source, new HashSet<ValidationError>());
                    }

                    if (!TechnicalViolations[source].Contains(e.Error))
                    {
                        TechnicalViolations[source].Add(e.Error);
                    }

                    // On retire les borders sur le composant : les erreurs techniques ne sont pas affichées sur le composant.
                    SetErrorTemplate(source, null);
                }
                else
                {
                    ControlTemplate normalErrorTemplate = (addViolationTemplateName != null && source.IsVisible) ?
                                                          (ControlTemplate)Application.Current.Resources[addViolationTemplateName] : null;
                    SetErrorTemplate(source, normalErrorTemplate);

                    // Ces handlers servent essentiellement en mode thème essentiel mais sont laissés en mode général.
                    // Dans le cas d'un changement de l'onglet (Dans un designer par exemple) il faut garder un Error Template afin. 

                    // Lorsque l'on passe la sourisen mode thème essentiel sur le composant on utilise la propriété ErrorTemplate
                    // pour switcher l'image sur le composant directement et ainsi voir le composant en couleur éclairée.
                    // De plus on restore le tooltip qui a été stocké dans la propriété TooltipStored grâce à l'appel à ShowErrorTooltip() dans Source_MouseOver.
                    source.MouseEnter += Source_MouseOver;
                    source.MouseLeave += Source_MouseOver;

                    // Cet event sert à Rétablir un ErrorTemplate sur le composant précédemment Collapsé.
                    // Le pb est que si on retrouve le pb d'une modification d'une comboBox par exemple, au moment du onError
                    // l'erreur est nettoyée et refaite donc le pb est résolu dans ce cas l'erreur technique est bien hasError==false et donc on retire l'eventhandler de Source_IsVisibleChanged
                    source.IsVisibleChanged += Source_IsVisibleChanged;

                    // On affiche le tooltip sur le composant
                    string errorMessage = BindingHelper.GetErrorMessage(bindingExpressionOnView);
                    UIElementUtils.PutErrorToolTip(source, errorMessage);
                }
                // Capture du focus sur les composants en violation
                if (_countCaptureFirstComponentInViolation > 0)
                {
                    CaptureComponentInViolation(source, violationLevel, e.Error);
                }

                // Renvoi du champ en erreur
                OnErrorManagerView(ValidationErrorEventAction.Added, (FrameworkElement)source, e.Error);

            }
        }

        /// <summary>
        /// Sets error template for the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="template">The template.</param>
        private static void SetErrorTemplate(DependencyObject source, ControlTemplate template)
        {
            Validation.SetErrorTemplate(source, template);
        }

        /// <summary>
        /// Gets the level of the topmost violation in the status bar.
        /// </summary>
        /// <param name="violation"> The given business violation.</param>
        /// <returns>
        /// The given business violation level.
        /// </returns>
        private static BusinessViolationLevel GetViolationLevel(BusinessViolation violation)
        {
            var technicalListViewViolation = violation as TechnicalViolationOnListViewChildren;
            if (technicalListViewViolation != null)
            {
                return GetHighestLevelInTechnicalListViewViolation(technicalListViewViolation);
            }

            return violation.Level;
        }

        /// <summary>
        /// Gets the highest level in technical list view violation.
        /// </summary>
        /// <param name="technicalListViewViolation">The technical list view violation.</param>
        /// <returns>
        /// The given property change level.
        /// </returns>
        /// <exception cref="System.ArgumentException">The given technical violation does not have any child in error or with at least one property in error. This should never happen.</exception>
        private static BusinessViolationLevel GetHighestLevelInTechnicalListViewViolation(TechnicalViolationOnListViewChildren technicalListViewViolation)
        {
            // Error wins immediately. Warning is kept while the remaining children are scanned for
            // an error.
            BusinessViolationLevel? result = null;
            foreach (IViewBaseInternal viewInViolation in technicalListViewViolation.ChildrenInViolation.Keys)
            {
                if (viewInViolation.HasPropertiesViolation(BusinessViolationLevel.Error))
                {
                    result = BusinessViolationLevel.Error;
                    break;
                }
                else if (viewInViolation.HasViolation(BusinessViolationLevel.Error))
                {
                    result = BusinessViolationLevel.Error;
                    break;
                }
                else if (viewInViolation.HasPropertiesViolation(BusinessViolationLevel.Warning))
                {
                    result = BusinessViolationLevel.Warning;
                }
                else if (viewInViolation.HasViolation(BusinessViolationLevel.Warning))
                {
                    result = BusinessViolationLevel.Warning;
                }
            }

            // A technical violation with no child in error or warning is treated as an invalid
            // state and rejected.
            if (result == null)
            {
                throw new ArgumentException("The given technical violation does not have any child in error or with at least one property in error. This should never happen.");
            }

            return result.Value;
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient la source pour les composants dont l'erreur est un avertissement.
        /// </summary>
        /// <value>
        /// La source des images pour les composants dont l'erreur est un avertissement.
        /// </value>
        internal static DrawingImage WarningImageSource
        {
            // Each image is fetched from the application resources on first use and cached. A
            // resource added later under the same key is therefore not picked up.
            get
            {
                if (_warningImageSource == null)
                {
                    _warningImageSource = (DrawingImage)Application.Current.Resources["IconeAvertissement"];
                }

                return _warningImageSource;
            }
        }

        /// <summary>
        /// Obtient la source pour les composants dont l'erreur est un avertissement.
        /// </summary>
        /// <value>
        /// La source des images pour les composants dont l'erreur est un avertissement.
        /// </value>
        internal static DrawingImage ErrorImageSource
        {
            get
            {
                if (_errorImageSource == null)
                {
                    _errorImageSource = (DrawingImage)Application.Current.Resources["IconeInterdit"];
                }

                return _errorImageSource;
            }
        }

        /// <summary>
        /// Obtient la source pour les composants dont l'erreur est un avertissement.
        /// </summary>
        /// <value>
        /// La source des images pour les composants dont l'erreur est un avertissement.
        /// </value>
        internal static DrawingImage SelectedWarningImageSource
        {
            get
            {
                if (_selectedWarningImageSource == null)
                {
                    _selectedWarningImageSource = (DrawingImage)Application.Current.Resources["IconeAvertissement"];
                }

                return _selectedWarningImageSource;
            }
        }

        /// <summary>
        /// Obtient la source pour les composants dont l'erreur est un avertissement.
        /// </summary>
        /// <value>
        /// La source des images pour les composants dont l'erreur est un avertissement.
        /// </value>
        internal static DrawingImage SelectedErrorImageSource
        {
            get
            {
                if (_selectedErrorImageSource == null)
                {
                    _selectedErrorImageSource = (DrawingImage)Application.Current.Resources["IconeInterdit"];
                }

                return _selectedErrorImageSource;
            }
        }

        /// <summary>
        /// Gets the error template name.
        /// </summary>
        /// <param name="obj">Component</param>
        /// <returns></returns>
        public static string GetErrorTemplateName(DependencyObject obj)
        {
            return (string)obj.GetValue(ErrorTemplateNameProperty);
        }

        /// <summary>
        /// Sets the error template name.
        /// </summary>
        /// <param name="obj">Component.</param>
        /// <param name="value">Nouvelle valeur.</param>
        public static void SetErrorTemplateName(DependencyObject obj, string value)
        {
            obj.SetValue(ErrorTemplateNameProperty, value);
        }

        /// <summary>
        /// Gets the error violation level.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The given business violation level.</returns>
        internal static BusinessViolationLevel? GetErrorViolationLevel(DependencyObject obj)
        {
            return (BusinessViolationLevel?)obj.GetValue(ErrorViolationLevelProperty);
        }
        #endregion

        #region Remove violation
        /// <summary>
        /// Removes the violation.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private static void RemoveViolation(object sender, ValidationErrorEventArgs e)
        {
            var source = (UIElement)e.OriginalSource;


            #region Recuperation des infos sur le binding

            BindingExpression bindingExpression = e.Error.BindingInError as BindingExpression;
            BindingExpression bindingExpressionOnView = BindingHelper.FindBindingExpressionView(bindingExpression);
            if (bindingExpressionOnView == null)
            {
                bindingExpressionOnView = bindingExpression;
            }

            IViewBaseInternal view;
            string propertyName;

            BindingHelper.GetViewAndPropertyNameOnBindingExpression(bindingExpressionOnView, out view, out propertyName);

            #endregion

            IDispatchContentError dispatchedSource = source as IDispatchContentError;
            if (dispatchedSource != null)
            {
                // A control that implements IDispatchContentError clears its own display, so none
                // of the cleanup below applies to it.
                dispatchedSource.RemoveError(sender, e, view);
            }
            else
            {
                var source2 = source as FrameworkElement;
                if (source2 != null)
                {
                    {
                        DataGridCell dataGridCell = source2 as DataGridCell;
                        if (dataGridCell != null)
                        {
                            // The cell was the source, so the error binding set by AddViolation is
                            // dropped. Without that binding the cell is no longer invalid.
                            BindingOperations.ClearBinding(dataGridCell, ExtendedDataGridHelper.CellContentErrorProperty);
                        }
                        else
                        {
                            dataGridCell = ExtendedVisualTreeHelper.GetParentByType(typeof(DataGridCell), source2) as DataGridCell;
                            if (dataGridCell != null)
                            {
                                BindingExpression bindingExpressionOnDataGridCell = BindingOperations.GetBindingExpression(dataGridCell, ExtendedDataGridHelper.CellContentErrorProperty);
                                if (bindingExpressionOnDataGridCell != null)
                                {
                                    // The inner element's error is cleared from the cell. The
                                    // method then returns, since no template, tooltip or capture
                                    // was ever set for the inner element.
                                    Validation.ClearInvalid(bindingExpressionOnDataGridCell);
                                    dataGridCell.ClearValue(ExtendedDataGridHelper.CellContentErrorProperty);
                                }

                                return;
                            }
                        }
                    }
                }
                // RaZ du composant associé aux erreurs techniques associées
                HashSet<ValidationError> validations;
                if (TechnicalViolations.TryGetValue(source, out validations))
                {
                    // On retire de la liste la validation error correspondant à la bindingExpression, si la liste est alors vide on retire le composant de notre dictionnaire
                    if (validations.Remove(e.Error))
                    {
                        if (validations.IsEmpty())
                        {
                            TechnicalViolations.Remove(source);
                        }
                    }
                }

                OnErrorManagerView(e.Action, (FrameworkElement)source, e.Error);

                // Retrait du tooltip d'erreur
                UIElementUtils.RemoveErrorToolTip(source);

                // The template and level are cleared only when this is the last error recorded for
                // the component. OnError removes the error from that set only after this call, so
                // a count of 1 means "last".
                if (LatestViolationErrors[source].Count == 1)
                {
                    source.ClearValue(ErrorViolationLevelProperty);

                    // On clean Error Template et on supprime 
                    SetErrorTemplate(source, null);
                    source.SetValue(ErrorTemplateNameProperty, null);
                }

                // The component also leaves the focus candidates, so that focus is never restored
                // onto a field that is now valid.
                TryRemoveComponentInViolation(source);
                source.IsVisibleChanged -= Source_IsVisibleChanged;
                source.MouseEnter -= Source_MouseOver;
                source.MouseLeave -= Source_MouseOver;
            }
        }
        #endregion
        #region Focus component in violation

        /// <summary>
        /// Initialise le focus sur le (ou les) composant en violation
        /// </summary>
        /// <returns>True si un composant valide à pris le focus, False si aucun composant ayant des violations ne peuvent prendre le focus</returns>
        internal static bool SetFocusOnComponentInViolation(bool isDefered = false)
        {
            // Capture du focus est bloqué
            if (_countCaptureFirstComponentInViolation > 0)
            {
                return false;
            }

            UIElement componentRestoreFocus = null;
            ValidationError firstValidationError = null;


            // Errors take priority over warnings: the warning list is looked at only when no
            // component in error was captured.
            if (ComponentsInError.Count > 0)
            {
                // On regarde les DataGrid en erreur pour vérifier si on doit marquer leurs items comme gérés visuellement
                MarkViolationsInGridsIfManagedVisually();
                componentRestoreFocus = GetMostRelevantComponentToRestoreFocus(ComponentsInError);
                firstValidationError = GetValidationError(componentRestoreFocus);
            }
            else if (ComponentsInWarning.Count > 0)
            {
                // On regarde les DataGrid en erreur pour vérifier si on doit marquer leurs items comme gérés visuellement
                MarkViolationsInGridsIfManagedVisually();
                componentRestoreFocus = GetMostRelevantComponentToRestoreFocus(ComponentsInWarning);
                firstValidationError = GetValidationWarning(componentRestoreFocus);
            }

            // The captured lists are cleared only when the chosen error is a business one. A
            // technical error keeps them so that the retry logic further down can still look for a
            // real business error among them.
            bool isTechnicalError = (firstValidationError != null && IsTechnicalError(firstValidationError));
            if (!isTechnicalError)
            {
                // Clearing here means the next save starts from an empty capture. The chosen
                // component is already held in componentRestoreFocus, so it is not lost.
                ComponentsInError.Clear();
                ComponentsInWarning.Clear();
            }

            if (componentRestoreFocus != null)
            {
                // Si le composant n'est pas visible, on différe la levée au cas par cas pour les tabitem
                if (componentRestoreFocus.Visibility != Visibility.Visible && !isDefered)
                {
                    DeferSetFocusOnComponentInViolation();
                }
                else
                {
                    bool canLoop = true;
                    // When the call is already deferred and the target is still not visible, focus
                    // is attempted anyway. Looping to another candidate is disabled so that the
                    // recursion cannot go on indefinitely.
                    if (componentRestoreFocus.Visibility != Visibility.Visible)
                    {
                        canLoop = false;
                    }

                    // The counts are taken before the technical-error apply window opens.
                    // IfTechnicalErrorTryingAgainTakingFocus compares them afterwards to tell
                    // whether new components in violation were captured meanwhile.
                    int originalComponentsInErrorCount = ComponentsInError.Count;
                    int originalComponentsInWarningCount = ComponentsInWarning.Count;
                    // For a technical error a capture window is opened around the focus change.
                    // Errors raised while focus moves are then collected in ComponentsInError and
                    // ComponentsInWarning instead of each triggering its own focus handling.
                    if (isTechnicalError)
                    {
                        BeginApplyViolations();
                    }
                    try
                    {
                        // Renvoi du champ en erreur
                        OnErrorManagerView(null, (FrameworkElement)componentRestoreFocus, null);
                        // A restore queued by an earlier SetFocus that has not yet reached the
                        // form's GotFocus is aborted. This prevents two queued restores from
                        // fighting over focus.
                        if (_isAlreadyFocusingAnElement && _restoreContextDispatherOperation != null)
                        {
                            _restoreContextDispatherOperation.Abort();
                        }

                        componentRestoreFocus = SetFocus(componentRestoreFocus);
                        // UIFocusManager is told not to run its own restore, so that it does not
                        // override the component chosen here.
                        UIFocusManager.CancelRestore = true;
                    }
                    finally
                    {
                        if (isTechnicalError)
                        {
                            EndApplyViolations();
                        }
                    }

                    //============================================================================================================
                    // Cas ou l'erreur remontée est technique et le composant non focusable
                    // On regarde le cas où le premier validation fail (via l'error manager) est un cas d'une technique. il faut dans ce cas continuer à chercher les composants qui ont une erreur métier. On continue jusqu'a s'en lasser !
                    // Exception à ce petit manège about PropertyCollectionIndex IndexOutoftheRange exception dans une exxtendedcombobox (reject classique) pas abordée par ce code
                    if (isTechnicalError)
                    {
                        // A technical error reported through the error manager can block the
                        // business errors behind it. If this retry does not start a new focus
                        // attempt, the view still holds violations that were never shown on a
                        // component, and those are handed to DisplayViolationNotManagedVisually
                        // once the focus recursion unwinds.
                        if (!IfTechnicalErrorTryingAgainTakingFocus(canLoop, firstValidationError, originalComponentsInErrorCount, originalComponentsInWarningCount, out IViewBaseInternal viewInViolation))
                        {
                            if (viewInViolation != null)
                            {
                                viewInViolation.DisplayViolationNotManagedVisually();
                            }
                        }
                    }
                }
            }
            // True is returned even when no candidate was found. The only false return is the
            // capture-in-progress case above.
            return true;
        }


        /// <summary>
        /// Si c'est une erreur technique, on se controle si la vue en question ne contient pas des erreurs métier visibles. Dans ce cas on demande à reprendre le focus sur un nouveau composant. Le premier focus sur une collection affichée
        /// </summary>
        /// <param name="canLoop"></param>
        /// <param name="validationError"></param>
        /// <param name="componentsInErrorCount"></param>
        /// <param name="componentsInWarningCount"></param>
        /// <param name="viewInViolation"></param>
        /// <returns>
        /// True si une nouvelle tentative de prise de focus a été lancée, False sinon.
        /// </returns>
        private static bool IfTechnicalErrorTryingAgainTakingFocus(bool canLoop,ValidationError validationError, int componentsInErrorCount, int componentsInWarningCount, out IViewBaseInternal viewInViolation)
        {
            viewInViolation = null;
            if (canLoop)
            {
                // More components were captured during the apply window opened for the technical
                // error than existed before it. The whole focus search therefore restarts with
                // that larger set. It can only do so when the first target was visible, which is
                // what canLoop records.
                if(componentsInErrorCount < ComponentsInError.Count || componentsInWarningCount < ComponentsInWarning.Count)
                {
                    SetFocusOnComponentInViolation();
                    return  true;
                }
            }
            BindingHelper.GetViewAndPropertyNameOnBindingExpression((BindingExpression)validationError.BindingInError, out IViewBaseInternal view, out string propertyName);
            var violations = view.PropertiesViolations[propertyName];
            if (violations != null)
            {
                // The list is walked backwards so that RemoveAt does not shift the indexes still
                // to be visited. Only TechnicalViolation entries are removed, and ordinary
                // business violations on the same property stay in place.
                for (int i = violations.Count - 1; i >= 0; i--)
                {
                    // Retire les TechnicalViolations car elles bloquent l'affichage des erreurs normales
                    var notCompareOrCommonPropertyViolation = violations[i];
                    if (notCompareOrCommonPropertyViolation is TechnicalViolation)
                    {
                        violations.RemoveAt(i);
                    }
                }
            }
            // Clearing the invalid state of the technical binding raises a Removed error event.
            // That event comes back through OnError and drops the component from
            // LatestViolationErrors and, where present, from TechnicalViolations.
            Validation.ClearInvalid((BindingExpressionBase)validationError.BindingInError);

            if (canLoop)
            {
                bool hasRealError = false;
                // The retry recurses only if at least one captured component, in error or in
                // warning, carries a non-technical error. Without this check a set made only of
                // technical errors would recurse back into this method again and again.
                foreach (ValidationError currentValidationError in ComponentsInError.Values)
                {
                    if (!IsTechnicalError(currentValidationError))
                    {
                        hasRealError = true;
                        break;
                    }
                }

                if (hasRealError == false)
                {
                    foreach (ValidationError currentValidationError in ComponentsInWarning.Values)
                    {
                        if (!IsTechnicalError(currentValidationError))
                        {
                            hasRealError = true;
                            break;
                        }
                    }
                }
                // recursion sur la levée des violations avec des erreurs métiers à lever
                if (hasRealError)
                {
                    SetFocusOnComponentInViolation();
                    return true;
                }
            }
            // Le resultat de l'exercice sur plusieurs essais d'erreurs techniques et d'erreurs metier il reste des erreurs techniques à lever qu'il faut signaler au displayviolation quand on sortira de la recursion du focus les erreurs restant non levées
            viewInViolation = view;
            return false;
        }
        /// <summary>
        /// Stocke le premier composant en violation
        /// </summary>
        /// <param name="source">The source</param>
        /// <param name="violationLevel">The violation level</param>
        private static void CaptureComponentInViolation(UIElement source, BusinessViolationLevel violationLevel, ValidationError validationError)
        {
            // Capture du focus activé
            if (_countCaptureFirstComponentInViolation > 0)
            {
                // Si au moins une erreur a déjà été captée, on ne stocke pas d'avertissements
                if (violationLevel == BusinessViolationLevel.Error || ComponentsInError.Count == 0)
                {
                    // The dataGridCell is looked up even for sources outside any grid. It stays
                    // null there, and the source is used only if it can take focus, with
                    // DatePicker accepted as an exception.
                    UIElement component = null;
                    // On essaie de trouver le DataGridCell englobant le composant
                    DataGridCell dataGridCell = ExtendedVisualTreeHelper.GetParentByType(typeof(DataGridCell), source) as DataGridCell;
                    if (dataGridCell != null)
                    {
                        component = dataGridCell;
                    }
                    else
                    {
                        // Ou s'il y a un datepicker
                        if (source.Focusable || source is DatePicker)
                        {
                            component = source;
                        }
                    }

                    if (component != null)
                    {
                        // Si on est pas dans une FormBase, le composant prendra le focus sans problème
                        UserControl activeForm = Lanlavik.Windows.Controls.ValidationScopeManager.Instance.ActiveForm;
                        UIFormBase sourceForm = ExtendedVisualTreeHelper.GetParentByType(typeof(UIFormBase), component) as UIFormBase;
                        // Components in a form that is not under the active form are skipped,
                        // because focusing them would switch the user to another form.
                        if (sourceForm == null || ((activeForm != null && ExtendedVisualTreeHelper.GetParentByType(activeForm.GetType(), sourceForm) != null)))
                        {
                            // On remonte tant qu'on n'a pas trouvé de tabitem
                            ExtendedTabItem tabItem = null;
                            FrameworkElement parent = (FrameworkElement)component;
                            // The loop walks up the logical Parent chain, not the visual tree, to
                            // find the nearest tab item.
                            while (parent != null && parent.Parent != null)
                            {
                                parent = parent.Parent as FrameworkElement;
                                tabItem = parent as ExtendedTabItem;
                                if (tabItem != null)
                                {
                                    break;
                                }
                            }

                            // On regarde si le tabitem le plus proche est visible, si oui on s'arrête là.
                            if (tabItem == null || tabItem.Visibility == Visibility.Visible || ((ExtendedTabItem)tabItem).VisibilityCore == Visibility.Collapsed)
                            {
                                // ...et qu'il n'est pas visible (cas spéficique des DataGrid, le focus ne pouvant être mis sur un composant tiers avec ce contraint)
                                if (IsTechnicalError(validationError))
                                {
                                    ExtendedDataGrid dataGrid = component as ExtendedDataGrid;
                                    if (dataGrid != null)
                                    {
                                        if (!DataGridCollectionHasViolation(dataGrid))
                                        {
                                            return;
                                        }
                                    }
                                    else if ((dataGridCell == null && component.IsVisible) || (dataGridCell != null && CellIsVisibleInsideDataGridScrollHost(dataGridCell)))
                                    {
                                        return;
                                    }
                                }

                                // Si on est en erreur, on peut stocker un composant.
                                if (violationLevel == BusinessViolationLevel.Error)
                                {
                                    if (!ComponentsInError.ContainsKey(component))
                                    {
                                        ComponentsInError.Add(component, validationError);
                                    }

                                    // On vide la liste si on ajoute une erreur métier.
                                    if (!IsTechnicalError(validationError))
                                    {
                                        ComponentsInWarning.Clear();
                                    }
                                }
                                // Si on est en warning, on stocke le composant s'il n'y est pas déjà.
                                else
                                {
                                    if (!ComponentsInWarning.ContainsKey(component))
                                    {
                                        ComponentsInWarning.Add(component, validationError);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Datagrids the collection has violation.
        /// </summary>
        /// <param name="dataGrid">The data grid.</param>
        /// <returns></returns>
        private static bool DataGridCollectionHasViolation(ExtendedDataGrid dataGrid)
        {
            if (dataGrid.Items != null)
            {
                foreach (object item in dataGrid.Items)
                {
                    // il y a une erreur métier sur la ligne
                    IViewBaseInternal viewBase = item as IViewBaseInternal;
                    if (viewBase != null && (viewBase.HasPropertiesViolation(BusinessViolationLevel.Error) || viewBase.HasPropertiesViolation(BusinessViolationLevel.Warning)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Assure le retrait du composant dans les composants en violation.
        /// </summary>
        /// <param name="source">La source du focus (pas nécessairement un composant).</param>
        private static void TryRemoveComponentInViolation(UIElement source)
        {
            if (ComponentsInError.Count > 0 || ComponentsInWarning.Count > 0)
            {
                UIElement componentToRemoveInError = source;

                // On regarde dans les parents une DataGridCell.
                DataGridCell dataGridCell = ExtendedVisualTreeHelper.GetParentByType(typeof(DataGridCell), source) as DataGridCell;
                if (dataGridCell != null)
                {
                    componentToRemoveInError = dataGridCell;
                }

                // The component is removed from the error list first, and from the warnings only
                // if it was not there. One component is never held in both lists.
                if (!ComponentsInError.Remove(componentToRemoveInError))
                {
                    ComponentsInWarning.Remove(componentToRemoveInError);
                }
            }
        }
        /// <summary>
        /// Récupère le composant le plus pertinent sur lequel il y a eu une violation pour restorer le focus dessus.
        /// </summary>
        /// <param name="componentsWithViolations">Les composants dans lesquels on va rechercher le plus pertinent.</param>
        /// <returns>Le composant le plus pertinent pour restorer le focus.</returns>
        private static UIElement GetMostRelevantComponentToRestoreFocus(Dictionary<UIElement, ValidationError> componentsWithViolations)
        {
            Lanlavik.Requires.NotNull(componentsWithViolations, nameof(componentsWithViolations));

            UIElement bestCandidatToRestoreFocus = null;
            var componentsWithViolationKeys = componentsWithViolations.Keys.ToList();
            // The currently focused component wins outright when it is itself in violation,
            // editable and visible. The user is then not moved away from it.
            if (CheckForTheBestCandidatToRestoreFocusByISKeyboardFocusProperty(componentsWithViolationKeys, out bestCandidatToRestoreFocus))
            {
                return bestCandidatToRestoreFocus;
            }
            UIElement mostRelevantComponent = null;

            foreach (var currentComponent in componentsWithViolationKeys)
            {
                UIElement candidatComponent = currentComponent;
                ExtendedDataGrid candidatDataGrid = candidatComponent as ExtendedDataGrid;
                DataGridCell candidatDataGridCell = candidatComponent as DataGridCell;

                // Candidates may be replaced. A grid with a technical error is swapped for its
                // first cell in violation, and a detached cell for the live cell of the same row
                // and column.
                if (!CheckCandidatComponentReferenceAndUpdateIfNeeded(componentsWithViolations, IsVisibleComponent(mostRelevantComponent), ref candidatComponent, ref candidatDataGrid, ref candidatDataGridCell))
                {
                    continue;
                }

                // The shortest way to check the most relevant component to restore focus consists in comparing components dynamics with the most relevant one.
                // Components with the same dynamics (not visible for instance) will never be the most relevant component to restore focus.
                // The most relevant candidat component will be the first one whose the dynamics is different from the most relevant component already identified.
                if (mostRelevantComponent == null)
                {
                    mostRelevantComponent = candidatComponent;
                }
                else
                {
                    // Comparing the candidat with the current most relevant component
                    var mostRelevantComponentFromCompareComponents = CompareComponentsForMostRelevantToRestoreFocus(mostRelevantComponent, candidatComponent, candidatDataGridCell);

                    //...The candidat is the most relevant component
                    if (mostRelevantComponentFromCompareComponents != null)
                    {
                        mostRelevantComponent = mostRelevantComponentFromCompareComponents;
                    }
                }
            }

            return mostRelevantComponent;
        }
        /// <summary>
        /// Determines if the given component is visible.
        /// </summary>
        /// <param name="component">Component to check.</param>
        /// <returns>true if the given component is visible; otherwise false.</returns>
        private static bool IsVisibleComponent(UIElement component)
        {
            if (component != null)
            {
                DataGridCell dataGridCell = component as DataGridCell;
                if (dataGridCell != null)
                {
                    return CellIsVisibleInsideDataGridScrollHost(dataGridCell);
                }
                else
                {
                    return component.IsVisible;
                }
            }
            else return false;
        }
        /// <summary>
        /// Check for the best candidat to restore focus acording to the IsKeyboardFocus property
        /// </summary>
        /// <param name="componentsToAnalyse">The collection of candidates</param>
        /// <param name="bestCandidatToRestoreFocus">the best candidat if exists else null</param>
        /// <returns> true is the bestCandidatToRestoreFocus is found according to the IsKeyboardFocus property; otherwise, false.</returns>
        private static bool CheckForTheBestCandidatToRestoreFocusByISKeyboardFocusProperty(IEnumerable<UIElement> componentsToAnalyse, out UIElement bestCandidatToRestoreFocus)
        {
            Lanlavik.Requires.NotNull(componentsToAnalyse, nameof(componentsToAnalyse));

            bestCandidatToRestoreFocus = null;
            // Checking for a focus component validated by binding expression
            var focusedComponent = BindingHelper.GetFocusComponent();
            // The second attempt matches a cell whose editing element holds focus. The third
            // matches a cell in the selected row that contains keyboard focus.
            bestCandidatToRestoreFocus = componentsToAnalyse.Contains(focusedComponent) ? focusedComponent : null;
            if (bestCandidatToRestoreFocus != null && IsReadOnlyComponent(bestCandidatToRestoreFocus) == false && IsVisibleComponent(focusedComponent))
            {
                bestCandidatToRestoreFocus = focusedComponent;
                return true;
            }

            var dataGridCells = componentsToAnalyse.OfType<DataGridCell>();

            // The focus is not on a byndingExpression controled component 
            bestCandidatToRestoreFocus = dataGridCells.FirstOrDefault((cell) => object.Equals(cell.EditingElement, focusedComponent));
            if (bestCandidatToRestoreFocus != null && IsReadOnlyComponent(bestCandidatToRestoreFocus) == false && IsVisibleComponent(bestCandidatToRestoreFocus))
            {
                return true;
            }

            // Our focused component in error is a genuine cell at a  state where the hosting row is currently selected.
            bestCandidatToRestoreFocus = dataGridCells.FirstOrDefault((cell) =>
                                                               cell.IsKeyboardFocusWithin && cell.DataGridOwner != null &&
                                                               object.Equals(cell.DataGridOwner.SelectedItem, cell.RowDataItem));
            if (bestCandidatToRestoreFocus != null && IsReadOnlyComponent(bestCandidatToRestoreFocus) == false && IsVisibleComponent(bestCandidatToRestoreFocus))//...we are sure this is the best candidat for restoring focus
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks the candidat component reference and update it if needed according to the nullableness of candidatDataGrid and candidatDataGridCell references.
        /// If a returned CancelEventArgs argument is true, then the last candidat component analyse is cancel for some reasons;
        /// if a given reference is null, the corresponding component will not be analyzed.
        /// </summary>
        /// <param name="componentsWithViolations">The components with violations to analyse</param>
        /// <param name="isMostRelevantComponentVisible"> </param>
        /// <param name="candidatComponent">An analysing component (see: details)</param>
        /// <param name="candidatDataGrid">An analysing ExtendedDataGrid. Details: if the candidatDataGridCell is null, the analyzed dataGrid is the candidatComponent</param>
        /// <param name="candidatDataGridCell">An analysing DataGridCell. Details: if the candidatDataGrid is null, the analyzed cell is the candidatComponent</param>
        /// <returns>True if the candidat component contains an error that need to be analysed; otherwise, false.</returns>
        private static bool CheckCandidatComponentReferenceAndUpdateIfNeeded(Dictionary<UIElement, ValidationError> componentsWithViolations, bool isMostRelevantComponentVisible, ref UIElement candidatComponent, ref ExtendedDataGrid candidatDataGrid, ref DataGridCell candidatDataGridCell)
        {
            Lanlavik.Requires.NotNull(componentsWithViolations, nameof(componentsWithViolations));
            Lanlavik.Requires.NotNull(candidatComponent, nameof(candidatComponent));

            bool continueAnalyse = true;


            // DFORM-5817 : we do not want to set focus to an editable component in grid. 
            // Since DataGridColumn.IsReadOnly is ignored by WPF editable components inside a grid, we check for cell.IsReadOnly.
            // Thus, we absolutely need to have invoked the candidatDataGridCell.ApplyCellState method (earlier than this moment).
            if (candidatDataGrid != null)
            {
                if (IsTechnicalError(componentsWithViolations[candidatDataGrid]))
                {
                    ExtendedDataGrid dataGrid = candidatDataGrid;
                    // A grid with a technical error is skipped when a visible candidate already
                    // exists, or when one of its own cells is already a candidate. Either way it
                    // would add nothing.
                    if (isMostRelevantComponentVisible || componentsWithViolations.Keys.OfType<DataGridCell>().Any(dataGridCell => dataGridCell.DataGridOwner != null && dataGridCell.DataGridOwner.Equals(dataGrid)))
                    {
                        // If the most relevant component is visible and this datagrid does not contain any error on any cells, then we consider the datagird is not the most relevant component
                        continueAnalyse = false;
                    }
                    else
                    {
                        // If no cell in violation is found, the grid itself stays the candidate.
                        UIElement dataGridCell = GetFirstDataGridCellToFocus(candidatDataGrid);
                        if (dataGridCell != null)
                        {
                            //...try to find a candidat that contains an error or a warning
                            candidatDataGrid = null;
                            candidatDataGridCell = dataGridCell as DataGridCell;
                            candidatComponent = candidatDataGridCell;
                        }
                    }
                }
            }
            else if (candidatDataGridCell != null)
            {
                // Prevent from a focus on another column the one that contains a violation
                if (candidatDataGridCell.DataGridOwner == null)
                {
                    // A cell whose DataGridOwner is gone was recycled, for example when the row
                    // was virtualised. Its live counterpart is looked up through the column. If
                    // neither is found, the candidate is dropped.
                    if (candidatDataGridCell.Column.DataGridOwner == null)
                    {
                        continueAnalyse = false;
                    }
                    else
                    {
                        candidatDataGridCell = candidatDataGridCell.Column.DataGridOwner.TryFindCell(candidatDataGridCell.RowDataItem, candidatDataGridCell.Column);
                        candidatComponent = candidatDataGridCell;
                        if (candidatDataGridCell == null)
                        {
                            continueAnalyse = false;
                        }
                    }
                }
            }

            return continueAnalyse;
        }
        /// <summary>
        /// Compares the two given components for the most relevant one to restore focus.
        /// </summary>
        /// <param name="mostRelevantComponent">A component to compare</param>
        /// <param name="candidatComponent">A component to compare</param>
        /// <param name="candidatCell">The candidat cell when the candidatComponent is a DataGridCell; otherwise null.</param>
        /// <returns>The most relevant component to restore focus; or if the given components are not empowered to compare, null.</returns>
        private static UIElement CompareComponentsForMostRelevantToRestoreFocus(UIElement mostRelevantComponent, UIElement candidatComponent, DataGridCell candidatCell)
        {
            // Comparing most urgent validation type
            UIElement comparationResult = CompareComponentsEditRightsForMostRelevantToRestoreFocus(mostRelevantComponent, candidatComponent);
            if (comparationResult != null)
            {
                return comparationResult;
            }

            // Comparing keyboard focus state
            comparationResult = CheckKeyboardFocusForMostRelevantComponentToRestoreFocus(mostRelevantComponent, candidatComponent);
            if (comparationResult != null)
            {
                return comparationResult;
            }

            var componentCell = mostRelevantComponent as DataGridCell;

            // Let's see for complementary dinamics
            bool areDataGridCells = candidatCell != null && componentCell != null;
            // This flag is evaluated only after the both-cells case, so here it means that exactly
            // one of the two components is a cell.
            bool areDataGridCellsAndOtherTypeComponent = candidatCell != null || componentCell != null;
            if (areDataGridCells == true)
            {
                comparationResult = CompareDataGridCellsForMostRelevantToRestoreFocus(componentCell, candidatCell);
                if (comparationResult != null)
                {
                    return comparationResult;
                }
            }
            else if (areDataGridCellsAndOtherTypeComponent == true)
            {
                DataGridCell cell;
                UIElement otherTypeComponent;
                if (candidatCell != null)
                {
                    cell = candidatCell;
                    otherTypeComponent = mostRelevantComponent;
                }
                else
                {
                    cell = componentCell;
                    otherTypeComponent = candidatComponent;
                }

                comparationResult = CompareDataGridCellToOtherTypeComponentForMostRelevantToRestoreFocus(cell, otherTypeComponent);
                if (comparationResult != null)
                {
                    return comparationResult;
                }
            }
            else
            {
                // Visibility
                comparationResult = CompareComponentsVisibilityForMostRelevantToRestoreFocus(mostRelevantComponent, candidatComponent);
                if (comparationResult != null)
                {
                    return comparationResult;
                }

                // TabIndex
                comparationResult = CompareComponentsIndexForMostRelevantToRestoreFocus(mostRelevantComponent as Control, candidatComponent as Control);
                if (comparationResult != null)
                {
                    return comparationResult;
                }
            }

            // Position
            comparationResult = CompareComponentsPositionsForMostRelevantToRestoreFocus(mostRelevantComponent, candidatComponent);
            if (comparationResult != null)
            {
                return comparationResult;
            }

            // The difference of position (even if minimalist) between this two components is not significant. We do not change the most relevant component.
            return null;
        }

        /// <summary>
        /// Compares the two given cells for the most relevant one to restore focus.
        /// </summary>
        /// <param name="dataGridCell1">A cell to compare which the linked grid is the candidat component.</param>
        /// <param name="dataGridCell2">A cell to compare.</param>
        /// <returns>The most relevant component to restore focus between the two given cells; or if there is a common ascendant datagrid to these cells, null.</returns>
        private static UIElement CompareDataGridCellsForMostRelevantToRestoreFocus(DataGridCell dataGridCell1, DataGridCell dataGridCell2)
        {
            // The selected row is preferred within the same grid. Across different grids, it is
            // preferred only when the other cell is scrolled out of view.
            bool isSelectedRow1 = object.Equals(dataGridCell1.DataGridOwner.SelectedItem, dataGridCell1.RowDataItem);
            bool isSelectedRow2 = object.Equals(dataGridCell2.DataGridOwner.SelectedItem, dataGridCell2.RowDataItem);
            if (object.Equals(dataGridCell1.DataGridOwner, dataGridCell2.DataGridOwner))
            {
                // Selected row
                if (isSelectedRow1 && !isSelectedRow2)
                {
                    return dataGridCell1;
                }
                else if (!isSelectedRow1 && isSelectedRow2)
                {
                    return dataGridCell2;
                }
            }
            else
            {
                // Selected row
                if (isSelectedRow1 && !isSelectedRow2 && !IsVisibleComponent(dataGridCell2))
                {
                    return dataGridCell1;
                }
                else if (!isSelectedRow1 && isSelectedRow2 && !IsVisibleComponent(dataGridCell1))
                {
                    return dataGridCell2;
                }
            }

            // Visibility
            UIElement comparationResult = CompareComponentsVisibilityForMostRelevantToRestoreFocus(dataGridCell1, dataGridCell2);
            if (comparationResult != null)
            {
                return comparationResult;
            }
            else if (object.Equals(dataGridCell1.DataGridOwner, dataGridCell2.DataGridOwner))
            {
                // TabIndex
                if (object.Equals(dataGridCell1.RowDataItem, dataGridCell2.RowDataItem))
                {
                    return CompareComponentsIndexForMostRelevantToRestoreFocus(dataGridCell1, dataGridCell2);
                }
                else
                {
                    // Rows are ordered by their index in the grid: a cell in row 2 comes before a
                    // cell in row 5. Two equal indexes return null.
                    int indexRowDataItem1 = dataGridCell1.RowOwner.GetIndex();
                    int indexRowDataItem2 = dataGridCell2.RowOwner.GetIndex();
                    if (indexRowDataItem1 < indexRowDataItem2)
                    {
                        return dataGridCell1;
                    }
                    else if (indexRowDataItem1 > indexRowDataItem2)
                    {
                        return dataGridCell2;
                    }
                    else //...in this case we do not want to set focus on a cell that has been scrolled-out.
                    {
                        //...so the most relevant component will be the one that inside the scrolled panel
                        return null;
                    }
                }
            }
            else
            {
                // TabIndex
                return CompareComponentsIndexForMostRelevantToRestoreFocus(dataGridCell1.DataGridOwner, dataGridCell2.DataGridOwner);
            }
        }

        /// <summary>
        /// Compares the two given component for the most relevant one to restore focus.
        /// </summary>
        /// <param name="dataGridCell">A DataGridCell to compare which its parent DataGrid is the other analysed component.</param>
        /// <param name="otherTypeComponent">A component to compare.</param>
        /// <returns>The most relevant component to restore focus between the two given components.</returns>
        private static UIElement CompareDataGridCellToOtherTypeComponentForMostRelevantToRestoreFocus(DataGridCell dataGridCell, UIElement otherTypeComponent)
        {
            // selected row
            if (object.Equals(dataGridCell.DataGridOwner.SelectedItem, dataGridCell.RowDataItem) && !IsVisibleComponent(otherTypeComponent))
            {
                return dataGridCell;
            }

            // Visibility
            UIElement comparationResult = CompareComponentsVisibilityForMostRelevantToRestoreFocus(dataGridCell, otherTypeComponent);
            if (comparationResult != null)
            {
                return comparationResult;
            }
            else
            {
                // TabIndex
                comparationResult = CompareComponentsIndexForMostRelevantToRestoreFocus(dataGridCell.DataGridOwner, otherTypeComponent as Control);
                if (comparationResult != null)
                {
                    return comparationResult;
                }
            }

            // We never want to give back the most relevant component from the given DataGridCell
            return null;
        }

        /// <summary>
        /// Compares the two given components for the most relevant one to restore focus according to the edit rights of each ones.
        /// </summary>
        /// <param name="component1">A component to compare.</param>
        /// <param name="component2">A component to compare.</param>
        /// <returns>The most relevant component between the given ones to restore the focus; if the two editing modes are not different, null.</returns>
        private static UIElement CompareComponentsEditRightsForMostRelevantToRestoreFocus(UIElement component1, UIElement component2)
        {
            if (IsEditableComponent(component1) && !IsEditableComponent(component2))
            {
                return component1;
            }
            else if (!IsEditableComponent(component1) && IsEditableComponent(component2))
            {
                return component2;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Compares the two given components for the most relevant one to restore focus.
        /// </summary>
        /// <param name="component1">A component to compare.</param>
        /// <param name="component2">A component to compare.</param>
        /// <returns>The most relevant component between the given ones to restore focus; if the two components are not under a different keyboard focus state, null.</returns>
        private static UIElement CheckKeyboardFocusForMostRelevantComponentToRestoreFocus(UIElement component1, UIElement component2)
        {
            // A component holding keyboard focus itself beats one that only contains focus within
            // it.
            if (component1.IsKeyboardFocused)
            {
                return component1;
            }
            else if (component2.IsKeyboardFocused)
            {
                return component2;
            }
            else
            {
                if (component1.IsKeyboardFocusWithin && !component2.IsKeyboardFocusWithin)
                {
                    return component1;
                }
                else if (!component1.IsKeyboardFocusWithin && component2.IsKeyboardFocusWithin)
                {
                    return component2;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Compares the two given components for the most relevant one to restore focus.
        /// </summary>
        /// <param name="component1">A component to compare.</param>
        /// <param name="component2">A component to compare.</param>
        /// <returns>The most relevant component between the given ones to restore focus; if the two components have a similar visibility state, null.</returns>
        private static UIElement CompareComponentsVisibilityForMostRelevantToRestoreFocus(UIElement component1, UIElement component2)
        {
            if (IsVisibleComponent(component1) && !IsVisibleComponent(component2))
            {
                return component1;
            }
            else if (!IsVisibleComponent(component1) && IsVisibleComponent(component2))
            {
                return component2;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Compares the two given controls for the most relevant one to restore focus according to their indexes.
        /// </summary>
        /// <param name="control1">A control to compare.</param>
        /// <param name="control2">A control to compare.</param>
        /// <returns>
        /// The most relevant component between the given ones to restore focus.
        /// If the two components does not define the IsTabStop to true, null. (If the component is not visible, the IsTabStop property is ever considered as false.)
        /// If only one of the two components has his IsTabStop property to true, the most relevant one.
        /// </returns>
        private static Control CompareComponentsIndexForMostRelevantToRestoreFocus(Control control1, Control control2)
        {
            // When only one argument is a Control, it wins if it can be reached by tab. The
            // non-Control side is never returned.
            if (control1 == null && control2 == null)
            {
                return null;
            }
            else if (control1 == null || control2 == null)
            {
                Control updatableControl = control1 != null ? control1 : control2;
                // TabIndex int.MaxValue is WPF's default, so a control left at that value counts
                // as not reachable by tab order.
                bool currentControlAccessibleByTab = updatableControl.IsTabStop && updatableControl.TabIndex < int.MaxValue;
                if (currentControlAccessibleByTab == false)
                {
                    return null;
                }
                else
                {
                    return updatableControl;
                }
            }

            bool control1AccessibleByTab = control1.IsTabStop && control1.TabIndex < int.MaxValue;
            bool control2AccessibleByTab = control2.IsTabStop && control2.TabIndex < int.MaxValue;

            if (!control1AccessibleByTab && !control2AccessibleByTab)
            {
                return null;
            }
            else if (control1AccessibleByTab && !control2AccessibleByTab)
            {
                return control1;
            }
            else if (!control1AccessibleByTab && control2AccessibleByTab)
            {
                return control2;
            }
            // TabIndex
            else if (control1.TabIndex == control2.TabIndex)
            {
                return null;
            }
            else if (control1.TabIndex < control2.TabIndex)
            {
                return control1;
            }
            else
            {
                return control2;
            }
        }

        /// <summary>
        /// Compares the two given components for the most relevant one to restore focus.
        /// </summary>
        /// <param name="component1">A component to compare.</param>
        /// <param name="component2">A component to compare.</param>
        /// <returns>The most relevant component between the given ones to restore focus; if the two components have similar positions, null.</returns>
        private static UIElement CompareComponentsPositionsForMostRelevantToRestoreFocus(UIElement component1, UIElement component2)
        {
            var component1Position = component1.TranslatePoint(new Point(0, 0), Lanlavik.Windows.Controls.ValidationScopeManager.Instance.ActiveForm);
            var component2Position = component2.TranslatePoint(new Point(0, 0), Lanlavik.Windows.Controls.ValidationScopeManager.Instance.ActiveForm);

            if (component1Position.Y < component2Position.Y)
            {
                return component1;
            }
            else if (component1Position.Y > component2Position.Y)
            {
                return component2;
            }
            else if (component1Position.X < component2Position.X)
            {
                return component1;
            }
            else if (component1Position.X > component2Position.X)
            {
                return component2;
            }

            return null;
        }
        /// <summary>
        /// Marks the business error in the given Datagrid as managed visually if theses errors could be managed visually.
        /// </summary>
        /// <param name="dataGrid">A datagrid which has error into.</param>
        private static void MarkViolationsManagedVisuallyInDataGrid(ExtendedDataGrid dataGrid)
        {
            if (dataGrid != null)
            {
                // Only visible columns count. Their binding paths are the property names
                // considered visually managed on each row.
                IEnumerable<string> propertyNames = dataGrid.Columns.Where(column => column.Visibility == Visibility.Visible).Select(column => DataGridColumnHelper.GetBindingPath(column));

                // En cas de datagrid, tous les items peuvent être considérés comme visuellement managés (hors erreurs techniques)
                foreach (var item in dataGrid.Items)
                {
                    IViewBaseInternal view = item as IViewBaseInternal;
                    AnalyzeViewAndChildren(view, propertyNames);
                }
            }
        }
        /// <summary>
        /// Analyzes the business error in the given view and all its children with their corresponding property name for markings them as managed visually if theses errors could be managed visually.
        /// </summary>
        /// <param name="view">A view to analyse.</param>
        /// <param name="propertyNames">The property names to check into the view.</param>
        private static void AnalyzeViewAndChildren(IViewBaseInternal view, IEnumerable<string> propertyNames)
        {
            // On regarde dans la ligne en question
            if (view != null && (view.HasPropertiesViolation(BusinessViolationLevel.Error) || view.HasPropertiesViolation(BusinessViolationLevel.Warning)))
            {
                foreach (var propertyName in propertyNames)
                {
                    // A dotted path such as "Address.City" is followed child by child through
                    // GetChildren, and the last segment is marked on the innermost view.
                    if (propertyName.Contains('.'))
                    {
                        // Operation de recherche récursif lourde
                        MarkChildFromViewAsManaged((OwnedEditableObjectBase)view, propertyName);
                    }
                    else
                    {
                        BusinessViolationCollection collection = view.PropertiesViolations.Keys.FirstOrDefault((error) => string.Equals(error.PropertyName, propertyName, StringComparison.Ordinal));
                        if (collection != null)
                        {
                            view.PropertiesViolations.MarkViolationManagedVisually(collection);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Marks the business error in the given view from its children corresponding to the property name as managed visually if theses errors could be managed visually.
        /// </summary>
        /// <param name="view">A view to analyse.</param>
        /// <param name="propertyName">The property name to check into the view.</param>
        private static void MarkChildFromViewAsManaged(OwnedEditableObjectBase view, string propertyName)
        {
            if (view != null)
            {
                // On regarde les sous viewmodel
                int index = propertyName.IndexOf('.');
                if (index != -1)
                {
                    var childView = view.GetChildren(propertyName.Substring(0, index));
                    System.Diagnostics.Debug.Assert(childView != null, string.Concat("Pas de enfant : ", propertyName, " en erreur mais son enfant : ", propertyName.Substring(0, index), "est null"));

                    if (childView != null)
                    {
                        MarkChildFromViewAsManaged(childView, propertyName.Remove(0, index + 1));
                    }
                }
                else
                {
                    // On regarde si on arrive pas sur le ViewModel en question, pour cocher comme vu l'erreur en question.
                    IViewBaseInternal childView = view as IViewBaseInternal;
                    if (childView != null)
                    {
                        BusinessViolationCollection collection = childView.PropertiesViolations.Keys.FirstOrDefault((error) => string.Equals(error.PropertyName, propertyName, StringComparison.Ordinal));
                        if (collection != null)
                        {
                            childView.PropertiesViolations.MarkViolationManagedVisually(collection);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gets the first datagrid cell which possesses violations.
        /// Details: this method analyses the items of the given datagrid, and ifto the given item another dataGrid is found,
        /// a recursive request is requested until a datagrid cell with a violationis found, or no more nested datagrid found; otherwise null.
        /// </summary>
        /// <param name="dataGrid">A datagrid in which seek a cell owning a business violation.</param>
        /// <returns>
        /// If a datagrid cell with a violation is found, the reference on the first found one; 
        /// If into the given DataGrid (or into nested dataGrids) no such cells are found, the reference on the first cell with a warning found; 
        /// otherwise null.
        /// </returns>
        private static UIElement GetFirstDataGridCellToFocus(ExtendedDataGrid dataGrid)
        {
            UIElement dataGridCellWithErrors = null;

            foreach (var itemInDataGrid in dataGrid.Items)
            {
                // On regarde s'il y a des erreurs ou des avertissements dans la ligne présentée : le premier problème (un seul à ce moment là) modifie l'affichage par le tri (violations y sont stockées)
                IViewBaseInternal itemViewModel = itemInDataGrid as IViewBaseInternal;
                if (itemViewModel != null)
                {
                    // Si la ligne ne possède pas d'erreurs, on parcours les violations pour trouver les erreurs/avertissements
                    if (itemViewModel.HasViolation(BusinessViolationLevel.Error))
                    {
                        dataGrid.ScrollIntoView(itemInDataGrid);
                        break;
                    }
                    else if (dataGridCellWithErrors == null && itemViewModel.HasPropertiesViolation(BusinessViolationLevel.Warning))
                    {
                        // il y a un warning.
                        var keyValue = itemViewModel.PropertiesViolations.FirstOrDefault();
                        if (!Equals(keyValue, default(KeyValuePair<BusinessViolationCollection, bool>)))
                        {
                            string propertyName = keyValue.Key.PropertyName;
                            dataGridCellWithErrors = ExtendedDataGridUtils.GetCell(dataGrid, itemInDataGrid, propertyName);
                        }
                    }
                    else if (itemViewModel.HasPropertiesViolation(BusinessViolationLevel.Error))
                    {
                        var keyValue = itemViewModel.PropertiesViolations.FirstOrDefault();
                        if (!Equals(keyValue, default(KeyValuePair<BusinessViolationCollection, bool>)))
                        {
                            string propertyName = keyValue.Key.PropertyName;
                            dataGridCellWithErrors = ExtendedDataGridUtils.GetCell(dataGrid, itemInDataGrid, propertyName);
                            break;
                        }
                    }
                }
            }

            return dataGridCellWithErrors;
        }
        /// <summary>
        /// Determines whether cells of the given DataGrid is inside the given collection.
        /// </summary>
        /// <param name="componentsInViolation">Collection to analyse.</param>
        /// <param name="dataGrid">DataGrid to anlayse.</param>
        /// <returns>true if at least one cell is present into the collection; otherwise, false.</returns>
        private static bool CellOfDataGridIsContainedWithinErrorCollection(Dictionary<UIElement, ValidationError> componentsInViolation, ExtendedDataGrid dataGrid)
        {
            return componentsInViolation.Any(comp =>
                                           {
                                               DataGridCell cell = comp.Key as DataGridCell;
                                               if (cell != null && cell.DataGridOwner != null && cell.DataGridOwner.Equals(dataGrid))
                                               {
                                                   return true;
                                               }
                                               else
                                               {
                                                   return false;
                                               }
                                           });
        }
        /// <summary>
        /// Determines whether the given cell is visible in the scrollcontentpresenter of the DataGrid.
        /// </summary>
        /// <param name="cell">Cell to check.</param>
        /// <returns>true if the cell is visible; otherwise, false.</returns>
        private static bool CellIsVisibleInsideDataGridScrollHost(DataGridCell cell)
        {
            if (cell != null && cell.DataGridOwner != null && cell.DataGridOwner.IsVisible)
            {
                var internalScrollContentPresenter = cell.DataGridOwner.InternalScrollContentPresenter;

                // Verification en retour du focus que la cellule recherchée est visible dans les lignes visibles de la datagrid
                if (internalScrollContentPresenter != null)
                {
                    // The cell counts as visible when its bounds, mapped into the scroll
                    // presenter, overlap the presenter's area. A cell scrolled fully outside gives
                    // an empty intersection.
                    var dataGridDispalyBounds = new Rect(new Point(0, 0), internalScrollContentPresenter.RenderSize);
                    GeneralTransform generalTransformToAncestor = cell.TransformToAncestor(internalScrollContentPresenter);

                    Rect cellDisplayBounds = generalTransformToAncestor.TransformBounds(new Rect(new Point(0, 0), cell.RenderSize));
                    var boundsInDataGrid = Rect.Intersect(dataGridDispalyBounds, cellDisplayBounds);
                    return !boundsInDataGrid.IsEmpty;
                }
            }

            return false;
        }
        /// <summary>
        /// Determines whether the given component is editable.
        /// </summary>
        /// <param name="component">Component to check.</param>
        /// <returns>true if the given component is editable; otherwise, false.</returns>
        private static bool IsEditableComponent(UIElement component)
        {
            return !IsReadOnlyComponent(component);
        }

        /// <summary>
        /// Determines whether the given component is read only.
        /// </summary>
        /// <param name="component">Component to check.</param>
        /// <returns>true if the given component is read only; otherwise, false.</returns>
        private static bool IsReadOnlyComponent(UIElement component)
        {
            // Inside a grid, the cell's read-only flag is used instead of the control's own,
            // because editable controls in a read-only column ignore the column's IsReadOnly.
            DataGridCell cellOwner = ExtendedVisualTreeHelper.GetParentByType(typeof(DataGridCell), component) as DataGridCell;
            if (cellOwner != null)
            {
                return ExtendedDataGridHelper.GetIsCellReadOnly(cellOwner);
            }

            return UIElementUtils.GetReadOnlyState(component);
        }
        /// <summary>
        /// Sets the focus on the given component.
        /// </summary>
        /// <param name="componentRestoreFocus">Component to focus.</param>
        /// <returns>The focused component.</returns>
        private static UIElement SetFocus(UIElement componentRestoreFocus)
        {
            // Focus is restored at Loaded priority, once pending layout has run. The caller
            // receives the component passed in, because RestoreContext replaces it only when the
            // operation runs.
            _restoreContextDispatherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(
                new Action(
                    () =>
                        {
                            // Détaché au premier GotFocus
                            var context = Lanlavik.Windows.Controls.ValidationScopeManager.Instance.ActiveForm;
                            // This flag stays set until the active form raises GotFocus. While it
                            // is set, a new SetFocusOnComponentInViolation aborts this pending
                            // operation instead of adding another one.
                            _isAlreadyFocusingAnElement = true; //...to prevent from checking for the most relevant component during FocusManagerBehavior.RestoreContext method launching
                            context.GotFocus += UiFormBase_GotFocus;

                            FocusManagerBehavior behavior = Lanlavik.Windows.Controls.Internal.FocusManagerBehaviorFactory.GetBehavior(componentRestoreFocus.GetType());
                            Lanlavik.Windows.Controls.Internal.FocusManagerContext c = behavior.GetContext(componentRestoreFocus);
                            behavior.RestoreContext(c, out componentRestoreFocus);
                            _restoreContextDispatherOperation = null;
                        }),
                DispatcherPriority.Loaded);

            return componentRestoreFocus;
        }
        /// <summary>
        /// Marks the business errors in grids whose error can be managed visually.
        /// </summary>
        private static void MarkViolationsInGridsIfManagedVisually()
        {
            List<UIElement> dataGridsToAnalyse = ComponentsInError.Keys.Where(component => component is ExtendedDataGrid).ToList();
            dataGridsToAnalyse.AddRange(ComponentsInWarning.Keys.Where(component => component is ExtendedDataGrid));

            foreach (ExtendedDataGrid currentGrid in dataGridsToAnalyse)
            {
                MarkViolationsManagedVisuallyInDataGrid(currentGrid);
            }
        }

        /// <summary>
        /// Indique que le focus a été pris par le formulaire et détache le handler.
        /// </summary>
        /// <param name="sender">Le formulaire ayant reçu le focus.</param>
        /// <param name="e">Informations de l'event.</param>
        private static void UiFormBase_GotFocus(object sender, RoutedEventArgs e)
        {
            // The handler is removed on the first GotFocus, so each SetFocus attaches it exactly
            // once.
            _isAlreadyFocusingAnElement = false;
            ((UIFormBase)sender).GotFocus -= UiFormBase_GotFocus;
        }

        /// <summary>
        /// Récupère l'avertissement associé au composant donné.
        /// </summary>
        /// <param name="componentRestoreFocus">Le composant.</param>
        /// <returns>L'avertissement du composant, ou null.</returns>
        private static ValidationError GetValidationWarning(UIElement componentRestoreFocus)
        {
            ValidationError validationWarning = null;
            if (componentRestoreFocus != null)
            {
                ComponentsInWarning.TryGetValue(componentRestoreFocus, out validationWarning);
            }

            return validationWarning;
        }

        /// <summary>
        /// Récupère l'erreur associée au composant donné.
        /// </summary>
        /// <param name="componentRestoreFocus">Le composant.</param>
        /// <returns>L'erreur du composant, ou null.</returns>
        private static ValidationError GetValidationError(UIElement componentRestoreFocus)
        {
            ValidationError validationError = null;
            if (componentRestoreFocus != null)
            {
                ComponentsInError.TryGetValue(componentRestoreFocus, out validationError);
            }

            return validationError;
        }

        #endregion
        #region Deferred setfocus acquisition
        /// <summary>
        /// Each component maps to the ValidationError that got it captured. These lists are filled
        /// only while a capture window is open.
        /// </summary>
        private static readonly Dictionary<UIElement, ValidationError> ComponentsInWarning = new Dictionary<UIElement, ValidationError>();
        private static readonly Dictionary<UIElement, ValidationError> ComponentsInError = new Dictionary<UIElement, ValidationError>();

        /// <summary>
        /// Indique si le manager est déjà entrain de mettre le focus sur un element
        /// </summary>
        /// <remarks>Si on met le focus à la fin du "SetFocusOnComponentInViolation" via un dispacher.BeginInvoke[...] on va avoir un pb lorsque l'utilisateur va refaire un save.
        /// Exemple:
        ///     Si pas de pb de violation : Delta vide lors du save (normale)
        ///     Si pb de violation : On lève le focus.
        ///     Si l utilisateur clic sur un bouton d'un entête sans avoir le temps que le dispatcher soit terminé : Le delta n'est pas vide => Le clone est différent du couple
        ///     Puis quand le dispatcher revient (temps systèmge on repasse en pas pas de violation) => Delta  toujours pas vide
        ///     Et encore quand l'utilisateur veut refaire un save => Delta vide et on fait que sortir du save ce qui est pas normale
        /// </remarks>
        private static bool _isAlreadyFocusingAnElement = false;

        #endregion

        #region Capture du premier composant en violation

        /// <summary>
        /// Capture la première violation (Error ou Warning)
        /// </summary>
        private static int _countCaptureFirstComponentInViolation = 0;

        /// <summary>
        /// Differe l'application du focus sur le composant en violation.
        /// </summary>
        private static void DeferSetFocusOnComponentInViolation()
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => SetFocusOnComponentInViolation(true)), DispatcherPriority.Loaded);
        }
        #endregion

        /// <summary>
        /// Début capture premiere violation
        /// </summary>
        private static void BeginCaptureFirstComponentInViolation()
        {
            // This is a counter rather than a flag, so capture windows can nest. Focus is applied
            // only when the count falls back to 0.
            _countCaptureFirstComponentInViolation++;
        }

        /// <summary>
        /// Fin capture premiere violation
        /// </summary>
        private static void EndCaptureFirstComponentInViolation()
        {
            _countCaptureFirstComponentInViolation--;
        }

        /// <summary>
        /// Returns true as soon as one error is confirmed by BindingHelper. An error whose binding
        /// is neither a BindingExpression nor a MultiBindingExpression always counts.
        /// </summary>
        internal static bool GetHasError(FrameworkElement editingElement)
        {
            var errors = Validation.GetErrors(editingElement);
            bool errorViolation = errors.Count > 0;
            if (errorViolation)
            {
                errorViolation = false;
                foreach (ValidationError error in errors)
                {
                    var bindingExpression = error.BindingInError as BindingExpression;
                    if (bindingExpression != null)
                    {
                        errorViolation = BindingHelper.GetHasError(bindingExpression);
                    }
                    else
                    {   // Cas des multiBindings ex: PageSizeSetter
                        var multiBindungExpression = error.BindingInError as MultiBindingExpression;
                        if (multiBindungExpression != null)
                        {
                            foreach (BindingExpressionBase currentBindingExpresion in multiBindungExpression.BindingExpressions)
                            {
                                bindingExpression = currentBindingExpresion as BindingExpression;
                                errorViolation = errorViolation || (bindingExpression == null ? true : BindingHelper.GetHasError(bindingExpression));
                            }
                        }
                        else
                        {
                            errorViolation = true;
                        }
                    }
                    if (errorViolation)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal static void BeginApplyViolations()
        {
            // Début de la capture des violations pour mettre le focus sur la première
            BeginCaptureFirstComponentInViolation();
        }

        internal static void EndApplyViolations()
        {
            // Lancement des touters les actions demandées avec un NotifyPropertyChanged (Comme pour les violations doubles de DataGridComboBoxColumn)
            DelayedPropertyChangedHelper.RaiseDelayedPropertyChanged(true);

            // Fin de la capture des violations pour mettre le focus sur la première
            EndCaptureFirstComponentInViolation();
        }

        #region Mouse Over Event

        /// <summary>
        /// Gère l'apparation / la disparition du tooltip sur les composants.
        /// </summary>
        /// <param name="sender">Composant déclenchant l'event.</param>
        /// <param name="e">Informations de l'event.</param>
        private static void Source_MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var source = (UIElement)sender;

            // The tooltip follows the mouse only when the component does not contain focus. A
            // focused component keeps its own tooltip open.
            if (!source.IsKeyboardFocusWithin)
            {
                if (source.IsMouseOver)
                {
                    ErrorToolTip.OpenToolTip(source);
                }
                else
                {
                    ErrorToolTip.CloseToolTip();
                    // When the mouse leaves, the tooltip returns to the focused component, or to
                    // its cell when the focused element sits directly in a DataGridCell.
                    FrameworkElement focusComponent = BindingHelper.GetFocusComponent();
                    if (focusComponent != null)
                    {
                        DataGridCell dataGridCell = focusComponent.Parent as DataGridCell;
                        if (dataGridCell != null)
                        {
                            ErrorToolTip.OpenToolTip(dataGridCell);
                        }
                        else
                        {
                            ErrorToolTip.OpenToolTip(focusComponent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lorsque la visibilité d'un composant est changée, cette méthode détermine
        /// si le composant affiche une erreur, si oui elle remet le template associé.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private static void Source_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var source = (UIElement)sender;

            // Gestion du changement d'état de UserControl
            if (source.IsVisible)
            {
                // The template is cleared first, so that the adorner is rebuilt for the new layout
                // and not left at its old position.
                SetErrorTemplate(source, null);

                // La gestion de Visibility est un cas particulier qui intervient après le ValidationError
                // Exemple : On arrive en lecture seule, des erreurs vont être levées
                //           Si la visibilité change (pour le composant Source) AVANT le output du ValidationError 
                //           alors les erreurs ne pourront être affichées sur le composant Source
                //           La gestion du Visibility sur le composant Source vient combler ce manque
                HashSet<ValidationError> errors;
                LatestViolationErrors.TryGetValue(source, out errors);
                // The template name stored by AddViolation is used first. Without one, the
                // template already set, which was just cleared to null, is put back.
                if (errors != null && errors.Any())
                {
                    ControlTemplate errorTemplate = Validation.GetErrorTemplate(source);
                    string error = source.GetValue(ErrorTemplateNameProperty) as string;
                    if (!string.IsNullOrEmpty(error))
                    {
                        errorTemplate = (ControlTemplate)Application.Current.Resources[error];
                    }
                    SetErrorTemplate(source, errorTemplate);
                }
                else
                {
                    // A component with no errors left stops listening, so the handler and the
                    // dictionary entry are released together.
                    LatestViolationErrors.Remove(source);
                    source.IsVisibleChanged -= Source_IsVisibleChanged;
                }
            }
            else
            {
                // A hidden component shows no template, since its adorner would otherwise float
                // over other content.
                SetErrorTemplate(source, null);
            }
        }

        #endregion


    }
}
