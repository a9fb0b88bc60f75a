/*
 * Finds an item through an ISearchResolver and selects it in a DataGrid attached to a
 * QueryControl; the resolver gets the control's criteria, operator and column paths. It lazily
 * builds one handler for lookups and one for query controls, and attachment, option changes and
 * key handling pass through them. The resolver comes from the Resolver property or, if that is
 * unset, from the attached control's DataContext. When a search finds nothing, a tooltip opens
 * under the control and the shared error tooltips are switched off until a timer, a key press or
 * focus loss hides it. The last result is kept as the start item for a continued search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// In a query control, Up and Down move the attached grid's current row; a grid attached while
    /// no column descriptions exist gets descriptions built from its own columns.
    /// </summary>
    public class SearchPlugin : QueryPlugin
    {
        #region DependencyProperties

        /// <summary>
        /// Defaults to null; AttachControl fills it from the control's DataContext only while it is
        /// still null, and Execute does nothing while it stays null.
        /// </summary>
        public static readonly DependencyProperty ResolverProperty =
            DependencyProperty.Register("Resolver", typeof(ISearchResolver), typeof(SearchPlugin), new UIPropertyMetadata(null));

        #endregion DependencyProperties

        #region Properties

        public ISearchResolver Resolver
        {
            get { return (ISearchResolver)GetValue(ResolverProperty); }
            set { SetValue(ResolverProperty, value); }
        }

        #endregion Properties

        #region OnLookup

        SearchPluginOnLookup _onLookup = null;

        /// <summary>
        /// Created on first read and then reused, so every lookup attached through this plugin
        /// shares the one handler instance.
        /// </summary>
        protected override QueryPluginOnLookup OnLookup
        {
            get
            {
                if (_onLookup == null)
                    _onLookup = new SearchPluginOnLookup(this);

                return _onLookup;
            }
        }

        private class SearchPluginOnLookup : QueryPluginOnLookup
        {
            #region methods

            internal SearchPluginOnLookup(SearchPlugin owner) : base(owner) { }

            protected override void AttachControl(Lookup control)
            {
                base.AttachControl(control);
                // OR-ing keeps the flags already in DefaultInputMode and adds OnlyKnownValue to
                // them.
                control.Kind.DefaultInputMode = control.Kind.DefaultInputMode | LookupInputMode.OnlyKnownValue;
            }

            /// <summary>
            /// Empty overrides, so the register and unregister hooks do nothing for this plugin's
            /// lookups.
            /// </summary>
            protected override void RegisterPugin(IControlWithPlugins control) { }

            protected override void UnregisterPugin(IControlWithPlugins control) { }

            /// <summary>
            /// The base check runs first and a false result stops label handling; otherwise the
            /// owner's column descriptions are set from the columns whose QueryManager index is
            /// zero or more, and the result of that call decides whether label handling goes on.
            /// </summary>
            protected override bool BeforeManageLabel(Lookup lookup, ManageLabelOptions trigger)
            {
                if (!base.BeforeManageLabel(lookup, trigger))
                    return false;
                return SetOwnerColumnDescriptions(lookup, delegate(Microsoft.Windows.Controls.DataGridColumn column)
                {
                    return QueryManager.GetIndex(column) >= 0;
                });
            }


            /// <summary>
            /// The itemResolver passed in is not used: the base gets a delegate that resolves each
            /// piece of text through DefaultItemResolverFromText with this lookup and trigger.
            /// </summary>
            protected override void ManageLabel(Lookup lookup, StringBuilder builder, IList selectedKeys, ItemResolver itemResolver, ManageLabelOptions trigger)
            {
                base.ManageLabel(lookup, builder, selectedKeys, delegate(string inText, bool isLastText, out string outText)
                {
                    return DefaultItemResolverFromText(lookup, trigger, inText, isLastText, out outText);
                }, trigger);
            }

            /// <summary>
            /// Lookup text is searched with the plugin's default operator, orientation and paths
            /// and with ShouldInitialize true, whereas Execute takes operator and paths from the
            /// query control and sets ShouldInitialize false.
            /// </summary>
            protected override QuerySearchParams CreateSearchParam(Lookup lookup, string inText)
            {
                QuerySearchParams searchParams = new QuerySearchParams();
                searchParams.Criteria = inText;
                searchParams.Operator = Owner.DefaultOperator;
                searchParams.Orientation = Owner.Orientation;
                searchParams.Paths = Owner.GetDefaultPaths();
                searchParams.ShouldInitialize = true;
                return searchParams;
            }

            protected override void OnTextPreviewKeyNoSystemDown(object sender, KeyEventArgs e)
            {
                base.OnTextPreviewKeyNoSystemDown(sender, e);

                Lookup lookup = sender as Lookup;
                if (lookup == null)
                    return;
                // Only the period key, in a multi-selection lookup, while the plugin triggers on
                // LostFocus, adds ForceSearch; the flag is OR-ed into the options already recorded
                // for this key-down.
                if (e.Key == Key.OemPeriod && lookup.Manager.IsMultiSelection && ((Owner.Trigger & QueryTrigger.LostFocus) == QueryTrigger.LostFocus))
                {
                    // force the manage to prepare and execute research
                    SetComplementaryOptionsFromKeyDown(lookup, GetComplementaryOptionsFromKeyDown(lookup) | ManageLabelOptions.ForceSearch);
                }
            }

            #endregion methods
        }

        #endregion OnLookup

        #region OnQueryControl

        SearchPluginOnQueryControl _onQueryControl = null;

        /// <summary>
        /// Created on first read and reused; OptionChanged on the outer plugin also goes through
        /// this getter.
        /// </summary>
        protected override QueryPluginOnQueryControl OnQueryControl
        {
            get
            {
                if (_onQueryControl == null)
                    _onQueryControl = new SearchPluginOnQueryControl(this);

                return _onQueryControl;
            }
        }

        private class SearchPluginOnQueryControl : QueryPluginOnQueryControl
        {
            /// <summary>
            /// One timer is reused for every no-result tooltip; its Tag holds the QueryControl
            /// whose tooltip is currently shown, and HideTooltip and EraseTooltipOnQueryControl
            /// read it back.
            /// </summary>
            DispatcherTimer _hideToolTipTimer;
            /// <summary>
            /// True while this handler has switched the shared ErrorToolTip off; it pairs the
            /// calls, so repeated disables or enables reach ErrorToolTip only once each.
            /// </summary>
            bool _disbleErrorToolTip;

            /// <summary>
            /// Hides the base Owner with a SearchPlugin-typed view; the as cast yields null if the
            /// owner is some other plugin type.
            /// </summary>
            protected new SearchPlugin Owner
            {
                get
                {
                    return base.Owner as SearchPlugin;
                }
            }

            /// <summary>
            /// After a search it holds the resolver's result, null when nothing was found, and
            /// Execute passes it as StartItem unless the control reports a new query.
            /// </summary>
            object _lastResult = true; // Set to not null to indicate that the query has already been launched
            /// <summary>
            /// Set only when AttachDataGrid built the descriptions itself, so DetachDataGrid clears
            /// the descriptions it created and leaves ones the owner already had.
            /// </summary>
            bool _columnDescriptionsFromGrid = false;

            internal SearchPluginOnQueryControl(SearchPlugin owner) : base(owner) { }

            protected override void AttachControl(QueryControl control)
            {
                base.AttachControl(control);
                // attach event for detecting key enter and escape
                // The handler is added once, with handledEventsToo set to true, so it gets key
                // presses that other handlers have already marked handled.
                control.AddHandler(UIElement.KeyDownEvent, new RoutedEventHandler(Control_KeyDown), true);

            }

            protected override void DetachControl(QueryControl control)
            {
                base.DetachControl(control);
                // A new delegate to the same instance method compares equal, so this removes the
                // handler added in AttachControl.
                control.RemoveHandler(UIElement.KeyDownEvent, new RoutedEventHandler(Control_KeyDown));
            }


            protected override void RegisterPugin(IControlWithPlugins control) { }

            protected override void UnregisterPugin(IControlWithPlugins control) { }

            /// <summary>
            /// Example with 5 rows: at position 4, Down does nothing and leaves the key unhandled
            /// for other handlers; at position -1, before the first row, Down moves to row 0; Up at
            /// 0 or -1 is left unhandled. Handled is set only when the current item really moved.
            /// </summary>
            private void Control_KeyDown(object sender, RoutedEventArgs e)
            {
                KeyEventArgs keyEventArgs = e as KeyEventArgs;
                QueryControl control = sender as QueryControl;

                // if there is already a DataGrid attached
                // we want to use Up and Down key to change row and not current filter
                if (control.AttachedDataGrid != null)
                {
                    var currentCollectionItems = control.AttachedDataGrid.Items;
                    switch (keyEventArgs.Key)
                    {
                        case Key.Down:
                            if (currentCollectionItems.CurrentPosition < currentCollectionItems.Count - 1)
                            {
                                currentCollectionItems.MoveCurrentToNext();
                                e.Handled = true;
                            }
                            break;
                        case Key.Up:
                            if (currentCollectionItems.CurrentPosition > 0)
                            {
                                currentCollectionItems.MoveCurrentToPrevious();
                                e.Handled = true;
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// Descriptions come from the columns with a QueryManager index of zero or more, sorted
            /// by that index: columns indexed 2, -1 and 0 give two descriptions, in the order 0, 2.
            /// The base attach runs afterwards, so it sees the new descriptions.
            /// </summary>
            protected internal override void AttachDataGrid(Microsoft.Windows.Controls.DataGrid grid)
            {
                // create a default query column description table
                if (Owner.ColumnDescriptions.Count == 0)
                {
                    var defaultDescriptions = grid.Columns
                        .Where(column => QueryManager.GetIndex(column) >= 0)
                        .Select(column => new QueryColumnDescription
                        {
                            Index = QueryManager.GetIndex(column),
                            IsDefault = QueryManager.GetIsDefault(column),
                            Label = Convert.ToString(column.Header, System.Globalization.CultureInfo.CurrentCulture),
                            Binding = QueryColumnDescriptionHelper.GetBindingOfColumn(column),
                            CanUserChoose = QueryManager.GetCanUserChoose(column)
                        }
                    );

                    if (defaultDescriptions != null)
                    {
                        defaultDescriptions = defaultDescriptions.OrderBy(description => description.Index);
                        Owner.SetColumnDescriptions(defaultDescriptions);
                        _columnDescriptionsFromGrid = true;
                    }
                }
                base.AttachDataGrid(grid);
            }

            protected internal override void DetachDataGrid(Microsoft.Windows.Controls.DataGrid grid)
            {
                // The base detach runs first; then only descriptions built from a grid are reset
                // to null.
                base.DetachDataGrid(grid);
                if (_columnDescriptionsFromGrid)
                {
                    Owner.SetColumnDescriptions(null);
                    _columnDescriptionsFromGrid = false;
                }
            }

            protected override void Execute(QueryControl control, QueryControlExecuteEventArgs e)
            {
                // Returns quietly when there is no resolver, no path to search, no attached grid
                // or no criteria; only past these checks is an earlier no-result tooltip removed
                // and the search run.
                if (Owner.Resolver == null)
                    return;

                // get current paths to set in query to search
                string[] currentPaths = GetCurrentPaths(control);
                if ((currentPaths == null) || (currentPaths.Length == 0))
                {
                    return;
                }

                if (control == null)
                    return;

                if (control.AttachedDataGrid == null)
                    return;

                if (control.Criteria == null)
                    return;

                EraseTooltipOnQueryControl(control);

                try
                {
                    // query search
                    ISearchResolver resolver = Owner.Resolver;

                    QuerySearchParams queryParams = new QuerySearchParams();
                    queryParams.Criteria = control.Criteria;
                    queryParams.Operator = control.Operator;
                    // An orientation given with the execute request takes precedence over the
                    // plugin's default.
                    queryParams.Orientation = e.SearchOrientation ?? Owner.Orientation;
                    queryParams.Paths = currentPaths;
                    // A new query passes no start item; a continued one passes the previous result
                    // to the resolver as the item to start from.
                    queryParams.StartItem = control.IsNewQuery ? null : _lastResult;
                    queryParams.ShouldInitialize = false;
                    queryParams.ShouldLoadItems = false;

                    QuerySearchOptions queryOpts = new QuerySearchOptions();
                    queryOpts.WithAutoCompletion = e.WithAutoCompletion;
                    queryOpts.WithErrorMessage = true;

                    string autoCompletedValue;
                    // A null result is treated below as no match; the out parameter may carry
                    // auto-completed text.
                    object result = resolver.Search(queryParams, queryOpts, out autoCompletedValue);

                    // shows no result Caption
                    if (Owner.WithErrorMessage && result == null)
                    {
                        System.Windows.Controls.ToolTip tooltip;
                        // Error tooltips are switched off before this tooltip opens; HideTooltip
                        // switches them back on when it closes it.
                        DisableErrorToolTip();
                        tooltip = new System.Windows.Controls.ToolTip
                        {
                            Content = FrameworkResources.Instance.GetString("Controls.NoSearchResult"),
                            Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom,
                            PlacementTarget = control
                        };
                        control.ToolTip = tooltip;
                        tooltip.IsOpen = true;
                        // set watching on keys to eventualy remove the tooltip
                        control.PreviewKeyDown += HideTooltipHandler;
                        control.PreviewLostKeyboardFocus += HideTooltipHandler;

                        // The timer is built once, with the interval from the first control's
                        // NoSearchResultTimeout, and raises HideTooltipHandler on this plugin's
                        // dispatcher; a later no-result search stops and restarts it, which resets
                        // the countdown but keeps that interval.
                        if (_hideToolTipTimer == null)
                        {
                            _hideToolTipTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(control.NoSearchResultTimeout), DispatcherPriority.Normal, HideTooltipHandler, Dispatcher);
                        }
                        else
                        {
                            _hideToolTipTimer.Stop();
                        }
                        _hideToolTipTimer.Tag = control;
                        _hideToolTipTimer.Start();

                    }

                    // update autocompleted value
                    if (e.WithAutoCompletion && !string.IsNullOrEmpty(autoCompletedValue))
                    {
                        // Completed text is passed back only when auto-completion was requested
                        // and the resolver gave a non-empty value.
                        e.CompletedValue = autoCompletedValue;
                    }

                    // keep search result
                    _lastResult = result;

                    // according to what is configured
                    if (!control.ExecuteNoActionOnNotFound || (control.ExecuteNoActionOnNotFound && result != null))
                    {
                        // set result
                        DataGrid grid = control.AttachedDataGrid;
                        // set item row to selected
                        grid.SelectedItem = result;

                        //  application dispatcher execution... 
                        Lanlavik.Windows.ApplicationBase.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input,
                                 new Action(() =>
                                         // set item row to selected
                                         grid.SelectedItem = result
                                    ));
                    }
                }
                finally
                {
                }
            }

            private void EraseTooltipOnQueryControl(QueryControl control)
            {
                // If this plugin's tooltip is present, the validation tooltips are switched off
                // first, so that HideTooltip's re-enable call is paired with this one.
                bool ownToolTip = _hideToolTipTimer != null && _hideToolTipTimer.Tag == control && control.ToolTip is System.Windows.Controls.ToolTip;
                if (ownToolTip)
                {
                    DisableErrorToolTip();
                }
                HideTooltip();
                // The property is cleared only when it holds this plugin's tooltip for this
                // control, so a tooltip that other code set is left in place.
                if (ownToolTip)
                    control.ToolTip = null;
            }

            /// <summary>
            /// One handler serves the timer tick, PreviewKeyDown and PreviewLostKeyboardFocus, so
            /// whichever fires first hides the tooltip and unhooks the two event handlers.
            /// </summary>
            private void HideTooltipHandler(object sender, EventArgs e)
            {
                HideTooltip();
            }

            /// <summary>
            /// Does nothing before the first no-result search, since the timer does not exist yet.
            /// The tooltip is closed but stays assigned to the control; error tooltips are
            /// re-enabled only when a ToolTip object is found there.
            /// </summary>
            private void HideTooltip()
            {
                if (_hideToolTipTimer != null)
                {
                    _hideToolTipTimer.Stop();
                    var control = _hideToolTipTimer.Tag as QueryControl;
                    // remove watching on keys 
                    control.PreviewKeyDown -= HideTooltipHandler;
                    control.PreviewLostKeyboardFocus -= HideTooltipHandler;

                    var tooltip = control.ToolTip as System.Windows.Controls.ToolTip;
                    if (tooltip != null)
                    {
                        tooltip.IsOpen = false;
                        EnableErrorToolTip();
                    }
                }
            }

            private void EnableErrorToolTip()
            {
                if (_disbleErrorToolTip == true)
                {
                    _disbleErrorToolTip = !_disbleErrorToolTip;
                    Lanlavik.Windows.Controls.ErrorToolTip.EnableToolTip();
                }
            }

            private void DisableErrorToolTip()
            {
                if (_disbleErrorToolTip == false)
                {
                    _disbleErrorToolTip = !_disbleErrorToolTip;
                    Lanlavik.Windows.Controls.ErrorToolTip.DisableToolTip();
                }
            }
        }

        /// <summary>
        /// The resolver is looked up in the DataContext only while Resolver is unset, and before
        /// the base attach runs; the unconditional cast requires the control to be a
        /// FrameworkElement.
        /// </summary>
        protected override void AttachControl(UIElement control)
        {
            // try to find a search resolver to the default way of context or below
            if (Resolver == null)
                Resolver = ((FrameworkElement)control).DataContext as ISearchResolver;

            base.AttachControl(control);
        }

        protected override void OptionChanged(DependencyProperty property, object newValue)
        {
            base.OptionChanged(property, newValue);
            // Changed options also go to the query-control handler, which this property read
            // creates if it does not exist yet.
            OnQueryControl.OptionChanged(property, newValue);
        }

        #endregion OnQueryControl
    }
}
