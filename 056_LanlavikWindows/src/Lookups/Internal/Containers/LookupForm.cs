/*
 * Wraps a UILookupContainer in a modal dialog form so a lookup can be shown as its own window
 * through IUILookupHost. Show marks the form as shown and opens it with no dialog buttons. Close
 * acts only while that mark is set, and the Closed event clears it. Dialog button clicks are
 * routed to the container: Yes or OK commits the lookup, while No or Cancel runs a cancel, reset
 * and close sequence that is guarded against re-entry. The form takes its minimum size, format
 * state and potential widths from the hosted container or its content.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Data;
using System.Windows.Controls;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.Windows.Scaling;

namespace Lanlavik.Windows.Lookups.Internal.Containers
{
    internal class LookupForm : UIFormBase, IUILookupHost, IUIModuleSource, IPotentialWidthContent
    {
        /// <summary>
        /// Hosted container, set once in the constructor. FormName, the dialog button handler and
        /// both potential width getters read it.
        /// </summary>
        private UILookupContainer _userControl;
        bool IUILookupHost.IsShow
        {
            get { return _isShow; }
        }

        UIElement IUILookupHost.Control
        {
            get { return _userControl; }
        }

        public override bool IsScrollableDefault
        {
            get { return false; }
        }

        public override bool DialogHostWithBorder
        {
            get { return false; }
        }

        public override string FormName
        {
            // Uses the lookup kind's Id only when every link in the chain is non-null and the Id
            // is not empty; otherwise it falls back to the base form name.
            get
            {
                //Id du meta simple dans le cas d'un lookup simple d'une fenêtre d'édition des meta complexes
                if (_userControl != null && _userControl.Lookup != null && _userControl.Lookup.Kind != null && !String.IsNullOrEmpty(_userControl.Lookup.Kind.Id)) 
                    return _userControl.Lookup.Kind.Id;
                
                else return base.FormName;
            }
        }

        private bool _isShow = false;
        /// <summary>
        /// Set while the No/Cancel sequence runs, so that a nested DialogButtonClick raised by
        /// those commands does not start the sequence a second time.
        /// </summary>
        private bool _isCancelingLookupForm = false;

        internal LookupForm(UILookupContainer userControl, ResizeMode resizeMode)
        {
            _userControl = userControl;
            AddChild(userControl);
            if (string.IsNullOrEmpty(Name))
                Name = "LookupForm";
            // Copies the container's format state mode and Id onto the form, so both resolve to
            // the same format state entry.
            UIFormatStateManager.SetFormatStateMode(this, UIFormatStateManager.GetFormatStateMode(_userControl));
            UIFormatStateManager.SetId(this, UIFormatStateManager.GetId(_userControl));
            DialogButtonClick += LookupForm_DialogButtonClick;
            Closed += LookupForm_Closed;
            ResizeMode = resizeMode;
            Binding bindingMinHeight = new Binding("MinHeight");
            bindingMinHeight.Source = userControl;
            // Minimum height and width are bound rather than copied, so later changes on the
            // container still limit the form's size.
            SetBinding(MinHeightProperty, bindingMinHeight);
            Binding bindingMinWidth = new Binding("MinWidth");
            bindingMinWidth.Source = userControl;
            SetBinding(MinWidthProperty, bindingMinWidth);
        }
        private void LookupForm_Closed(object sender, EventArgs e)
        {
            try { }
            finally { _isShow = false; }
        }

        private void LookupForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.Yes || e.Action == DialogHostFlags.OK)
                _userControl.CloseAndCommitLookup(true);

            else if (e.Action == DialogHostFlags.No || e.Action == DialogHostFlags.Cancel)
            {
                if (!_isCancelingLookupForm)
                {
                    _isCancelingLookupForm = true;
                    // The finally block clears the flag even if one of the commands throws;
                    // without it every later No or Cancel click would be ignored.
                    try
                    {
                        UICommands.Cancel.Execute(null, this);//Propage l'action Cancel sur le userControl
                        Controls.Lookup.CancelSelectionCommand.Execute(_userControl);// Effectue une RàZ de la valeur du lookup
                        Controls.Lookup.CloseLookupCommand.Execute(_userControl);// Ferme la fenêtre du lookup
                    }
                    finally
                    {
                        _isCancelingLookupForm = false;
                    }
                }
            }
        }

        DialogResult IUILookupHost.Show()
        {
            // Set before the dialog opens so that IUILookupHost.Close, called while the form is
            // displayed, actually closes it.
            _isShow = true;
            return ShowDialog(false, DialogHostButton.None);
        }

        void IUILookupHost.Close()
        {
            if (_isShow) { this.Close(); }
        }


        IUIModule IUIModuleSource.Module
        {
            get { return DataContext as IUIModule; }
        }

        #region IPotentialWidthContent
        public double LeftPotentialWidth
        {
            get 
            {
                // Returns NaN when the container's content does not implement
                // IPotentialWidthContent; the right-side getter below follows the same rule.
                var content = _userControl.Content as IPotentialWidthContent;
                if (content != null)
                    return content.LeftPotentialWidth;
                else
                    return Double.NaN;
            }
        }
        public double RightPotentialWidth
        {
            get
            {
                var content = _userControl.Content as IPotentialWidthContent;
                if (content != null)
                    return content.RightPotentialWidth;
                else
                    return Double.NaN;
            }
        }
        #endregion
    }
}
