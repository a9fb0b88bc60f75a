using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Controls;
using System.Windows;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.Windows.Host;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Lookups
{
    public class DynamicLookupManager : UILookupManagerWithModule<DynamicLookupModule>
    {
        /// <summary>
        /// The cast yields null when the base kind is not a DynamicLookupKind, and the members
        /// below dereference it without checking.
        /// </summary>
        public DynamicLookupKind Kind
        {
            get { return base.Kind as DynamicLookupKind; }
            set { base.Kind = value; }
        }

        protected override IUILookupHost CreateContainer(UIElement control)
        {
            UILookupContainer UILookupContainer;
            // Read before the regeneration test, so an explicitly assigned descriptor is kept when
            // no generated one exists.
            FormDescriptor formDescriptor = Kind.ControlDescriptor as FormDescriptor;
            ComboBoxDescriptor comboBoxDescriptor = Kind.ControlDescriptor as ComboBoxDescriptor;

            // A descriptor is generated when none is available or when one was generated before,
            // so the current IsMultiSelection is followed each time. For example, multi-selection
            // on and nothing assigned gives a new FormDescriptor, while single selection gives a
            // ComboBoxDescriptor.
            if (Kind.ControlDescriptor == null || Kind.InternalControlDescriptor != null)
            {
                if (this.IsMultiSelection)
                {
                    formDescriptor = new FormDescriptor();
                    comboBoxDescriptor = null;
                    this.Kind.InternalControlDescriptor = formDescriptor;
                }
                else
                {
                    comboBoxDescriptor = new ComboBoxDescriptor();
                    formDescriptor = null;
                    this.Kind.InternalControlDescriptor = comboBoxDescriptor;
                }
            }

            //Selon le paramêtre de la Kind on choisi de visualiser en ComboBox ou en Form.
            if (formDescriptor != null)
            {
                // A form descriptor selects the form container. Every other case takes the
                // combo-box branch.
                UILookupContainer = new UIFormLookupContainer(formDescriptor, Kind);
            }
            else
            {
                UILookupContainer = new UIComboBoxLookupContainer(comboBoxDescriptor, Kind);
            }

            //Si le conteneur est un Lookup, on garde les informations du Lookup
            Controls.Lookup lookup = control as Controls.Lookup;
            // Only when the host control is a Lookup are its reference and virtualization setting
            // copied. Other elements, or null, leave both untouched.
            if (lookup != null)
            {
                UILookupContainer.Lookup = lookup;
                UILookupContainer.IsVirtualizing = lookup.IsVirtualizing;
            }

            // Attaching runs the override below, which subscribes column filtering only if the
            // container already has a data items control.
            AttachContainer(UILookupContainer);

            IUILookupHost subContainer = null;
            // The switch uses the container's Mode, not Kind.UIMode. Any mode other than Form or
            // ComboBox throws NotSupportedException.
            switch (UILookupContainer.Mode)
            {
                case LookupUIMode.Form:
                    var form = new LookupForm(UILookupContainer, UILookupContainer.ResizeMode);

                    if (control != null)
                    {
                        // With no control, the form's presenter is left unset here.
                        UIPresenterBase presenter = UIManager.GetPresenter(control);
                        form.Presenter = presenter;
                    }

                    // Reads the kind's current descriptor again. A FormDescriptor gets the title
                    // binding built by GetBindingForTitle, and anything else binds the title to
                    // the container's Title property.
                    FormDescriptor formDescli = Kind.ControlDescriptor as FormDescriptor;
                    if (formDescli != null)
                    {
                        BindingOperations.SetBinding(form, UIFormBase.TitleProperty, UIFormLookupContainer.GetBindingForTitle(Kind, formDescli));
                    }
                    else
                    {
                        Binding binding = new Binding("Title");
                        binding.Source = UILookupContainer;
                        BindingOperations.SetBinding(form, UIFormBase.TitleProperty, binding);
                    }

                    subContainer = form;

                    break;
                case LookupUIMode.ComboBox:
                    subContainer = new LookupPopup(control, UILookupContainer);
                    break;
                default:
                    throw new NotSupportedException();
            }

            // The container itself is stored on the base, while the form or popup wrapping it is
            // what the caller receives as host.
            base.Container = UILookupContainer;
            return subContainer;
        }

        /// <summary>
        /// Headers to suppress. The set is created in AttachContainer, so it stays null until a
        /// container with a data items control has been attached.
        /// </summary>
        HashSet<string> _unauthorizedColumnsCollection;


        /// <summary>
        /// Calls the base first, then adds column filtering.
        /// </summary>
        protected override void AttachContainer(UIElement control)
        {
            base.AttachContainer(control);

            var lookupContainer = control as UILookupContainer;
            if (lookupContainer != null && lookupContainer.DataItemsControl != null)
            {
                // The set is rebuilt on each attach, always with the same three headers.
                this.FillUnauthorizedColumnsCollection();
                lookupContainer.DataItemsControl.AutoGeneratingColumn += DataItemsControl_AutoGeneratingColumn;
            }
        }

        /// <summary>
        /// Only the handler is removed, and the header set is kept.
        /// </summary>
        protected override void DetachContainer(UIElement control)
        {
            base.DetachContainer(control);

            var lookupContainer = control as UILookupContainer;
            if (lookupContainer != null && lookupContainer.DataItemsControl != null)
            {
                lookupContainer.DataItemsControl.AutoGeneratingColumn -= DataItemsControl_AutoGeneratingColumn;
            }
        }

        private void FillUnauthorizedColumnsCollection()
        {
            this._unauthorizedColumnsCollection = new HashSet<string>();
            this._unauthorizedColumnsCollection.Add("Id");
            this._unauthorizedColumnsCollection.Add("BusinessName");
            this._unauthorizedColumnsCollection.Add("DynamicEntityKey");
        }

        /// <summary>
        /// Cancels a generated column whose header text is in the set, but only when the column has
        /// no owning grid or the grid auto-generates columns. For example, a header "Id" in an
        /// auto-generating grid is dropped, while "Name" is kept.
        /// </summary>
        private void DataItemsControl_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            //Attention, si le DataGrid n'a pas de parent... il affiche toutes les colonnes par default
            if ((e.Column.DataGridOwner == null || e.Column.DataGridOwner.AutoGenerateColumns) && this._unauthorizedColumnsCollection.Contains(e.Column.Header.ToString()))
                e.Cancel = true;
        }

        /// <summary>
        /// True only when the base allows null and either multi-selection is on or the kind's flag
        /// is set. For example, base true with single selection and a kind flag of false gives
        /// false.
        /// </summary>
        public override bool IsNullable
        {
            get
            {
                return base.IsNullable && (this.IsMultiSelection || this.Kind.IsNullable);
            }
        }
    }
}
