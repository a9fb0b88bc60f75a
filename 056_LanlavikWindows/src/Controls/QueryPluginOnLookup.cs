/*
 * Turns the text typed into a Lookup into selected keys, a rebuilt display text and
 * autocompletion, and shows a timed tooltip when the typed value matches nothing. Keyboard, text
 * and commit events on each attached lookup set per-lookup option flags, then call ManageLabel.
 * ManageLabel either restarts a per-lookup DispatcherTimer or, when execution is not to be
 * delayed, resolves every text piece through DefaultItemResolverFromText and Search.
 * AfterManageLabel then updates the manager's uncommitted and committed keys and calls
 * autocompletion. State is kept in attached properties on each lookup (key-down options, timer,
 * tooltip container, text-modified flag) and in the instance-wide NewSelectedItem. The flags must
 * be set before ManageLabel runs, because ManageLabel reads them and then resets them to None.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Managers;
using Microsoft.Windows.Controls;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Base for query plugins bound to Lookup controls; subclasses supply CreateSearchParam and may
    /// override the virtual hooks. One instance serves every lookup it is attached to, so
    /// per-lookup state lives in attached properties rather than in fields.
    /// </summary>
    public abstract class QueryPluginOnLookup : QueryPluginBase<Lookup>
    {
        /// <summary>
        /// Snapshot placed in the debounce timer's Tag, so that the delayed tick replays
        /// ManageLabel for the right lookup with the options captured when the tick was scheduled.
        /// </summary>
        private class ManageLabelParameter
        {
            public Lookup Lookup { get; set; }
            public ManageLabelOptions Trigger { get; set; }
        }
        /// <summary>
        /// Holds everything needed to show and later undo the "no search result" tooltip on one
        /// lookup; it is created once and then found again through the UnknownValueToolTipContainer
        /// attached property.
        /// </summary>
        internal class UnknownValueTooltipContainer
        {
            internal UnknownValueTooltipContainer(Lookup lookup)
            {
                // Auto-hide timer whose interval comes from the lookup kind, in milliseconds; its
                // Tag carries the lookup so the static Tick handler knows which tooltip to close.
                this.Timer = new DispatcherTimer(TimeSpan.FromMilliseconds(lookup.Kind.NoSearchResultTimout), DispatcherPriority.Normal, Lookup_Tick, lookup.Dispatcher);
                this.Timer.Tag = lookup;
                // The tooltip is placed below the lookup and shows a localized resource string; it
                // only replaces the lookup's own ToolTip while the feature is enabled.
                this.UnknownValueToolTip = new ToolTip { Content = FrameworkResources.Instance.GetString("Controls.NoSearchResult"), Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom, PlacementTarget = lookup };
                // Registering the container on the lookup lets later enable and disable calls
                // reuse it instead of building a new timer and tooltip each time.
                SetUnknownValueToolTipContainer(lookup, this);
                // Any focus loss, key press or opening of the drop-down closes the tooltip,
                // through HideTooltip.
                lookup.PreviewLostKeyboardFocus += Lookup_PreviewLostKeyboardFocus;
                lookup.PreviewKeyDown += Lookup_PreviewKeyDown;
                lookup.Showing += Lookup_Showing;
            }
            internal DispatcherTimer Timer { get; set; }
            /// <summary>
            /// Holds either a BindingBase, when the lookup's ToolTip was bound, or the plain
            /// ToolTip value; the disable path restores whichever of the two was stored.
            /// </summary>
            internal object OldToolTip { get; set; }
            /// <summary>
            /// ToolTip donn sur le rendu ...
            /// </summary>
            internal ToolTip UnknownValueToolTip { get; set; }
            /// <summary>
            /// Fires once the NoSearchResultTimout delay has elapsed after the tooltip was shown,
            /// and closes it through the attached property.
            /// </summary>
            private static void Lookup_Tick(object sender, EventArgs e)
            {
                DispatcherTimer timer = sender as DispatcherTimer;
                if (timer != null)
                {
                    HideTooltip(timer.Tag as Lookup);
                }
            }
            private static void Lookup_Showing(object sender, CancelEventArgs e)
            {
                HideTooltip(sender as Lookup);
            }
            private static void Lookup_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
            {
                HideTooltip(sender as Lookup);
            }
            private static void Lookup_PreviewKeyDown(object sender, KeyEventArgs e)
            {
                HideTooltip(sender as Lookup);
            }
        }
        /// <summary>
        /// Delegate that resolve an Item
        /// </summary>
        /// <param name="inText">the text of the Lookup</param>
        /// <param name="isLastText">Identify if it's the last text</param>
        /// <param name="outText">the text after completion (that will be the text in the Lookup)</param>
        /// <returns>An object or null if completion fail</returns>
        protected delegate object ItemResolver(string inText, bool isLastText, out string outText);

        /// <summary>
        /// Bit flags combined into a "trigger". Some named values are composites:
        /// AllowEmptyCompletion 6 = AllowCompletion 2 | 4, so testing for it needs both bits;
        /// LostFocusOptions 31 = 1|2|4|8|16; CancelOptions and ClearSelection are both 17 =
        /// PrepareCommit | DeniedTimedExecution.
        /// </summary>
        [Flags]
        protected enum ManageLabelOptions
        {
            None = 0,
            PrepareCommit = 1,
            AllowCompletion = 2,
            AllowEmptyCompletion = 6,
            ForceFullLabel = 8,
            DeniedTimedExecution = 16,
            LostFocusOptions = 31,
            PressAnyKeyOptions = 2,
            CancelOptions = 17,
            ForceSearch = 32,
            ClearSelection = 17,
        }

        #region Private Fields

        /// <summary>
        /// Options gathered from keyboard and commit events for one lookup; ManageLabel merges
        /// DeniedTimedExecution and ForceSearch from it into the trigger, checks AllowCompletion,
        /// then resets it to None.
        /// </summary>
        private static readonly DependencyProperty ComplementaryOptionsFromKeyDownProperty = DependencyProperty.RegisterAttached("ComplementaryOptionsFromKeyDown", typeof(ManageLabelOptions), typeof(QueryPluginOnLookup), new UIPropertyMetadata(ManageLabelOptions.None));
        /// <summary>
        /// Per-lookup debounce timer, created lazily by GetTimer and removed in DetachControl.
        /// </summary>
        private static readonly DependencyProperty TimerProperty = DependencyProperty.RegisterAttached("Timer", typeof(DispatcherTimer), typeof(QueryPluginOnLookup), new UIPropertyMetadata(null));
        /// <SUMMARY>
        /// UnknownValueTooltipIsEnabled Dependency Property
        /// </SUMMARY>
        public static readonly DependencyProperty UnknownValueTooltipIsEnabledProperty = DependencyProperty.RegisterAttached("UnknownValueTooltipIsEnabled", typeof(bool), typeof(QueryPluginOnLookup), new UIPropertyMetadata(false, OnUnknownValueTooltipIsEnabledPropertyChanged));
        /// <summary>
        /// Per-lookup UnknownValueTooltipContainer, set from the container's constructor.
        /// </summary>
        internal static readonly DependencyProperty UnknownValueToolTipContainerProperty = DependencyProperty.RegisterAttached("UnknownValueToolTipContainer", typeof(UnknownValueTooltipContainer), typeof(QueryPluginOnLookup), new UIPropertyMetadata(null));
        /// <summary>
        /// True once text input reached the lookup after the last ManageLabel pass; while true,
        /// DefaultItemResolverFromText does not reuse NewSelectedItem.
        /// </summary>
        protected static readonly DependencyProperty TextInputModifiedSinceLastManageLabelProperty = DependencyProperty.RegisterAttached("TextInputModifiedSinceLastManageLabel", typeof(bool), typeof(QueryPluginOnLookup), new PropertyMetadata(false));
        /// <summary>
        /// Item chosen outside the typed text (see SetNewSelectedItem); it is shared by every
        /// lookup on this plugin and cleared at the start of each AfterManageLabel.
        /// </summary>
        private object _newSelectedItem;
        private QueryPlugin _owner;
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the query parameters that Search passes to the lookup's ISearchResolver for one
        /// piece of typed text.
        /// </summary>
        protected abstract QuerySearchParams CreateSearchParam(Lookup lookup, string inText);
        protected static ManageLabelOptions GetComplementaryOptionsFromKeyDown(Lookup obj)
        {
            return (ManageLabelOptions)obj.GetValue(ComplementaryOptionsFromKeyDownProperty);
        }
        protected static void SetComplementaryOptionsFromKeyDown(Lookup obj, ManageLabelOptions value)
        {
            obj.SetValue(ComplementaryOptionsFromKeyDownProperty, value);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Wires the handlers that feed ManageLabel and clears any option flags left on the
        /// control; DetachControl removes the same handlers.
        /// </summary>
        protected override void AttachControl(Lookup control)
        {
            // On s'abonne  deux vnements (le premier ncessit) mais qui ne donne pas les mmes arguments !
            control.PreviewKeyDown += this.OnTextPreviewKeyDown;
            control.SelectedTextChanging += this.Control_SelectedTextChanging;
            control.PrepareCommit += this.Lookup_PrepareCommit;
            SetComplementaryOptionsFromKeyDown(control, ManageLabelOptions.None);
            control.PreviewTextInput += this.Lookup_PreviewTextInput;
            control.PrepareShow += this.Control_PrepareShow;
        }

        /// <summary>
        /// Runs before the drop-down is shown. If the text changed since the last commit and the
        /// first uncommitted key differs from the first committed key, the manager is told the
        /// uncommitted key came from this plugin. Example: committed [A], uncommitted [B] sets the
        /// flag; an empty uncommitted list leaves it untouched.
        /// </summary>
        private void Control_PrepareShow(object sender, EventArgs e)
        {
            var lookup = sender as Lookup;
            if ((lookup != null) && (lookup.SelectedTextChangedSinceLastCommit))
            {
                object firstSelectedKey = lookup.Manager.SelectedKeys.Count > 0 ? lookup.Manager.SelectedKeys[0] : null;
                object firstSelectedUnknowValueKey = (lookup.Manager.UncommitedSelectedKeys.Count > 0 ? lookup.Manager.UncommitedSelectedKeys[0] : null);
                if ((firstSelectedUnknowValueKey != null) && ((firstSelectedKey == null) || (!firstSelectedKey.Equals(firstSelectedUnknowValueKey))))
                {
                    lookup.Manager.UncommitedSelectedKeySetByPlugin = true;
                }
            }
        }

        /// <summary>
        /// Stopping and removing the timer here prevents a pending tick from running ManageLabel on
        /// a control that is no longer attached.
        /// </summary>
        protected override void DetachControl(Lookup control)
        {
            control.PreviewKeyDown -= this.OnTextPreviewKeyDown;
            control.SelectedTextChanging -= this.Control_SelectedTextChanging;
            control.PrepareCommit -= this.Lookup_PrepareCommit;
            this.RemoveTimer(control);
            SetComplementaryOptionsFromKeyDown(control, ManageLabelOptions.None);

            control.PreviewTextInput -= this.Lookup_PreviewTextInput;
            control.PrepareShow -= this.Control_PrepareShow;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Commit path. Setting AllowCompletion as a key-down option first keeps ManageLabel's XOR
        /// from toggling the completion bit, so the 31 trigger still completes; the Cancel trigger
        /// 17 has no AllowCompletion bit and stays at 17. Both triggers include
        /// DeniedTimedExecution, so resolution runs at once without the timer.
        /// </summary>
        private void Lookup_PrepareCommit(object sender, Lookup.PrepareCommitEventArgs e)
        {
            Lookup lookup = sender as Lookup;
            // En cas d'evenement le Lookup doit forcer l'appel de l'autocompletion.
            SetComplementaryOptionsFromKeyDown(lookup, ManageLabelOptions.AllowCompletion);
            try
            {
                ManageLabelOptions options;
                // Pour les trigger de Validation (le texte peut changer) de type lost focus , si une selection a t trouv alors pas de liste droulante.
                switch (e.Trigger)
                {
                    case Lookup.PrepareCommitTrigger.UpdateSource:
                        options = ManageLabelOptions.LostFocusOptions;
                        break;
                    case Lookup.PrepareCommitTrigger.Cancel:
                        options = ManageLabelOptions.CancelOptions;
                        break;
                    default:
                        // Only the UpdateSource and Cancel commit triggers are handled; any other
                        // value throws here, and the finally block still resets the options.
                        throw new NotImplementedException("lookup_PrepareCommit error");
                }
                this.ManageLabel(lookup, options);
            }
            finally
            {
                // Cleanup, pour ne pas ritrer le forceAutocompletion ...
                SetComplementaryOptionsFromKeyDown(lookup, ManageLabelOptions.None);
            }
        }
        /// <summary>
        /// Thin pass-through kept as a single point through which AfterManageLabel requests
        /// autocompletion.
        /// </summary>
        protected void CallAutoCompletion(Lookup lookup, string autocompletion, AutoCompletionSelectionMode selectionMode, bool asynchrone)
        {
            lookup.CallAutoCompletedValue(autocompletion, selectionMode, asynchrone);
        }
        /// <summary>
        /// Only text changes made by the user start resolution; changes with any other trigger are
        /// ignored.
        /// </summary>
        private void Control_SelectedTextChanging(object sender, LookupTextChangedArgs e)
        {
            Lookup lookup = sender as Lookup;
            if (lookup == null || e.Trigger != LookupTextChangeTrigger.User)
            {
                return;
            }
            this.OnSelectedTextChanging(lookup, e);
        }
        /// <summary>
        /// A user edit asks for completion (2); clearing the text adds CancelOptions, giving 2|17 =
        /// 19, which carries DeniedTimedExecution and so resolves immediately instead of waiting
        /// for the search delay.
        /// </summary>
        protected virtual void OnSelectedTextChanging(Lookup lookup, LookupTextChangedArgs e)
        {
            ManageLabelOptions options = ManageLabelOptions.AllowCompletion;
            if (e != null && e.IsClearingSelectedText)
            {
                options |= ManageLabelOptions.CancelOptions;
            }
            this.ManageLabel(lookup, options);
        }
        /// <summary>
        /// Every key except F4 clears the pending key-down options first, so flags from an earlier
        /// keystroke do not leak into the next ManageLabel.
        /// </summary>
        protected virtual void OnTextPreviewKeyDown(object sender, KeyEventArgs e)
        {
            Lookup lookup = sender as Lookup;
            if (lookup == null)
            {
                return;
            }
            if (e.Key != Key.F4)
            {
                SetComplementaryOptionsFromKeyDown(lookup, ManageLabelOptions.None);
            }
            // Plain F4 toggles the drop-down unless the lookup is TextOnly; F4 with Alt or Ctrl,
            // or in TextOnly mode, falls through to the last branch.
            if (e.Key == Key.F4 && (e.KeyboardDevice.Modifiers & (ModifierKeys.Alt | ModifierKeys.Control)) == 0 && (lookup.DisplayMode != LookupDisplayMode.TextOnly))
            {
                if (!lookup.Manager.IsOpened)
                {
                    Lookup.ShowLookupCommand.Execute(lookup);
                }
                else
                {
                    Lookup.CloseLookupCommand.Execute(lookup);
                }
            }
            else if (e.Key == Key.Escape)
            {
                Lookup.CloseLookupCommand.Execute(lookup);
            }
            else
            {
                this.OnTextPreviewKeyNoSystemDown(lookup, e);
            }
        }
        /// <summary>
        /// Sorts non-navigation keys. The final branch is reached only when the lookup is in
        /// OnlyKnownValue mode, or for Alt+F4; it adds AllowCompletion to the key-down options so
        /// the next ManageLabel keeps its completion bit.
        /// </summary>
        protected virtual void OnTextPreviewKeyNoSystemDown(object sender, KeyEventArgs e)
        {
            Lookup lookup = sender as Lookup;
            if (lookup == null)
            {
                return;
            }
            // Delete and Backspace on an editable lookup are marked handled unless the lookup
            // accepts only known values.
            if (((e.Key == Key.Delete) || (e.Key == Key.Back)) && !lookup.IsReadOnly)
            {
                if ((lookup.InputMode & LookupInputMode.OnlyKnownValue) == 0)
                {
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Enter || e.Key == Key.Tab)
            {
                // do nothing
            }
            else if ((lookup.InputMode & LookupInputMode.OnlyKnownValue) == 0 && !(e.SystemKey == Key.F4 && ((e.KeyboardDevice.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)))
            {
                // Without OnlyKnownValue, any other key except Alt+F4 is marked handled here and
                // adds no completion flag.
                e.Handled = true;
            }
            else
            {
                ManageLabelOptions previousOptions = GetComplementaryOptionsFromKeyDown(lookup);
                SetComplementaryOptionsFromKeyDown(lookup, previousOptions | ManageLabelOptions.AllowCompletion);
                // En multisélection, on évite le rappel incessant avec la touche du séparateur
                if (e.Key == Key.OemPeriod && lookup.Manager.IsMultiSelection)
                {
                    lookup.SetSelectionToEndOfText();
                    SetComplementaryOptionsFromKeyDown(lookup, GetComplementaryOptionsFromKeyDown(lookup) | ManageLabelOptions.DeniedTimedExecution);
                }
            }
        }

        /// <summary>
        /// Hook for subclasses; returning false makes ManageLabel return before any selection or
        /// text is touched.
        /// </summary>
        protected virtual bool BeforeManageLabel(Lookup lookup, ManageLabelOptions trigger)
        {
            return true;
        }
        /// <summary>
        /// Creates the lookup's timer on first use, with an interval of Owner.SearchDelay
        /// milliseconds and the plugin's dispatcher; later calls return the same instance.
        /// </summary>
        private DispatcherTimer GetTimer(Lookup lookup)
        {
            DispatcherTimer timer = (DispatcherTimer)lookup.GetValue(TimerProperty);
            if (timer == null)
            {
                timer = new DispatcherTimer(TimeSpan.FromMilliseconds(this.Owner.SearchDelay), DispatcherPriority.Normal, this.TimedManageLabel, this.Dispatcher);
                lookup.SetValue(TimerProperty, timer);
            }
            return timer;
        }
        private void RemoveTimer(Lookup lookup)
        {
            DispatcherTimer timer = (DispatcherTimer)lookup.GetValue(TimerProperty);
            if (timer != null)
            {
                timer.Stop();
                lookup.SetValue(TimerProperty, null);
            }
        }
        /// <summary>
        /// Tick of the debounce timer. Adding DeniedTimedExecution makes this second ManageLabel
        /// call take the immediate branch, which also stops the timer, so each schedule fires at
        /// most once.
        /// </summary>
        private void TimedManageLabel(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            ManageLabelParameter value = timer.Tag as ManageLabelParameter;
            this.ManageLabel(value.Lookup, value.Trigger | ManageLabelOptions.DeniedTimedExecution);
        }
        /// <summary>
        /// Entry point for resolution. Without DeniedTimedExecution the call is only scheduled:
        /// each call stops the timer, replaces its Tag and restarts it, so rapid keystrokes keep
        /// pushing the tick back until SearchDelay ms pass with no new input. With the flag set,
        /// the text is resolved now.
        /// </summary>
        protected virtual void ManageLabel(Lookup lookup, ManageLabelOptions trigger)
        {
            if ((GetComplementaryOptionsFromKeyDown(lookup) & ManageLabelOptions.DeniedTimedExecution) == ManageLabelOptions.DeniedTimedExecution)
            {
                trigger |= ManageLabelOptions.DeniedTimedExecution;
            }

            // {I2K#39473}
            if ((GetComplementaryOptionsFromKeyDown(lookup) & ManageLabelOptions.ForceSearch) == ManageLabelOptions.ForceSearch)
            {
                trigger |= ManageLabelOptions.ForceSearch;
            }

            if ((trigger & ManageLabelOptions.DeniedTimedExecution) == 0)
            {
                DispatcherTimer timer = this.GetTimer(lookup);
                timer.Stop();
                
                // The Tag is replaced after Stop so a later tick always sees the options of the
                // most recent call.
                timer.Tag = new ManageLabelParameter
                {
                    Lookup = lookup,
                    Trigger = trigger
                };
                timer.Start();
            }
            else
            {
                this.GetTimer(lookup).Stop();
                // XOR flips the AllowCompletion bit when no key-down completion was requested.
                // Example: a timer tick for a user edit arrives as 2|16 = 18; with key-down
                // options None, it becomes 16, so no completion is performed.
                if ((GetComplementaryOptionsFromKeyDown(lookup) & ManageLabelOptions.AllowCompletion) != ManageLabelOptions.AllowCompletion)
                {
                    trigger ^= ManageLabelOptions.AllowCompletion;
                }
                // The key-down options are consumed at this point; the lambda below captures the
                // trigger as adjusted above.
                SetComplementaryOptionsFromKeyDown(lookup, ManageLabelOptions.None);
                this.ManageLabel(lookup, (string inText, bool isLastText, out string outText) => this.DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText), trigger);
            }
        }
        /// <summary>
        /// Saves the error count before resolution so AfterManageLabel can tell whether this pass
        /// added errors. It then starts from a fresh selection list, fills the list and a text
        /// builder, and applies the result.
        /// </summary>
        protected virtual void ManageLabel(Lookup lookup, ItemResolver itemResolver, ManageLabelOptions trigger)
        {
            int oldErrorCount = lookup.GetViolationsCount(BusinessViolationLevel.Error);
            if (!this.BeforeManageLabel(lookup, trigger))
            {
                return;
            }
            // Selection represente ce slectionne par avance, avant mme la saisie de l'utilisateur pour
            // proposer une slection.
            IList selectedKeys = lookup.Manager.InitializeSelection(null);
            var builder = new System.Text.StringBuilder();
            this.ManageLabel(lookup, builder, selectedKeys, itemResolver, trigger);
            this.AfterManageLabel(lookup, builder, selectedKeys, trigger, oldErrorCount);
        }

        /// <summary>
        /// Resolves each text piece in order, adds found keys to selectedKeys and appends each
        /// output text to builder, separated by ';'. Error and warning counts are re-read after
        /// each piece, so a piece is judged only by the violations it added itself.
        /// </summary>
        protected virtual void ManageLabel(Lookup lookup, System.Text.StringBuilder builder, IList selectedKeys, ItemResolver itemResolver, ManageLabelOptions trigger)
        {
            string selectedText = lookup.SelectedText;
            if (string.IsNullOrEmpty(selectedText))
            {
                selectedText = string.Empty;
            }

            IEnumerable<string> textToResolve;
            if (lookup.Manager.IsMultiSelection)
            {
                // In multi-selection the text holds several values separated by ';', and each is
                // resolved on its own.
                textToResolve = selectedText.Split(';');
            }
            else
            {
                textToResolve = new string[] { selectedText };
            }
            ICollection<string> textItems = new List<string>();
            // Empty pieces are dropped except the last one, so a trailing empty entry is still
            // resolved. Example: "a;;b;" splits into "a","","b","" and keeps "a","b","", giving
            // three items with the empty one marked as last.
            for (int i = 0; i < textToResolve.Count(); i++)
            {
                if (!string.IsNullOrEmpty(textToResolve.ElementAt(i)) || i == textToResolve.Count() - 1)
                {
                    textItems.Add(textToResolve.ElementAt(i));
                }
            }
            textToResolve = textItems;
            int itemCount = textToResolve.Count();
            int indexItem = 0;
            int lastErrorCount = lookup.GetViolationsCount(BusinessViolationLevel.Error);
            int lastWarningCount = lookup.GetViolationsCount(BusinessViolationLevel.Warning);
            foreach (string value in textToResolve)
            {
                indexItem++;
                string inText = value;
                // Date lookups are reduced to the parts actually typed: underscores become spaces,
                // the culture separator is normalized, whitespace-only parts are dropped and the
                // rest are rejoined. Example with "/" as separator: "05/__/____" becomes "05".
                if (lookup.DisplayMode == LookupDisplayMode.Date)
                {
					// On essaie de rcuprer quelque chose de valable pour l'entit de retour, ce qui nous permet d'ignorer
					// les modifs de texte dans le Lookup Date.
                    string[] dateParts = inText.Replace('_', ' ').Replace(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator, StringHelper.DateSeparatorForwardSlash.ToString()).Split(StringHelper.DateSeparatorForwardSlash);
                    inText = string.Empty;
                    foreach (string datePart in dateParts)
                    {
                        if (!string.IsNullOrWhiteSpace(datePart))
                        {
                            if (string.IsNullOrEmpty(inText))
                            {
                                inText = datePart.TrimEnd();
                            }
                            else
                            {
                                inText = inText + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator + datePart.TrimEnd();
                            }
                        }
                    }
                }
                // Only the final piece is flagged as last, which lets the resolver reuse
                // NewSelectedItem for it alone.
                bool isLastText = (indexItem == itemCount);
                string outText;
                object item = itemResolver(inText, isLastText, out outText);
                {
                    int newErrorCount = lookup.GetViolationsCount(BusinessViolationLevel.Error);
                    if (!string.IsNullOrEmpty(inText))
                    {
                        // LastItemFound records whether the latest non-empty piece matched;
                        // AfterManageLabel reads it to decide whether to show the unknown-value
                        // tooltip.
                        lookup.Manager.LastItemFound = (item != null);
                    }
                    // A piece is accepted when resolving it added no error and it either matched
                    // an item or the lookup allows unknown values.
                    if ((!(newErrorCount > lastErrorCount)) && ((item != null) || ((lookup.InputMode & LookupInputMode.AllowUnknownValue) == LookupInputMode.AllowUnknownValue)))
                    {
                        // With ForceFullLabel, an unmatched value is turned into a new item by the
                        // manager; it is marked for cancellation if the args request it, and saved
                        // if the lookup adds unknown values. The output text is then replaced by
                        // the item's own text.
                        if ((trigger & ManageLabelOptions.ForceFullLabel) == ManageLabelOptions.ForceFullLabel)
                        {
                            if (item == null)
                            {
                                UnknownValueToNewItemArgs cancelValueInfos = new UnknownValueToNewItemArgs();
                                item = lookup.Manager.UnknownValueToNewItem(inText, cancelValueInfos);

                                // The error count is read again because creating the item can
                                // itself add violations, and those block use of the item.
                                newErrorCount = lookup.GetViolationsCount(BusinessViolationLevel.Error);
                                if ((item != null) && (!(newErrorCount > lastErrorCount)))
                                {
                                    if (cancelValueInfos.CancelValue)
                                    {
                                        lookup.Manager.IsCancelPending = true;
                                    }
                                    if ((lookup.InputMode & LookupInputMode.AddUnknownValue) == LookupInputMode.AddUnknownValue)
                                    {
                                        lookup.Manager.SaveNewItem(item);
                                        newErrorCount = lookup.GetViolationsCount(BusinessViolationLevel.Error);
                                    }
                                }
                            }
                            if (!(newErrorCount > lastErrorCount))
                            {
                                outText = lookup.Manager.ItemToText(item);
                            }
                        }
                        if (!string.IsNullOrEmpty(inText))
                        {
                            lookup.Manager.LastItemFound = (item != null);
                        }

                        EditableAdapterBase itemAdapter = item as EditableAdapterBase;
                        // An adapter wrapping an entity the manager considers empty counts as no
                        // selection, and LastItemFound becomes null, so neither found nor
                        // not-found applies.
                        if (itemAdapter != null && lookup.Manager.CheckIsEmptyEntity(itemAdapter.Entity))
                        {
                            item = null;
                            lookup.Manager.LastItemFound = null;
                        }
                        if (item != null)
                        {
                            object itemKey = lookup.Manager.ItemToKey(item);
                            if (itemKey != null)
                            {
                                selectedKeys.Add(itemKey);
                            }
                        }
                    }
                    int newWarningCount = lookup.GetViolationsCount(BusinessViolationLevel.Warning);
                    // When this piece added an error, or added a warning without finding an item,
                    // the user's text is kept as typed instead of any completion.
                    if (newErrorCount > lastErrorCount || (newWarningCount > lastWarningCount && item == null))
                    {
                        outText = inText;
                    }
                    // Pieces with no output text are left out of the builder, so a null completion
                    // does not add an empty segment or a stray separator.
                    if (!string.IsNullOrEmpty(outText))
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(';');
                        }
                        builder.Append(outText);
                    }
                    lastErrorCount = newErrorCount;
                    lastWarningCount = newWarningCount;
                }
            }
        }

        /// <summary>
        /// Applies one resolution pass. Keys become committable when their count or content differs
        /// from the uncommitted keys, and a PrepareCommit trigger commits them once the manager
        /// accepts. Any error added since ManageLabel began blocks commit instead. Autocompletion
        /// and the unknown-value tooltip follow.
        /// </summary>
        protected virtual void AfterManageLabel(Lookup lookup, System.Text.StringBuilder builder, IList selectedKeys, ManageLabelOptions trigger, int oldErrorCount)
        {
            // NewSelectedItem is used for only one pass; clearing it keeps a later keystroke from
            // resolving to the same item again.
            NewSelectedItem = null;
            bool canCommit = false;
            bool errorDetected = oldErrorCount < lookup.GetViolationsCount(BusinessViolationLevel.Error);
            if (!errorDetected)
            {
                // Example: uncommitted [A,B] and new [A,C] have the same count, but C is missing
                // from it, so canCommit is set. Identical contents leave CanCommit as the manager
                // already had it.
                if (selectedKeys.Count == lookup.Manager.UncommitedSelectedKeys.Count)
                {
                    foreach (object key in selectedKeys)
                    {
                        if (!lookup.Manager.UncommitedSelectedKeys.Contains(key))
                        {
                            canCommit = true;
                            break;
                        }
                    }
                }
                else
                {
                    canCommit = true;
                }
                if (canCommit)
                {
                    lookup.Manager.CanCommit = true;
                }
                lookup.Manager.UncommitedSelectedKeys = lookup.Manager.InitializeSelection(selectedKeys);
                // Committing needs both the PrepareCommit bit and an actual change, either of the
                // text since the last commit or of the manager's selection, and the manager's
                // OnCommiting must return true.
                if (((trigger & ManageLabelOptions.PrepareCommit) == ManageLabelOptions.PrepareCommit) && (lookup.SelectedTextChangedSinceLastCommit || lookup.Manager.SelectionChanged()))
                {
                    if (lookup.Manager.OnCommiting())
                    {
                        lookup.Manager.SelectedKeys = lookup.Manager.InitializeSelection(lookup.Manager.UncommitedSelectedKeys);
                        lookup.Manager.CanCommit = true;
                    }
                }
            }
            else
            {
                lookup.Manager.CanCommit = false;
            }
            SetTextInputModifiedSinceLastManageLabel(lookup, false);
            if ((trigger & ManageLabelOptions.AllowCompletion) == ManageLabelOptions.AllowCompletion)
            {
                // Completion mode: AddedText selects the completed part by default; commits put
                // the caret at the end. In multi-selection, a typed trailing ';' is put back so
                // the user can keep entering the next value.
                AutoCompletionSelectionMode mode = AutoCompletionSelectionMode.AddedText;
                if ((trigger & ManageLabelOptions.PrepareCommit) == ManageLabelOptions.PrepareCommit)
                {
                    mode = AutoCompletionSelectionMode.FocusAtEnd;
                }
                else if (builder.Length > 0
                  && lookup.Manager.IsMultiSelection
                  && lookup.SelectedText.EndsWith(";", StringComparison.InvariantCultureIgnoreCase)
                  && !((trigger & ManageLabelOptions.PrepareCommit) == ManageLabelOptions.PrepareCommit))
                {
                    builder.Append(";");
                    mode = AutoCompletionSelectionMode.FocusAtEnd;
                }
                // Completion runs when there is text, or when both AllowEmptyCompletion bits (6)
                // are set. It is asynchronous only when DeniedTimedExecution is set without the
                // full CancelOptions pair: a timer tick of 18 gives 18 & 17 = 16, so asynchronous;
                // LostFocusOptions 31 contains 17, so synchronous.
                if (builder.Length > 0 || (trigger & ManageLabelOptions.AllowEmptyCompletion) == ManageLabelOptions.AllowEmptyCompletion)
                {
                    this.CallAutoCompletion(lookup, builder.ToString(), mode, (trigger & ManageLabelOptions.DeniedTimedExecution) == ManageLabelOptions.DeniedTimedExecution && !((trigger & ManageLabelOptions.CancelOptions) == ManageLabelOptions.CancelOptions));
                }
                //
                // {I2K#28047} Indicate that the current value is unknwon if we are in this case
                //
                if ((lookup.Manager.LastItemFound.HasValue) && (!lookup.Manager.LastItemFound.Value)
                    && (!string.IsNullOrEmpty(lookup.SelectedText)
                    && (this.CallSearchAllowed(trigger, lookup)
                    && (lookup.GetViolationsCount() <= 0) && this.Owner.WithErrorMessage)))
                {
                    if (!((trigger & ManageLabelOptions.PrepareCommit) == ManageLabelOptions.PrepareCommit))
                    {
                        SetUnknownValueTooltipIsEnabled(lookup, true);
                    }
                }
            }
        }
        protected object NewSelectedItem
        {
            get
            {
                return this._newSelectedItem;
            }
            set
            {
                this._newSelectedItem = value;
            }
        }
        /// <summary>
        /// Selects an item without a typed match. Options 1|8|16 = 25 resolve immediately with a
        /// full label; the resolver returns the stored item for the last piece, provided no text
        /// was typed since the last pass. The selection is then committed.
        /// </summary>
        internal virtual void SetNewSelectedItem(Lookup lookup, object newSelectedItem)
        {
            this.NewSelectedItem = newSelectedItem;
            this.ManageLabel(lookup, ManageLabelOptions.PrepareCommit | ManageLabelOptions.ForceFullLabel | ManageLabelOptions.DeniedTimedExecution);
            Lookup.CommitSelectionCommand.Execute(lookup);
        }
        #endregion

        #region Protected Properties       
        /// <summary>
        /// The QueryPlugin that supplies search delay, trigger mode, autocompletion, error-message
        /// setting and column descriptions.
        /// </summary>
        protected internal QueryPlugin Owner
        {
            get
            {
                return this._owner;
            }
            set
            {
                this._owner = value;
            }
        }
        #endregion

        #region Constructor
        protected QueryPluginOnLookup(QueryPlugin owner)
        {
            this.Owner = owner;
        }
        #endregion

        #region UnknownValueToolTip

        /// <SUMMARY>
        /// Gets the UnknownValueTooltipIsEnabled property.  This dependency property 
        /// indicates ....
        /// </SUMMARY>
        public static bool GetUnknownValueTooltipIsEnabled(DependencyObject obj)
        {
            // Reads the attached flag that shows or hides the unknown-value tooltip on a lookup.
            return (bool)obj.GetValue(UnknownValueTooltipIsEnabledProperty);
        }

        /// <SUMMARY>
        /// Sets the UnknownValueTooltipIsEnabled property.  This dependency property 
        /// indicates ....
        /// </SUMMARY>
        public static void SetUnknownValueTooltipIsEnabled(DependencyObject obj, bool value)
        {
            // Setting this to true shows the tooltip and false restores the previous one; the work
            // happens in the property-changed callback.
            obj.SetValue(UnknownValueTooltipIsEnabledProperty, value);
        }

        /// <SUMMARY>
        /// Handles property changes on the QueryPluginOnLookup.UnknownValueToolTip attached property.
        /// </SUMMARY>
        private static void OnUnknownValueTooltipIsEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // WPF calls this only when the value really changes, so repeated HideTooltip calls
            // while the tooltip is already hidden never reach the false branch.
            Lookup lookup = d as Lookup;
            if (lookup == null)
            {
                return;
            }

            bool newVal = (bool)e.NewValue;
            UnknownValueTooltipContainer container = GetUnknownValueToolTipContainer(lookup);
            if (newVal)
            {
                if (container == null)
                {
                    container = new UnknownValueTooltipContainer(lookup);
                }
                //
                // Change the current Lookup Tooltip with the UnknownValueTooltip
                //

                // In considering the new Lanlavik error tooltip and his treatment
                // To avoid that when we click on the lookup the tooltip does not  reappear we call disabletooltip
                // because if the tooltip is connected to the error it does not keep the click on the two event
                ErrorToolTip.DisableToolTip();

                // A binding on ToolTip is saved as the binding itself, so it can be re-applied
                // later; assigning the new ToolTip value replaces that binding.
                var binding = BindingOperations.GetBindingBase(lookup, TextBlock.ToolTipProperty);
                if (binding != null)
                {
                    container.OldToolTip = binding;
                }
                else
                {
                    container.OldToolTip = lookup.ToolTip;
                }
                lookup.ToolTip = container.UnknownValueToolTip;
                container.UnknownValueToolTip.IsOpen = true;
                // Starting the timer closes the tooltip through Lookup_Tick once the lookup kind's
                // no-result delay has passed.
                container.Timer.Start();
            }
            else
            {
                if (container == null)
                {
                    // The true branch always creates the container, so turning the flag off
                    // without one means it was never turned on through this path.
                    throw new InvalidOperationException("This should not happen ...");
                }
                container.Timer.Stop();
                container.UnknownValueToolTip.IsOpen = false;
                ErrorToolTip.EnableToolTip();
                var binding = container.OldToolTip as BindingBase;
                if (binding != null)
                {
                    lookup.SetBinding(FrameworkElement.ToolTipProperty, binding);
                }
                else
                {
                    lookup.ToolTip = container.OldToolTip;
                }
                container.OldToolTip = null;
            }
        }



        /// <summary>
        /// Returns the lookup's tooltip container, or null before the tooltip was first enabled.
        /// </summary>
        internal static UnknownValueTooltipContainer GetUnknownValueToolTipContainer(DependencyObject obj)
        {
            return (UnknownValueTooltipContainer)obj.GetValue(UnknownValueToolTipContainerProperty);
        }

        internal static void SetUnknownValueToolTipContainer(DependencyObject obj, UnknownValueTooltipContainer value)
        {
            obj.SetValue(UnknownValueToolTipContainerProperty, value);
        }


        /// <summary>
        /// Shared by all of the container's handlers; a sender that is not a Lookup arrives here as
        /// null and throws.
        /// </summary>
        private static void HideTooltip(Lookup lookup)
        {
            if (lookup == null)
            {
                throw new ArgumentNullException("lookup", "There should be a Lookup on which to close the ToolTip");
            }
            SetUnknownValueTooltipIsEnabled(lookup, false);
        }
        #endregion UnknownValueToolTip


        /// <summary>
        /// Si on a r galement les colonnes pas ncessairement initialises ... a permet d'chapper  la ncessit d'implmenter le Select avec des 
        /// traitements un peu d biais (des colonnes de jointures orientes client le plus souvent ...) => fallback sur les colonnes du lookup.
        /// </summary>
        /// <param name="lookup"></param>
        /// <param name="predicate"></param>
        protected bool SetOwnerColumnDescriptions(Lookup lookup, Predicate<DataGridColumn> predicate)
        {
            // Columns are set up only when the owner has none or reports that they are not
            // initialized; otherwise true is returned at once. Sources, in order: columns declared
            // on the lookup, a single "Label" column for enum lookups, the module's entity columns
            // for dynamic lookups, and otherwise the UI descriptor columns that pass the
            // predicate.
            if (this._owner.ColumnDescriptions.Count == 0 || !this._owner.IsColumnDescriptionsInitialize)
            {
                IEnumerable<QueryColumnDescription> columnDescriptions = lookup.GetColonnesRechercheDeclarees();
                if (columnDescriptions != null)
                {
                    // Colonnes déclarées par la vue (SearchFields, à défaut ResultColumns).
                }
                else if (lookup.Kind is EnumLookupKind)
                {
                    columnDescriptions = new List<QueryColumnDescription>();
                    ((List<QueryColumnDescription>)columnDescriptions).Add(new QueryColumnDescription { Path = "Label" });
                }
                else if (lookup.Kind is DynamicLookupKind)
                {
                    var assocManager = lookup.Manager as DynamicLookupManager;
                    if (assocManager != null)
                    {
                        var columns = assocManager.Module.GetEntitiesColumns();

                        columnDescriptions = columns.Select(column => new QueryColumnDescription
                        {
                            Index = QueryManager.GetIndex(column),
                            IsDefault = QueryManager.GetIsDefault(column),
                            Label = Convert.ToString(column.Header, CultureInfo.InvariantCulture),
                            Binding = QueryColumnDescriptionHelper.GetBindingOfColumn(column),
                        });
                        //
                        // Avec les d les colonnes ne sont aps rensignes non plus
                        //
                        if (!columns.Any())
                        {
                            // Dynamic lookups whose module exposes no columns give false before
                            // the owner is changed.
                            return false;
                        }
                    }
                }
                else
                {
                    var uiLookupKind = lookup.Kind as UILookupKind;
                    if (uiLookupKind == null || uiLookupKind.ControlDescriptor == null)
                    {
                        // A lookup that is not a UI lookup, or has no control descriptor, cannot
                        // supply columns, so false is returned.
                        return false;
                    }
                    columnDescriptions = uiLookupKind.ControlDescriptor.Columns.Where(column => predicate(column))
                       .Select(column => new QueryColumnDescription
                       {
                           Index = QueryManager.GetIndex(column),
                           IsDefault = QueryManager.GetIsDefault(column),
                           Label = Convert.ToString(column.Header, CultureInfo.InvariantCulture),
                           Binding = QueryColumnDescriptionHelper.GetBindingOfColumn(column),
                       });
                }
                if (columnDescriptions != null)
                {
                    if (columnDescriptions.Any())
                    {
                        // Descriptions are sorted by Index before being handed to the owner; an
                        // empty sequence is passed through unsorted.
                        columnDescriptions = columnDescriptions.OrderBy(description => description.Index);
                    }
                    this.Owner.SetColumnDescriptions(columnDescriptions);
                }
                // The result reflects the owner's columns after the update, so a dynamic lookup
                // without a DynamicLookupManager still returns true when the owner already had
                // columns.
                bool isAny = this.Owner.ColumnDescriptions.Count != 0;
                return isAny;
            }
            else
                return true;
        }

        /// <summary>
        /// Charge les infos de colonnes du plugin selon la description de la premire colonne visible du lookup.
        /// </summary>
        /// <param name="lookup"></param>
        protected bool SetOwnerColumnDescriptionFromFirstColumn(Lookup lookup)
        {
            // The predicate keeps only the descriptor column at the position of the first visible
            // column in the drop-down's display control. Example: display columns [hidden,
            // visible] give index 1, so descriptor column 1 is the only match. Index 0 is used
            // when no display control or visible column exists.
            return this.SetOwnerColumnDescriptions(lookup,
                column =>
                {
                    UILookupKind uiLookupKind = lookup.Kind as UILookupKind;
                    // Le plus souvent le lookup a une colonne , beaucoup qui en ont 2, et le rendu est fort diffrent dans la
                    // drop down
                    // la colonne d'utilit est celleci et non la premire, c'est d ce que lon initialise display element.
                    int index = 0;
                    if (lookup.Manager != null && lookup.Manager.Container != null
                        && lookup.Manager.Container.DisplayDataItemsControl != null
                        && lookup.Manager.Container.DisplayDataItemsControl.Columns != null)
                    {
                        for (int i = 0; i < lookup.Manager.Container.DisplayDataItemsControl.Columns.Count; i++)
                        {
                            if (lookup.Manager.Container.DisplayDataItemsControl.Columns[i].IsVisible)
                            {
                                index = i;
                                break;
                            }
                        }
                    }
                    if (uiLookupKind != null && uiLookupKind.ControlDescriptor != null
                        && uiLookupKind.ControlDescriptor.Columns != null
                        && uiLookupKind.ControlDescriptor.Columns.Count > index)
                    {
                        return column == uiLookupKind.ControlDescriptor.Columns[index];
                    }
                    else return false;
                });
        }

        /// <summary>
        /// Decides whether typed text may be searched. LostFocus mode needs all 31 LostFocusOptions
        /// bits or ForceSearch, so a timer tick of 18 does not search; OptionChanged mode needs
        /// AllowCompletion; other modes always search. Without an owner, nothing is searched.
        /// </summary>
        protected virtual bool CallSearchAllowed(ManageLabelOptions options, Lookup lookup)
        {
            if (this.Owner != null)
            {
                switch (this.Owner.Trigger)
                {
                    case QueryTrigger.LostFocus:
                        return ((options & ManageLabelOptions.LostFocusOptions) == ManageLabelOptions.LostFocusOptions) || ((options & ManageLabelOptions.ForceSearch) == ManageLabelOptions.ForceSearch);
                    case QueryTrigger.OptionChanged:
                        return (options & ManageLabelOptions.AllowCompletion) == ManageLabelOptions.AllowCompletion;
                    default:
                        return true;
                }
            }
            return false;
        }

        private void Lookup_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Text typed while Escape is held does not count as new input, so a pending
            // NewSelectedItem can still be used.
            if (!Keyboard.IsKeyDown(Key.Escape))
            {
                SetTextInputModifiedSinceLastManageLabel((Lookup)sender, true);
            }
        }

        protected static bool GetTextInputModifiedSinceLastManageLabel(DependencyObject obj)
        {
            return (bool)obj.GetValue(TextInputModifiedSinceLastManageLabelProperty);
        }

        protected static void SetTextInputModifiedSinceLastManageLabel(DependencyObject obj, bool value)
        {
            obj.SetValue(TextInputModifiedSinceLastManageLabelProperty, value);
        }

        /// <summary>
        /// Resolves one text piece. After Delete or Backspace, unless the lookup asks to search
        /// anyway, the text is kept and nothing is matched. Otherwise the last piece reuses
        /// NewSelectedItem when no text was typed since the last pass, and a search runs only when
        /// allowed and nothing was found yet.
        /// </summary>
        protected virtual object DefaultItemResolverFromText(Lookup lookup, ManageLabelOptions trigger, string inText, bool isLastText, out string outText)
        {
            if (lookup != null && !lookup.LaunchPluginAfterTextIsDeleted
              && (lookup.LastKey == Key.Delete || lookup.LastKey == Key.Back))
            {
                outText = inText;
                return null;
            }
            string autoCompletion = null;
            // The non-short-circuit & evaluates both sides; the result is only true for the last
            // piece with no text typed since the last pass.
            object item = !GetTextInputModifiedSinceLastManageLabel(lookup) & isLastText ? this.NewSelectedItem : null;
            if (this.CallSearchAllowed(trigger, lookup) && item == null)
            {
                item = this.Search(lookup, inText, out autoCompletion);
            }
            //
            // Si non rsolu on prend le texte tel qu'il a t saisi.
            //
            if (item == null)
            {
                // An unmatched value keeps its typed text only when unknown values can be added
                // and this is not a commit; otherwise the completion is used, which stays null
                // when no search ran.
                if (((lookup.InputMode & LookupInputMode.AddUnknownValue) == LookupInputMode.AddUnknownValue) && !((trigger & ManageLabelOptions.PrepareCommit) == ManageLabelOptions.PrepareCommit))
                {
                    outText = inText;
                }
                else
                {
                    outText = autoCompletion;
                }
            }
            else
            {
                outText = autoCompletion;
            }
            return item;
        }

        /// <summary>
        /// Runs the lookup's search with autocompletion as configured on the owner and error
        /// messages requested. The resolver may change WithErrorMessage, and the result is copied
        /// to the owner, where AfterManageLabel reads it to decide on the tooltip.
        /// </summary>
        protected object Search(Lookup lookup, string inText, out string autoCompletion)
        {
            // {I2K#28047} WithErrorMessage : permettre l'tat d'erreur sur value inconnu
            QuerySearchOptions options = new QuerySearchOptions { WithAutoCompletion = this.Owner.AutoCompletion, WithErrorMessage = true };
            object result = ((ISearchResolver)lookup).Search(this.CreateSearchParam(lookup, inText), options, out autoCompletion);
            // {I2K#32622} pas de setter mais du getter ...
            this.Owner.WithErrorMessage = options.WithErrorMessage;
            return result;
        }
    }
}
