/*
 * Hosts a lookup shown as a form and keeps its inner content sized to the template's list area.
 * When loaded, it commits any existing selection for an in-form lookup, then finds the inner
 * UIFormLookupControl and its PART_Liste presenter and wires the size, loaded and column-filter
 * handlers. The first size sync is deferred to Loaded priority; later ones run at once. Closing
 * runs the Ok command under a reentrancy guard, then calls the base commit, passing canClose as
 * false when the lookup is in a form.
 */
using System;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Managers;
using Microsoft.Windows.Controls;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls
{
    public class UIFormLookupContainerBase : UILookupContainer
    {
        public UIFormLookupContainerBase()
            : base()
        {
            this.Loaded += this.UIFormControlBase_Loaded;
        }

        protected bool IsInForm { get { return Lookup != null && Lookup.DisplayMode == LookupDisplayMode.InForm; } }
        protected internal override LookupUIMode Mode
        {
            get { return LookupUIMode.Form; }
        }

        protected LookupClearFiltersMode ClearFiltersMode { get; set; }

        void UIFormControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Lorsque la lookup est affichée dans le formulaire et qu'une sélection existe,
            // on propage la sélection dans la lookup principale
            var lookupModule = this.DataContext as IUILookupModule;
            if (lookupModule != null && lookupModule.SelectedKeys != null && lookupModule.SelectedKeys.Count > 0
                && Lookup != null && Lookup.DisplayMode == LookupDisplayMode.InForm)
            {
                // Queued at Loaded priority, so the command runs after pending higher-priority
                // dispatcher work such as rendering, with the lookup as its parameter.
                this.Dispatcher.BeginInvoke(new Action(() =>
                Lanlavik.Windows.Controls.Lookup.CommitSelectionCommand.Execute(Lookup)),
                DispatcherPriority.Loaded);
            }

            UIFormLookupControl internalLookupControl = this.Content as UIFormLookupControl;
            if (internalLookupControl == null) return;
            ContentPresenter list = internalLookupControl.Template.FindName("PART_Liste", internalLookupControl) as ContentPresenter;
            // Without the template part none of the handlers below are attached, so the content is
            // never resized and column filtering does not clear the selection.
            if (list == null) return;

            this.Control = internalLookupControl.Content as FrameworkElement;

            // Get sizing...
            list.SizeChanged += ListePresenter_SizeChanged;

            internalLookupControl.Loaded += FormLookupControl_Loaded;

            if (DataItemsControl != null)
            {
                DataItemsControl.ColumnFilterCommandExecuted += DataItemsControl_ColumnFilterCommandExecuted;
            }
        }

        void ListePresenter_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ContentPresenter listePresenter = (ContentPresenter)sender;
            // Only the first size change is deferred; while that operation is pending, further
            // changes are ignored, and after it has run every change resizes immediately.
            if (this._wasDisplayedOnUI)
            {
                SynchronizeSizeOfContentWithContainer(listePresenter);
            }
            else if (_resizeDispatcherOperation == null)
            {
                _resizeDispatcherOperation =
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        _resizeDispatcherOperation = null;
                        _wasDisplayedOnUI = true;
                        SynchronizeSizeOfContentWithContainer(listePresenter);
                    }), DispatcherPriority.Loaded);

            }
        }

        /// <summary>
        /// Non-null only while the first deferred resize is queued; the operation clears it itself.
        /// </summary>
        private DispatcherOperation _resizeDispatcherOperation;
        private bool _wasDisplayedOnUI = false;

        private void SynchronizeSizeOfContentWithContainer(ContentPresenter listPresenter)
        {
            // Copies the presenter's actual size into explicit Height and Width, so the content
            // follows the list area rather than its own desired size.
            Control.Height = listPresenter.ActualHeight;
            Control.Width = listPresenter.ActualWidth;
        }

        void FormLookupControl_Loaded(object sender, RoutedEventArgs e)
        {
            UIFormLookupControl uiFormLookupControl = sender as UIFormLookupControl;
            IInternalLookupManagerWithModule manager = (IInternalLookupManagerWithModule)this.Manager;

            if (uiFormLookupControl == null || manager == null) return;

            // Looks if a filter part should do something
            if (uiFormLookupControl.FilterPart != null)
            {
                // Acts only when the form has a filter part: Restore saves the current filter
                // parameters as the defaults, Clear resets them to the defaults, and any other
                // mode leaves them alone.
                if (ClearFiltersMode == LookupClearFiltersMode.Restore)
                {
                    manager.Module.SaveCurrentParamsAsDefault();
                }
                else if (ClearFiltersMode == LookupClearFiltersMode.Clear)
                {
                    manager.Module.ResetDefaultParams();
                }
            }
        }

        void DataItemsControl_ColumnFilterCommandExecuted(object sender, System.EventArgs e)
        {
            // Internal call because IsMultiSelectionMode is always True in Modal
            // See TechPro Issue 1700066
            LookupModuleHelper.ClearSelection(this.DataContext as ILookupModule);
        }

        private bool IsDoingCloseAndCommit { get; set; }
        FrameworkElement Control { get; set; }
        protected internal override bool CloseAndCommitLookup(bool canClose = true)
        {
            // A nested call made while the Ok command is running returns false and does nothing.
            if (!IsDoingCloseAndCommit)
            {
                IsDoingCloseAndCommit = true;
                try
                {
                    // Case where the lookup is not properly in a MSS case but we want to
                    // have a "MSS behavior" because there is only 1 element found.
                    // --> Select the only element available.
                    if (this.DataItemsControl != null &&
                        this.DataItemsControl.SelectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Extended &&
                        this.DataItemsControl.RealSelectedItemsCount == 0 &&
                        this.DataItemsControl.SelectedItems.Count == 1)
                    {
                        // Only an item implementing ISelectableObject gets flagged; any other
                        // single selected item is left as is.
                        var selectableObject = this.DataItemsControl.SelectedItems[0] as Lanlavik.Windows.Data.ISelectableObject;
                        if (selectableObject != null)
                        {
                            selectableObject.IsSelected = true;
                        }
                    }
                    // Runs the Ok command with this container as the target, before the base
                    // commit.
                    Input.UICommands.Ok.Execute(null, this);
                }
                finally
                {
                    IsDoingCloseAndCommit = false;
                }
                // The flag is already reset here, and in a form canClose is forced to false:
                // canClose true with IsInForm true passes false to the base.
                return base.CloseAndCommitLookup(canClose && !IsInForm);
            }
            return false;
        }
    }
}
