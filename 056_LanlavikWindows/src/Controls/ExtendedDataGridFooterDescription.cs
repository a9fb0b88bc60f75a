/*
 * Footer section for an ExtendedDataGrid. It builds one vertical StackPanel with a control for
 * each summary line and gives that panel to the grid as FooterContent. The panel's width is bound
 * to the width of the grid's internal scroll viewer. Once the section is initialized, added and
 * removed summary lines update the panel in place. Detach removes the footer from the grid and
 * drops the panel, so the next reinitialization builds a new one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedDataGridFooterDescription : ExtendedDataGridInformationSectionDescription
    {
        #region Methods

        /// <summary>
        /// Internal entry point that discards the success flag of ReinitializeSection.
        /// </summary>
        internal void ReinitializeSectionForDataContext()
        {
            ReinitializeSection();
        }

        /// <summary>
        /// Returns false on a re-entrant call or when the base setup fails. The guard is cleared in
        /// finally, so an exception does not leave the section permanently blocked.
        /// </summary>
        protected override bool ReinitializeSection()
        {
            if (!_isReinitializingSection)
            {
                _isReinitializingSection = true;
                try
                {
                    //If super fails then we return false
                    if (!base.ReinitializeSection())
                    {
                        return false;
                    }

                    // The panel and its width binding are created once and then reused. Later
                    // passes only clear and refill its children. Using DataGridOwner here requires
                    // an owner at the first build.
                    if (_internalStackPanel == null)
                    {
                        _internalStackPanel = new StackPanel() { Name = "PART_FooterPanel", Orientation = Orientation.Vertical };
                        _internalStackPanel.SetBinding(StackPanel.WidthProperty, new System.Windows.Data.Binding("Width") { Source = this.DataGridOwner.InternalScrollViewer });
                    }
                    else
                    {
                        _internalStackPanel.Children.Clear();
                    }

                    foreach (var summaryLine in this.SummaryLines)
                    {
                        var summaryCtrl = summaryLine.CreateSummaryLineControl(isOnFooter: true);
                        _internalStackPanel.Children.Add(summaryCtrl);

                        // Each line's control gets bindings to three rights properties on its
                        // summary line, so those properties follow the line.
                        summaryCtrl.SetBinding(Rights.FunctionManager.OverrideRightTypeProperty, new System.Windows.Data.Binding() { Path = new System.Windows.PropertyPath(Rights.FunctionManager.OverrideRightTypeProperty), Source = summaryLine});
                        summaryCtrl.SetBinding(Rights.FunctionManager.OverrideVisibilityProperty, new System.Windows.Data.Binding() { Path = new System.Windows.PropertyPath(Rights.FunctionManager.OverrideVisibilityProperty), Source = summaryLine });
                        summaryCtrl.SetBinding(Rights.FunctionManager.InheritParentsRightsProperty, new System.Windows.Data.Binding() { Path = new System.Windows.PropertyPath(Rights.FunctionManager.InheritParentsRightsProperty), Source = summaryLine });
                    }

                    DataGridOwner.FooterContent = _internalStackPanel;

                    // Applied after FooterContent is assigned, so the visibility lands on the new
                    // panel.
                    SetVisibility(this.Visibility);

                    this.IsInitialized = true;
                }
                finally
                {
                    _isReinitializingSection = false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        
        protected override void SetVisibility(Visibility visibility)
        {
            // With no summary lines, the footer's visibility is left untouched.
            if (SummaryLines.Any())
            {
                if ((DataGridOwner != null) && (DataGridOwner.FooterContent != null))
                {
                    DataGridOwner.FooterContent.Visibility = visibility;
                }
            }
            
        }

        protected internal override void NotifySummaryLineRemoving(ExtendedDataGridInformationRow summaryLine)
        {
            base.NotifySummaryLineRemoving(summaryLine);
            // Before initialization, only the base bookkeeping runs, and the panel is not touched.
            if (IsInitialized)
            {
                _internalStackPanel.Children.Remove(summaryLine.InternalGrid);
            }            
        }

        protected internal override void NotifySummaryLineAdded(int index, ExtendedDataGridInformationRow summaryLine)
        {
            base.NotifySummaryLineAdded(index, summaryLine);
            if (IsInitialized)
            {
                var subLineControl = summaryLine.CreateSummaryLineControl(isOnFooter: true);
                subLineControl.SetBinding(Rights.FunctionManager.OverrideRightTypeProperty, new System.Windows.Data.Binding() { Path = new System.Windows.PropertyPath(Rights.FunctionManager.OverrideRightTypeProperty), Source = summaryLine });
                subLineControl.SetBinding(Rights.FunctionManager.OverrideVisibilityProperty, new System.Windows.Data.Binding() { Path = new System.Windows.PropertyPath(Rights.FunctionManager.OverrideVisibilityProperty), Source = summaryLine });
                subLineControl.SetBinding(Rights.FunctionManager.InheritParentsRightsProperty, new System.Windows.Data.Binding() { Path = new System.Windows.PropertyPath(Rights.FunctionManager.InheritParentsRightsProperty), Source = summaryLine });
                // An index of -1 appends. Any other index is inserted at that position and must
                // lie between 0 and the current child count.
                if (index == -1)
                {
                    _internalStackPanel.Children.Add(subLineControl);
                }
                else
                {
                    _internalStackPanel.Children.Insert(index, subLineControl);
                }
            }
        }

        protected internal override void Detach()
        {
            // The footer is removed from the grid before the panel is emptied. base.Detach runs
            // last.
            if (DataGridOwner != null && DataGridOwner.FooterContent != null)
            {
                DataGridOwner.FooterContent = null;
            }

            if (_internalStackPanel != null)
            {
                _internalStackPanel.Children.Clear();
                _internalStackPanel = null;
            }
            
            base.Detach();
        }

        /// <summary>
        /// Does nothing until the panel exists or after Detach.
        /// </summary>
        internal void InvalidateInternalControlArrange()
        {
            if (_internalStackPanel != null)
            {
                _internalStackPanel.InvalidateArrange();
            }
        }

        #endregion Methods        

        #region Members

        private StackPanel _internalStackPanel = null;
        /// <summary>
        /// Blocks re-entrant ReinitializeSection calls while a rebuild is in progress.
        /// </summary>
        private bool _isReinitializingSection = false;

        #endregion Members
    }
}
