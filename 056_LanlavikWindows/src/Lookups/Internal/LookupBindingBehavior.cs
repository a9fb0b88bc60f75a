/*
 * Ties a Lookup control's editing, commit and cancel events into the binding update cycle of
 * ControlBindingBehavior. OnAttach subscribes handlers for key presses, commit events and
 * text-editing commands, and each of them blocks the input when EditOnBindingExpression returns
 * false. Before the source is updated or a cancel runs, pending typed text is committed by
 * CommitWithEditModeButWithOutUpdateSource. That method records the lookup in a guard list so that
 * OnCommited does not push to the source a second time. A flag set by a successful commit makes
 * AfterUpdateSource raise PropertyChanged on the bound view, and the flag is then cleared.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Managers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Windows.Lookups.Internal
{
	/// <summary>
	/// Lookup Binding Behavior for lookup element.
	/// </summary>
	internal class LookupBindingBehavior : Controls.ControlBindingBehavior
	{
		#region Methods	Overriden
        /// <summary>
        /// Reports Controls.Lookup as the handled element type; every override below casts its
        /// sender or element to Lookup on that basis.
        /// </summary>
        protected override Type InternalGetType()
        {   
            return typeof(Controls.Lookup);
        }
        protected override void OnAttach(System.Windows.FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);
            
            Controls.Lookup lookup = (Controls.Lookup)frameworkElement;
            lookup.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(OnPreviewKeyDown);
            lookup.Commiting += new EventHandler(OnCommiting);
            lookup.Commited += new EventHandler(OnCommited);
            // Passing true for handledEventsToo makes Lookup_CommandPreviewExecuted run even when
            // an inner element has already marked the command handled.
            lookup.AddHandler(System.Windows.Input.CommandManager.PreviewExecutedEvent, new System.Windows.RoutedEventHandler(Lookup_CommandPreviewExecuted), true);
        }
        protected override void OnDetach(System.Windows.FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);
            
            Controls.Lookup lookup = (Controls.Lookup)frameworkElement;
            // A new delegate built from the same instance method compares equal to the one added
            // in OnAttach, so these removals detach the original handlers.
            lookup.PreviewKeyDown -= new System.Windows.Input.KeyEventHandler(OnPreviewKeyDown);
            lookup.Commiting -= new EventHandler(OnCommiting);
            lookup.Commited -= new EventHandler(OnCommited);
            lookup.RemoveHandler(System.Windows.Input.CommandManager.PreviewExecutedEvent, new System.Windows.RoutedEventHandler(Lookup_CommandPreviewExecuted));
        }
        /// <summary>
        /// Accepts a lost-focus update only when the base accepts it and focus leaves the lookup's
        /// own subtree. For example, focus moving from the inner text box to another lookup child
        /// returns false, and moving to an unrelated element returns true.
        /// </summary>
        protected override bool AcceptUpdateByLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            bool result = base.AcceptUpdateByLostKeyboardFocus(sender, e);
            if (result)
            {
                Controls.Lookup lookup = (Controls.Lookup)sender;
                System.Windows.FrameworkElement oldFocus = e.OldFocus as System.Windows.FrameworkElement;
                System.Windows.FrameworkElement newFocus = e.NewFocus as System.Windows.FrameworkElement;
                if ((IsChildOf(oldFocus, lookup)) && (newFocus == null || !IsChildOf(newFocus, lookup)))
                {
                    // A DynamicControl that already holds keyboard focus within itself does not
                    // count as focus leaving, so no update runs yet.
                    if (newFocus is Controls.DynamicControl && ((Controls.DynamicControl)newFocus).IsKeyboardFocusWithin)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    // Focus that did not start inside the lookup, or that stays inside it, never
                    // triggers an update.
                    result = false;                
                }
            }

            return result;
        }
        /// <summary>
        /// Commits pending typed text with the Cancel trigger before the base cancel runs, so the
        /// cancel works on a committed selection rather than on half-typed text.
        /// </summary>
        protected override void BeforeCancelOnBindingExpression(object sender)
        {
            Controls.Lookups.Internal.TraceLookup.BeforeCancel_Begin(this);
            try
            {
                Controls.Lookup lookup = sender as Controls.Lookup;
                CommitWithEditModeButWithOutUpdateSource(lookup, Controls.Lookup.PrepareCommitTrigger.Cancel);
                base.BeforeCancelOnBindingExpression(lookup);
            }
            finally
            {
                Controls.Lookups.Internal.TraceLookup.BeforeCancel_End(this);
            }
        }
        /// <summary>
        /// After the base cancel, rebuilds the displayed text from the selected keys when the text
        /// was edited since the last commit, so the typed text is discarded.
        /// </summary>
        protected override void AfterCancelOnBindingExpression(System.Windows.IInputElement target)
        {
            Controls.Lookups.Internal.TraceLookup.AfterCancel_Begin(this);
            try
            {
                base.AfterCancelOnBindingExpression(target);
                Controls.Lookup lookup = (Controls.Lookup)target;
                if (lookup.SelectedTextChangedSinceLastCommit)
                {
                    try
                    {
                        lookup.SetSelectedTextByCode(lookup.Manager.SelectedKeysToText(lookup.SelectedKeys));
                    }
                    finally
                    {
                        // The flag is cleared in finally, so a failing key-to-text conversion
                        // still leaves the lookup marked as unchanged.
                        lookup.SelectedTextChangedSinceLastCommit = false;
                    }
                }
                // Clears the manager's pending-cancel state, then selects all text so the next
                // keystroke replaces it.
                if (lookup.Manager != null) lookup.Manager.IsCancelPending = false;
                if (lookup.InternalTextBox != null) lookup.InternalTextBox.SelectAll();
            }
            finally
            {
                Controls.Lookups.Internal.TraceLookup.AfterCancel_End(this);
            }
        }
        /// <summary>
        /// Marks the Commiting event handled when EditOnBindingExpression returns false.
        /// </summary>
        private void OnCommiting(object sender, EventArgs e)
        {
           (e as System.Windows.RoutedEventArgs).Handled = !EditOnBindingExpression(sender as Controls.Lookup);
        }
        /// <summary>
        /// Pushes a committed selection to the bound source, cancelling first when the selection is
        /// not valid.
        /// </summary>
        private void OnCommited(object sender, EventArgs e)
        {
            Controls.Lookups.Internal.TraceLookup.OnCommited_Begin(this);
            try
            {
                Controls.Lookup lookup = sender as Controls.Lookup;
                if (lookup == null)
                {
                    return;
                }

                // The guard list stops a nested Commited event for the same lookup from
                // re-entering this block while it runs.
                if (!_inOnCommitedLookups.Contains(lookup))
                {
                    _inOnCommitedLookups.Add(lookup);
                    try
                    {
                        System.Windows.Data.BindingExpression[] bindingExpressions = GetInternalBindingExpressions(lookup);
                        if (bindingExpressions != null && (bindingExpressions.Length > 0))
                        {
                            // An invalid selection cancels the binding expressions before the
                            // source update below is attempted.
                            if (!lookup.HasValidSelection)
                            {
                                CancelOnBindingExpression(bindingExpressions, lookup);
                            }

                            // While CommitWithEditModeButWithOutUpdateSource is running for this
                            // lookup, the source update is skipped here, because that method is
                            // called from BeforeUpdateSource and the cancel path.
                            if (!_inCommitedWithOutUpdateSourceLookups.Contains(lookup))
                            {
                                UpdateSourceOfBindingExpression(bindingExpressions, lookup);
                            }

                            // LastItemFound is reset only when binding expressions exist, so a
                            // lookup without bindings keeps it.
                            lookup.Manager.LastItemFound = null;
                        }
                    }
                    finally
                    {
                        _inOnCommitedLookups.Remove(lookup);
                    }
                }
            }
            finally
            {
                Controls.Lookups.Internal.TraceLookup.OnCommited_End(this);
            }
        }
        /// <summary>
        /// Returns false only when the commit leaves error-level violations. It returns true when
        /// the text is unchanged or when a commit for the same lookup is already in progress.
        /// </summary>
        private bool CommitWithEditModeButWithOutUpdateSource(Controls.Lookup lookup, Controls.Lookup.PrepareCommitTrigger trigger)
        {
            Controls.Lookups.Internal.TraceLookup.CommitWithEditModeButWithoutUpdateSource_Begin(this);
            try
            {
                if (lookup.SelectedTextChangedSinceLastCommit)
                {
                    ClearErrors(lookup);
                    // Adding the lookup to the list tells OnCommited not to update the source for
                    // any commit raised by the command below. Removing it in finally ends that
                    // state even if the command throws.
                    if (!_inCommitedWithOutUpdateSourceLookups.Contains(lookup))
                    {
                        _inCommitedWithOutUpdateSourceLookups.Add(lookup);
                        try
                        {
                            lookup.OnPrepareCommit(trigger);
                            Controls.Lookup.CommitSelectionCommand.Execute(lookup);
                            // Error violations abort the commit before the property-changed flag
                            // is set, so AfterUpdateSource does not notify the view.
                            if (lookup.GetViolationsCount(BusinessViolationLevel.Error) > 0)
                            {
                                return false;
                            }
                            _shouldRaisePropertyChangedAfterCommit = true;
                        }
                        finally
                        {
                            _inCommitedWithOutUpdateSourceLookups.Remove(lookup);
                        }
                    }
                }
                return true;
            }
            finally
            {
                Controls.Lookups.Internal.TraceLookup.CommitWithEditModeButWithoutUpdateSource_End(this);
            }
        }
        /// <summary>
        /// True for the lookup itself or any element it reports as a descendant.
        /// </summary>
        private bool IsChildOf(System.Windows.FrameworkElement child, Controls.Lookup parent)
        {
            return child == parent || parent.IsParentOf(child);
        }
        /// <summary>
        /// Outside OnCommited and outside a selection change, pending text is committed first. A
        /// commit that returns false aborts the source update before the base runs.
        /// </summary>
        protected override bool BeforeUpdateSource(System.Windows.Data.BindingExpression[] bindingExpressions, object sender)
        {
            Controls.Lookups.Internal.TraceLookup.BeforeUpdateSource_Begin(this);
            try
            {
                Controls.Lookup lookup = sender as Controls.Lookup;
                if (!_inOnCommitedLookups.Contains(lookup) && !lookup.SelectionChanging)
                {
                    if (!CommitWithEditModeButWithOutUpdateSource(sender as Controls.Lookup, Controls.Lookup.PrepareCommitTrigger.UpdateSource))
                    {
                        return false;
                    }
                }
                return base.BeforeUpdateSource(bindingExpressions, sender);
            }
            finally
            {
                Controls.Lookups.Internal.TraceLookup.BeforeUpdateSource_End(this);
            }
        }
        /// <summary>
        /// Non-lookup senders are always allowed without consulting the base. A lookup needs
        /// IsUpdateSourceEnabled and the base's approval.
        /// </summary>
        protected override bool AllowUpdateSource(System.Windows.Data.BindingExpression[] bindingExpression, object sender)
        {
            Controls.Lookups.Internal.TraceLookup.AllowUpdateSource(this);
            Controls.Lookup lk = sender as Controls.Lookup;
            if (lk != null)
            {
                return lk.IsUpdateSourceEnabled && base.AllowUpdateSource(bindingExpression, sender);
            }
            else
                return true;
        }
        /// <summary>
        /// After a flagged commit, raises PropertyChanged for the input property bound to
        /// SelectionProperty on the view source found from that binding. This happens only when the
        /// lookup has no error violations.
        /// </summary>
        protected override void AfterUpdateSource(System.Windows.Data.BindingExpression[] bindingExpressions, object sender)
        {
            Controls.Lookups.Internal.TraceLookup.AfterUpdateSource(this);
            if (_shouldRaisePropertyChangedAfterCommit)
            {
                Controls.Lookup lk = sender as Controls.Lookup;
                if (lk != null && (lk.SelectionProperty != null))
                {
                    if (lk.GetViolationsCount(BusinessViolationLevel.Error) == 0)
                    {
                        System.Windows.Data.BindingExpression bindingExpression = System.Windows.Data.BindingOperations.GetBindingExpression(lk, lk.SelectionProperty);
                        if (bindingExpression != null)
                        {
                            Data.Internal.IViewBaseInternal ivb = Data.BindingHelper.FindViewSourceFromBindingExpression(bindingExpression);
                            Data.PropertyDescription.InputPropertyDescriptor ipd = Data.BindingHelper.FindInputPropertyDescriptor(bindingExpression, lk);
                            if (ivb != null && (ipd != null))
                            {
                                ivb.RaisePropertyChanged(ipd.Name);
                            }
                        }
                    }
                }
            }
            // Reset whatever the outcome, so one commit produces at most one notification. The
            // flag is a single field, not one per lookup.
            _shouldRaisePropertyChangedAfterCommit = false;
            base.AfterUpdateSource(bindingExpressions, sender);
        }
        /// <summary>
        /// Lookups whose commit is running inside CommitWithEditModeButWithOutUpdateSource; used as
        /// a per-lookup reentrancy guard.
        /// </summary>
        private List<Controls.Lookup> _inCommitedWithOutUpdateSourceLookups = new List<Controls.Lookup>();
        /// <summary>
        /// Lookups currently inside OnCommited; BeforeUpdateSource checks it to avoid committing
        /// again during that handler.
        /// </summary>
        private List<Controls.Lookup> _inOnCommitedLookups = new List<Controls.Lookup>();
        /// <summary>
        /// Set by a successful commit and consumed by the next AfterUpdateSource call.
        /// </summary>
        private bool _shouldRaisePropertyChangedAfterCommit = false;
        private void OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Controls.Lookup lookup = (Controls.Lookup)sender;
            // System keystrokes and Tab pass through untouched, and Tab is handled by
            // OnPreviewTabKeyDown. Any other key is swallowed when EditOnBindingExpression returns
            // false.
            if (Controls.KeyHelper.IsSystemKeyStroke(e) || e.Key == System.Windows.Input.Key.Tab)
            {
            }
            else
            {
                if (!EditOnBindingExpression(lookup))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Handles Tab in three cases: a small filter list is showing, the manager's list is open
        /// with a container, or neither, in which case the base runs.
        /// </summary>
        protected internal override void OnPreviewTabKeyDown(System.Windows.FrameworkElement frameworkElement, System.Windows.Input.KeyEventArgs e)
        {
            Controls.Lookup lookup = frameworkElement as Controls.Lookup;
            // If closing the small list fails to commit, focus stays on the lookup. Otherwise
            // AfterTabFocusPlacement decides whether Tab is consumed.
            if (Controls.FilterPlugin.IsShowingSmallList(lookup))
            {
                if (!Controls.FilterPlugin.CloseAndCommitLookup(lookup))
                {
                    e.Handled = true;
                }
                else
                    e.Handled = AfterTabFocusPlacement(lookup, e.KeyboardDevice.Modifiers);
            }
            else if (lookup.Manager.IsOpened && lookup.Manager.Container != null)
            {
                // Captured before the commit because CloseAndCommitLookup may reset the flag. If
                // no text changed, a failed commit is ignored and focus placement decides.
                bool selectedTextChangedSinceLastCommit = lookup.SelectedTextChangedSinceLastCommit;
                if (selectedTextChangedSinceLastCommit)
                {
                    ClearErrors(lookup);
                }

                bool cancelFocus = !lookup.Manager.Container.CloseAndCommitLookup();
                if (selectedTextChangedSinceLastCommit)
                {
                    e.Handled = cancelFocus;
                    // On a failed commit of changed text, the container's highlighted item is
                    // cleared and Tab stays consumed.
                    if (cancelFocus)
                    {
                        (lookup.Manager.Container as Controls.UILookupContainer).DataItemsControl.SelectedItem = null;
                    }
                }

                // Unless a changed text failed to commit, focus placement decides the final
                // outcome.
                if (!(selectedTextChangedSinceLastCommit && cancelFocus))
                    e.Handled = AfterTabFocusPlacement(lookup, e.KeyboardDevice.Modifiers);
            }
            else
            {
                base.OnPreviewTabKeyDown(lookup, e);
            }
        }
        /// <summary>
        /// While the small filter list or the manager's list is open, the base lost-focus handling
        /// is skipped.
        /// </summary>
        protected override void PreviewLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            Controls.Lookup lookup = sender as Controls.Lookup;
            if (!Controls.FilterPlugin.IsShowingSmallList(lookup) && !lookup.Manager.IsOpened)
            {
                base.PreviewLostKeyboardFocus(sender, e);
            }
        }
        /// <summary>
        /// Blocks text-changing commands when EditOnBindingExpression returns false.
        /// </summary>
        private void Lookup_CommandPreviewExecuted(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Input.ExecutedRoutedEventArgs ea = e as System.Windows.Input.ExecutedRoutedEventArgs;
            if (ea != null)
            {
                // Only Cut, Paste, Undo and Redo are checked; Copy and other commands always
                // proceed.
                if (ea.Command == System.Windows.Input.ApplicationCommands.Cut ||
                    ea.Command == System.Windows.Input.ApplicationCommands.Paste ||
                    ea.Command == System.Windows.Input.ApplicationCommands.Undo ||
                    ea.Command == System.Windows.Input.ApplicationCommands.Redo)
                {
                    // Looks for the lookup in OriginalSource first and falls back to Source,
                    // because a command routed from the inner text box may report the lookup only
                    // as Source.
                    Controls.Lookup lookup = e.OriginalSource as Controls.Lookup;
                    if (lookup == null)
                    {
                        lookup = e.Source as Controls.Lookup;
                    }

                    if (lookup != null)
                    {
                        if (!EditOnBindingExpression(lookup))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// A new array is built on every access; it lists the three selection properties whose
        /// binding errors HasMainBindingInError checks.
        /// </summary>
        protected override System.Windows.DependencyProperty[] MainBindingProperties
        {
            get
            {
                return new System.Windows.DependencyProperty[] { Controls.Lookup.SelectedKeyProperty, Controls.Lookup.SelectedKeysProperty, Controls.Lookup.SelectedTextProperty };
            }
        }
        /// <summary>
        /// Returns true on the first binding that targets a main property and has an error. For
        /// example, an error on SelectedText gives true, while an error only on a binding to
        /// another property gives false.
        /// </summary>
        internal bool HasMainBindingInError(Controls.Lookup lookup)
        {
            bool result = false;
            var bindingExpressions = BindingBehavior.GetBindingExpressions(lookup);
            foreach (var bindingExpression in bindingExpressions)
            {
                System.Windows.Data.BindingExpression mainBindingExpression = null;

                foreach (System.Windows.DependencyProperty property in MainBindingProperties)
                {
                    if (bindingExpression.TargetProperty == property)
                    {
                        mainBindingExpression = bindingExpression;
                        break;
                    }
                }

                if (mainBindingExpression != null)
                {
                    if (mainBindingExpression.HasError)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
