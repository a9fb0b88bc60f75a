/*
 * A manager for enum lookups that builds the lookup's host around a single read-only column bound
 * to the view's Label. With multi-selection it builds a form inside a LookupForm window; otherwise
 * it builds a combo-box container inside a LookupPopup. It stores the chosen descriptor on the
 * kind, which is what drives the kind's UIMode. Typed text is turned into several keys by
 * splitting on ';'. Null is only allowed when the base permits it and the lookup is multi-select
 * or the kind is nullable.
 */
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Lookups.Managers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups.Internal;
using System.Collections;
using Lanlavik.Windows.Controls.Lookups;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Represente l'abstraction du module lookup pour les enums
    /// </summary>
    internal class EnumLookupManager<TModule>
        : UILookupManagerWithModule<TModule>
        where TModule : class, IUILookupModule
    {
        #region Kind
        public new EnumLookupKind Kind
        {
            // Null if the base kind is not an EnumLookupKind; CreateContainer and IsNullable
            // dereference it without checking.
            get { return base.Kind as EnumLookupKind; }
            set { base.Kind = value; }
        }
        #endregion

        #region DefaultKey
        protected internal override object DefaultKey
        {
            get { return null; }
        }
        #endregion

        #region CreateContainer
        protected override IUILookupHost CreateContainer(UIElement control)
        {
            // Shared by both branches; it is flagged as the filter column at index 0.
            var column = new DisplayDataTextColumn();
            column.Binding = new Binding("Label");
            column.IsReadOnly = true;
            column.SetValue(QueryManager.IsFilterProperty, true);
            column.SetValue(QueryManager.IndexProperty, 0);

            UILookupContainer container = null;

            IUILookupHost host = null;
            if(IsMultiSelection)
            {
                FormDescriptor formDescriptor = new FormDescriptor();
                formDescriptor.Columns.Add(column);
                // Set before the container is built so Kind.UIMode already reports Form.
                Kind.ControlDescriptor = formDescriptor;
                container = new UIFormLookupContainer(formDescriptor, Kind);
                AttachContainer(container);

                LookupForm lookupForm = new LookupForm(container, Kind.ResizeMode);
                // Bound to the kind, not copied, so later changes to Kind.Title update the window
                // title.
                var binding = new Binding("Title");
                binding.Source = Kind;
                lookupForm.SetBinding(UIFormBase.TitleProperty, binding);
                host = lookupForm;
            }
            else
            {
                ComboBoxDescriptor comboDescriptor = new ComboBoxDescriptor();
                comboDescriptor.Columns.Add(column);
                Kind.ControlDescriptor = comboDescriptor;
                container = new UIComboBoxLookupContainer(comboDescriptor, Kind);
                // Null when the control is not a Lookup; then IsVirtualizing keeps the container's
                // own value.
                var lookup = control as Lanlavik.Windows.Controls.Lookup;
                ((UIComboBoxLookupContainer)container).Lookup = lookup;
                if (lookup != null)
                {
                    ((UIComboBoxLookupContainer)container).IsVirtualizing = lookup.IsVirtualizing;
                }
                AttachContainer(container);
                host = new LookupPopup(control, container);
            }
            // Kept on the manager after AttachContainer so later calls reach the same container.
            Container = container;
            return host;
        }
        #endregion

        #region TextToSelectedKeys
        protected internal override void TextToSelectedKeys(IList selectedKeys, string text)
        {
            // For example, "A;B" adds TextToKey("A") then TextToKey("B"). An empty string adds one
            // key for "". A null text throws before anything is added.
            foreach(string item in text.Split(new char[] {';'}))
            {
                selectedKeys.Add(TextToKey(item));
            }
        }
        #endregion

        #region IsNullable
        public override bool IsNullable
        {
            get
            {
                // For example, with base true, single selection and Kind.IsNullable false, the
                // result is false; switch to multi-selection and it becomes true.
                return base.IsNullable && (IsMultiSelection || Kind.IsNullable);
            }
        }
        #endregion
    }
}
