/*
 * Drives a lookup whose selection UI is an external module. Showing and closing are forwarded to
 * Module, and every conversion between items, keys and text is delegated to it as well. The
 * _isOpened flag is true only while Module.Show runs, which disables the show command and enables
 * the close command for that span. When Module.Show returns true, the lookup's commit-selection
 * command is executed on the control.
 */
namespace Lanlavik.Windows.Lookups.Managers
{
    using System.Collections;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Controls.Internal;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Windows.Lookups.Internal.Containers;

    // spécifique au lookup externe
    internal class ExternalLookupManager : LookupManagerWithModule<IExternalLookupModule>, IDisplayableLookupManager
    {
        public override IList Items
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { throw new System.NotImplementedException(); }
            [System.Diagnostics.DebuggerStepThrough]
            set { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Returns null when the kind stored in the base class is not an ExternalLookupKind.
        /// </summary>
        public ExternalLookupKind Kind
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.Kind as ExternalLookupKind; }
            [System.Diagnostics.DebuggerStepThrough]
            set { base.Kind = value; }
        }

        private bool _isOpened;

        #region ILookupManager Members

        protected internal override bool IsOpened
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _isOpened; }
        }

        protected internal override IUILookupContainer Container
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return null; }
            [System.Diagnostics.DebuggerStepThrough]
            set { throw new System.NotImplementedException(); }
        }

        protected override bool OnCloseCanExecute(object parameter)
        {
            // Close is enabled only while a call to Module.Show is still in progress.
            return IsOpened;
        }

        /// <summary>
        /// Ferme le module externe
        /// </summary>
        protected override void OnCloseExecuted(object parameter)
        {
            Close();
        }

        /// <summary>
        /// Ferme le module externe
        /// </summary>
        protected virtual void Close()
        {
            Module.Close();
        }

        /// <summary>
        /// Vrai si on peut ouvrir le module externe
        /// </summary>
        protected override bool OnShowCanExecute(object parameter)
        {
            // Opening is refused while already open. For a Lookup control it also needs the
            // control editable or CanOpenWhenReadOnly set; for example, IsReadOnly true with
            // CanOpenWhenReadOnly false gives false. Any other control may open.
            var lookup = Control as Lookup;

            if (IsOpened)
            {
                return false;
            }
            else if (lookup != null)
            {
                return lookup.CanOpenWhenReadOnly || !lookup.IsReadOnly;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Ouvre le module externe
        /// </summary>
        protected override void OnShowExecuted(object parameter)
        {
            Show();
        }

        protected virtual void Show()
        {
            // Starts false so that, if Module.Show throws, the finally block skips the commit.
            bool commitSelection = false;

            try
            {
                _isOpened = true;

                commitSelection = Module.Show();
            }
            finally
            {
                // Cleared before committing, so the commit runs with the show command enabled
                // again and the flag never stays set after an exception.
                _isOpened = false;

                if (commitSelection)
                {
                    ((ExtendedCommand)Lookup.CommitSelectionCommand).Execute(Control);
                }
            }
        }

        public override string ItemToText(object item)
        {
            return Module.ItemToText(item);
        }

        public override string ItemToLongText(object item)
        {
            return Module.ItemToLongText(item);
        }

        public override object ItemToKey(object item)
        {
            return Module.ItemToKey(item);
        }

        public override object TextToKey(string text)
        {
            // Chains the module's TextToItem and then ItemToKey; KeyToText below likewise chains
            // KeyToItem and ItemToText.
            return ItemToKey(TextToItem(text));
        }

        public override object TextToItem(string text)
        {
            return Module.TextToItem(text);
        }

        public override object KeyToItem(object key)
        {
            return Module.KeyToItem(key);
        }

        public override string KeyToText(object key)
        {
            return ItemToText(KeyToItem(key));
        }

        #endregion

        #region IDisplayableLookupManager Members

        DialogResult IDisplayableLookupManager.Show()
        {
            // The module's answer is not passed on: this returns DialogResult.None every time, and
            // any commit has already run inside Show.
            Show();

            return DialogResult.None;
        }

        void IDisplayableLookupManager.Close()
        {
            Close();
        }

        #endregion
    }
}
