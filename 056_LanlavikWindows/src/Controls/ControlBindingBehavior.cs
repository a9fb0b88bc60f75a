namespace Lanlavik.Windows.Controls
{
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Commands;
    using Lanlavik.Windows.Controls.Lookups.Internal;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Media;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    /// <summary>
    /// Renvoie un behavior spécifique aux controles implémentant Control.
    /// </summary>
    public abstract class ControlBindingBehavior : FrameworkElementBindingBehavior
    {
        #region Static fields

        /// <summary>
        /// Raised while ClearErrors runs so other code can tell a programmatic error removal from a
        /// user edit; ClearErrors resets it in a finally block.
        /// </summary>
        internal static readonly DependencyProperty IsClearingErrorProperty = DependencyProperty.RegisterAttached("IsClearingError", typeof(bool), typeof(ControlBindingBehavior), new PropertyMetadata(false));

        #endregion

        #region FrameworkElementBindingBehavior methods

        /// <summary>
        /// Retourne le type du composant géré par le behavior.
        /// </summary>
        /// <returns>Type associé.</returns>
        protected override Type InternalGetType()
        {
            return typeof(Control);
        }

        /// <summary>
        /// Permet l'initialisation d'un FrameworkElement lorsque le FrameWorkElement est attaché.
        /// </summary>
        /// <param name="frameworkElement">FrameworkElement à attacher.</param>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                throw new System.ArgumentNullException("frameworkElement");
            }

            // Base attach runs first so its own setup is in place before the focus and key hooks
            // can fire.
            base.OnAttach(frameworkElement);

            // Ajout des hooks de demande de mise à jour des bindings
            frameworkElement.PreviewGotKeyboardFocus += FrameworkElement_PreviewGotKeyboardFocus;
            frameworkElement.IsKeyboardFocusWithinChanged += FrameworkElement_IsKeyboardFocusWithinChanged;
            frameworkElement.PreviewLostKeyboardFocus += PreviewLostKeyboardFocus;
            frameworkElement.KeyDown += KeyDown;
            frameworkElement.PreviewKeyDown += PreviewKeyDown;

            // An element attached while already focused would never get the got-focus event, so
            // its data is saved and the error tooltip opened now.
            if (frameworkElement.IsKeyboardFocusWithin)
            {
                Control source = (Control)frameworkElement;
                SaveDataOnBindingExpression(source);

                ErrorToolTip.OpenToolTip(frameworkElement);
            }
        }

        private static void FrameworkElement_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                // Tente d'afficher la tooltip des erreurs se sont finalement cela en provient pas
                ErrorToolTip.OpenToolTip((UIElement)sender); 
            }
            else
            {
                ErrorToolTip.CloseToolTip();
            }
        }

        private void FrameworkElement_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Control source = (Control)sender;

            // Evite le traitement multiple, lors de l'entrée dans le focus sur un composants
            if (source != e.OriginalSource)
            {
                return;
            }

            // Evite le traitement si le focus n'est pas effectif sur un contrôle
            bool accept = source.IsFocused || source.IsKeyboardFocusWithin;
            // A control that is not itself focused still counts as accepted when it is only a
            // visual part of a larger real component.
            if (!accept && ExtendedVisualTreeHelper.GetRealComponent(source) != source)
            {
                accept = true;
            }

            // Data is saved only when the focus is not yet effective on the control.
            if (!accept)
            {
                SaveDataOnBindingExpression(source);
            }    
        }

        private void SaveDataOnBindingExpression(Control source)
        {
            BindingExpression[] bindingExpressions = GetInternalBindingExpressions(source);
            if (bindingExpressions != null)
            {
                BindingHelper.SaveDataOnBindingExpression(bindingExpressions);
            }
        }

        /// <summary>
        /// Permet la libération des évenements sur le FrameworkElement par le behavior lorsque celui-ci est détaché.
        /// </summary>
        /// <param name="frameworkElement">FrameworkElement à détacher.</param>
        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);

            // Suppression des hooks de demande de mise à jour des bindings
            frameworkElement.PreviewGotKeyboardFocus -= FrameworkElement_PreviewGotKeyboardFocus;
            frameworkElement.IsKeyboardFocusWithinChanged -= FrameworkElement_IsKeyboardFocusWithinChanged;
            frameworkElement.PreviewLostKeyboardFocus -= PreviewLostKeyboardFocus;
            frameworkElement.KeyDown -= KeyDown;
            frameworkElement.PreviewKeyDown -= PreviewKeyDown;
        }

        #endregion

        #region Events managment

        private void PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                TraceLookup.OnPreviewKeyDown_Begin(this, e.Key);
                try
                {
                    FrameworkElement frameworkElement = (FrameworkElement)sender;
                    // Only Tab is routed here; other keys in the preview phase pass through
                    // untouched.
                    this.OnPreviewTabKeyDown(frameworkElement, e);
                }
                finally
                {
                    TraceLookup.OnPreviewKeyDown_End(this, e.Key);
                }
            }
        }

        /// <summary>
        /// This member overrides <see cref="System.Windows.UIElement.OnPreviewKeyDown(System.Windows.Input.KeyEventArgs)"/>.
        /// </summary>
        /// <param name="sender">The remote sender.</param>
        /// <param name="e">Evenement.</param>
        protected internal virtual void KeyDown(object sender, KeyEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Annulation de la saisie sur la touche Echap
            if (e.Key == Key.Escape)
            {
                TraceLookup.OnKeyDown_Begin(this, e.Key);
                try
                {
                    // Escape reverts the binding; the event is marked handled only if a cancel
                    // actually happened, so parents still see Escape otherwise.
                    bool cancelResult = this.CancelOnBindingExpression((DependencyObject)sender);
                    e.Handled = cancelResult;
                }
                finally
                {
                    TraceLookup.OnKeyDown_End(this, e.Key);
                }
            }
        }

        /// <summary>
        /// This member overrides <see cref="System.Windows.UIElement.OnPreviewKeyDown(System.Windows.Input.KeyEventArgs)"/>.
        /// </summary>
        /// <param name="frameworkElement">The remote sender.</param>
        /// <param name="e">Evenement.</param>
        protected internal virtual void OnPreviewTabKeyDown(FrameworkElement frameworkElement, KeyEventArgs e)
        {
            TraceLookup.OnPreviewTabKeyDown_Begin(this);
            try
            {
                Control source = (Control)frameworkElement;
                ModifierKeys modifierKeys = e.KeyboardDevice.Modifiers;

                // Validation de la vue lors de la navigation par Tab
                if (!this.UpdateSourceOfFrameworkElement(source))
                {
                    // Ctrl+Tab and Ctrl+Shift+Tab must cancel the bad value, or the user could not
                    // leave the field to reach the component holding the error.
                    if (modifierKeys == ModifierKeys.Control || modifierKeys == (ModifierKeys.Control | ModifierKeys.Shift))
                    {
                        // Si erreur, Pour Ctrl+Tab : Annuler obligatoirement, sinon on ne peut pas naviger dans le modele pour trouver le composant en Error
                        this.CancelOnBindingExpression(source);

                        // Laisser la gestion au framework pour poursuivre la navigation même si l'on a un Binding en Error
                        e.Handled = false;
                    }
                    else
                    {
                        // Pour Tab lancer le code de placement de focus de UIFocusManager
                        e.Handled = true;
                    }
                }
                else
                {
                    // Validation autorisant la gestion par le framework
                    e.Handled = false;
                }

                // Si nécessaire effectue le placement du focus
                if (!e.Handled)
                {
                    // Only when the framework would move focus is the custom placement given a
                    // chance to take over.
                    e.Handled = this.AfterTabFocusPlacement(source, modifierKeys);
                }
            }
            finally
            {
                TraceLookup.OnPreviewTabKeyDown_End(this);
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Gère la navigation de focus via la touche Tab.
        /// </summary>
        /// <param name="source">Control source.</param>
        /// <param name="modifierKeys">Touches de modification.</param>
        /// <returns>Retourne <c>true</c> si le focus est placé dans la méthode, <c>false</c> sinon.</returns>
        protected bool AfterTabFocusPlacement(Control source, ModifierKeys modifierKeys)
        {
            // Listeners of the after-tab event may cancel or name a target; the result tells
            // whether the default Tab navigation must be suppressed.
            FocusChangingEventArgs focusChangingEventArgs = this.CreateFocusChangingEventArgs(source, modifierKeys);
            UIFocusManager.RaiseAfterTabFocusChangingEvent(source, focusChangingEventArgs);
            return IsFocusChangingEventArgsResultManaged(focusChangingEventArgs);
        }

        /// <summary>
        /// Create FocusChangingEventArgs instance with the new focus order feature if it's necessary. By default the new focus order feature is only send to the ValidationScopeManager
        /// for a frame and a UserControl.
        /// The order given to the FocusChangingEventArgs.NewFocusOrder property is an increment or a decrement relative to the current focus order which depend of the shift key.
        /// </summary>
        /// <param name="source">Le composant source.</param>
        /// <param name="modifierKeys">Modifiers keys used.</param>
        /// <returns>FocusChangingEventArgs instance with all appropriated contextual data to compute the new focus order.</returns>
        protected virtual FocusChangingEventArgs CreateFocusChangingEventArgs(Control source, ModifierKeys modifierKeys)
        {
            FocusChangingEventArgs focusChangingEventArgs = new FocusChangingEventArgs();
            BindingExpression[] bindingExpressions = BindingHelper.GetBindingExpressions(source);
            IViewBaseInternal sourceContext = null;
            string sourceProperty = string.Empty;
            // Only the first binding expression describes the source view and property; with none,
            // Context stays null and Property empty.
            if (bindingExpressions != null && bindingExpressions.Length > 0)
            {
                BindingHelper.GetViewAndPropertyNameOnBindingExpression(bindingExpressions[0], out sourceContext, out sourceProperty);
            }

            focusChangingEventArgs.SourceControlDescription = new SourceControlDescription() { Control = source, Context = sourceContext, Property = sourceProperty };
            // Shift selects backward navigation, whatever other modifiers are held.
            focusChangingEventArgs.IsShiftKeyPressed = (modifierKeys & ModifierKeys.Shift) == ModifierKeys.Shift;
            return focusChangingEventArgs;
        }

        /// <summary>
        /// Return true if the FocusChangingEventArgs release the function of placing the focus.
        /// </summary>
        /// <param name="focusChangingEventArgs">The focus changing event args sent.</param>
        /// <returns>True si action réalisé pour l'evenement.</returns>
        private static bool IsFocusChangingEventArgsResultManaged(FocusChangingEventArgs focusChangingEventArgs)
        {
            bool result = false;

            // Cancel have highest priority than NewFocusOrder
            if (focusChangingEventArgs.Cancel)
            {
                result = true;
            }
            else if (focusChangingEventArgs.TargetControlDescription != null)
            {
                // The source description is passed so the target can know where focus came from.
                focusChangingEventArgs.TargetControlDescription.SetFocus(focusChangingEventArgs.SourceControlDescription);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Update the source of the BindingExpression bind on the FrameworkElement passed. For this FrameworkElement IsEnabled must be true.
        /// </summary>
        /// <param name="source">Le composant source.</param>
        /// <returns>true si action réalisé pour l'evenement.</returns>
        protected bool UpdateSourceOfFrameworkElement(FrameworkElement source)
        {
            TraceLookup.UpdateSourceOfFrameworkElement_Begin(this);
            try
            {
                BindingExpression[] bindingExpressions = GetInternalBindingExpressions(source);
                // A control with no managed binding has nothing to validate and is treated as
                // valid.
                if (bindingExpressions != null && bindingExpressions.Length > 0)
                {
                    UpdateSourceValidation validation = UpdateSourceOfBindingExpression(bindingExpressions, source);
                    // Valid only when no local error exists and the source update was validated.
                    return !validation.IsLocalError && validation.IsValidated;
                }

                return true;
            }
            finally
            {
                TraceLookup.UpdateSourceOfFrameworkElement_End(this);
            }
        }

        /// <summary>
        /// Gère l'événement de perte du focus clavier.
        /// </summary>
        /// <param name="sender">Contrôle levant l'événement.</param>
        /// <param name="e">Arguments de l'événement.</param>
        /// <returns>true si action réalisé pour l'evenement.</returns>
        protected virtual bool AcceptUpdateByLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Permet de surcharger le comportement NET
            if (!e.Handled)
            {
                // Click sur un composant present dans le command source
                ICommandSource commandSource = e.NewFocus as ICommandSource;
                if (commandSource != null)
                {
                    ExtendedButton extButton = e.NewFocus as ExtendedButton;
                    if (extButton != null)
                    {
                        // Click sur un bouton ExtendedButton autorisé à passer les erreurs
                        if (extButton.CanClickOnError || CommandSourceHelper.IsCancelCommand(commandSource))
                        {
                            e.Handled = false;
                        }
                    }
                }
            }

            // Returns false when some earlier handler already blocked the focus change.
            return !e.Handled;
        }

        /// <summary>
        /// PreviewLostKeyboardFocus on FrameworkElement.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">KeyboardFocusChangedEventArgs.</param>
        protected virtual void PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TraceLookup.OnPreviewLostKeyboardFocus_Begin(this);
            try
            {
                Control source = (Control)sender;
                if (this.AcceptUpdateByLostKeyboardFocus(sender, e) && !e.Handled)
                {
                    // Tentative de validation de la vue, IsEnabled doit être true pour qu'un update fonctionne.
                    if (!this.UpdateSourceOfFrameworkElement(source))
                    {
                        // Focus is kept on the invalid field when it goes nowhere or stays within
                        // the same validation scope.
                        if (e.NewFocus == null || ValidationScopeManager.CompareValidationScope((DependencyObject)e.OldFocus, (DependencyObject)e.NewFocus))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // Reouvrir l'illusion de persistence de la valeur dans le champ en erreur
                            this.CancelOnBindingExpression(source);

                            // Laisser dans l'arbre visuel le FrameworkElement ayant le focus.
                            e.Handled = false;
                        }
                    }
                    else
                    {
                        // Autorisé le changement de focus.
                        e.Handled = false;
                    }
                }
            }
            finally
            {
                TraceLookup.OnPreviewLostKeyboardFocus_End(this);
            }
        }

        #endregion

        internal static bool GetIsClearingError(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsClearingErrorProperty);
        }

        internal static void SetIsClearingError(DependencyObject obj, bool value)
        {
            obj.SetValue(IsClearingErrorProperty, value);
        }

        internal void ClearErrors(Control control)
        {
            try
            {
                SetIsClearingError(control, true);
                BindingExpression[] bindingExpressions = GetInternalBindingExpressions(control);
                // GetInternalBindingExpressions may return null; a null result is treated as an
                // empty array.
                foreach (BindingExpression bindingExpression in bindingExpressions ?? new BindingExpression[0])
                {
                    IViewBaseInternal view = BindingHelper.FindViewSourceFromBindingExpression(bindingExpression);
                    if (view != null)
                    {
                        OwnedEditableObjectBase owner = view as OwnedEditableObjectBase;
                        // A view that is cancelling its edit is skipped, its violations being
                        // reset by the cancel itself.
                        if (owner != null && owner.IsCancelingEdit)
                        {
                            continue;
                        }

                        if (view.PropertiesViolations != null && view.PropertiesViolations.Count > 0)
                        {
                            string propertyName = BindingHelper.GetSourcePropertyName(bindingExpression);
                            // The indexer returns the violation collection for that property name,
                            // or null when the property has none.
                            BusinessViolationCollection findCollection = view.PropertiesViolations[propertyName];

                            if (findCollection != null)
                            {
                                findCollection.Clear();

                                // The WPF validation error is cleared only when the collection was
                                // actually removed from the view.
                                bool remove = view.PropertiesViolations.Remove(findCollection);

                                ValidationManager.CleanTechnicalViolationIfNecesssary(view);
                                if (remove)
                                {
                                    Validation.ClearInvalid(bindingExpression);
                                }
                            }
                        }

                        // The business result is reset for every view found, whether or not
                        // violations were removed.
                        view.CurrentBusinessResult = null;
                    }
                }
            }
            finally
            {
                SetIsClearingError(control, false);
            }
        }

        #region Binding error management

        /// <summary>
        /// Add the exceptionMessage on the BindingExpression passed.
        /// </summary>
        /// <param name="exceptionMessage">Message de l'exception.</param>
        /// <param name="bindingInError">BindingExpression en erreur.</param>
        protected void PutBindingExpressionInError(string exceptionMessage, BindingExpression bindingInError)
        {
            if (exceptionMessage == null)
            {
                throw new ArgumentNullException("exceptionMessage");
            }

            if (bindingInError == null)
            {
                throw new ArgumentNullException("bindingInError");
            }

            // Enlever les erreurs qui pourrait gener le XmlDataSource
            IViewBaseInternal view = BindingHelper.GetSourceItemView(bindingInError);
            if (view != null)
            {
                string sourcePropertyName = BindingHelper.GetSourcePropertyName(bindingInError);
                if (view.PropertiesViolations.Contains(sourcePropertyName))
                {
                    // Only the first violation of the property is removed; the break leaves the
                    // loop before the collection change can invalidate the enumerator.
                    foreach (BusinessViolation violation in view.PropertiesViolations[sourcePropertyName])
                    {
                        if (violation.Level == BusinessViolationLevel.Error)
                        {
                            // Save and clear error
                            BindingHelper.SaveDataOnBindingExpression(new BindingExpression[] { bindingInError });
                            view.PropertiesViolations[sourcePropertyName].Remove(violation);
                            Validation.ClearInvalid(bindingInError);
                            break;
                        }

                        view.PropertiesViolations[sourcePropertyName].Remove(violation);
                        Validation.ClearInvalid(bindingInError);
                        break;
                    }
                }
            }

            // An existing validation error is cleared so the error added next is the only one on
            // the binding.
            if (bindingInError.HasError)
            {
                Validation.ClearInvalid(bindingInError);
            }

            // Ajoute l'erreur
            ValidationError verror = new ValidationError(new DataErrorValidationRule(), bindingInError);
            // The message is carried in the exception of the ValidationError so error templates
            // can display it.
            verror.Exception = new NotSupportedException(exceptionMessage);
            Validation.MarkInvalid(bindingInError, verror);
            // Flags the binding as needing a source update, so the next validation pass pushes the
            // value again.
            BindingHelper.SetNeedUpdateTrue(bindingInError);
        }

        #endregion
    }
}
