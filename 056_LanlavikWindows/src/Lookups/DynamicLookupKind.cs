/*
 * Configures a lookup kind whose keys are Guid and whose items are DynamicView, and names
 * DynamicLookupManager and DynamicLookupModule as its manager and module types. Setting
 * DataProviderType registers that type in both the context and the application descriptions of
 * DynamicLookupDataProviderBase. DataProviderDescription then resolves a description from that
 * type and the scope, which defaults to Application. The manager reads and replaces the control
 * descriptors held here each time it builds a container.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.Lookups
{
    public class DynamicLookupKind : LookupKindWithModule<DynamicLookupKind>
    {
        /// <summary>
        /// The default is null, and the change callback registers each new type as it is assigned.
        /// </summary>
        public static readonly DependencyProperty DataProviderTypeProperty = DependencyProperty.Register("DataProviderType", typeof(Type), typeof(DynamicLookupKind)
            , new UIPropertyMetadata(null, OnDataProviderTypePropertyChanged));
        public Type DataProviderType
        {
            get { return (Type)GetValue(DataProviderTypeProperty); }
            set { this.SetValue(DataProviderTypeProperty, value); }
        }
        /// <summary>
        /// Runs on every value change, registering the new type under its full name in both
        /// descriptions, without the flag, so a provider can later be resolved from the type.
        /// </summary>
        private static void OnDataProviderTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            //On enregistre le type au démarrage de l'application
            Type newType = (Type)args.NewValue;
            DynamicLookupKind kind = (DynamicLookupKind)d;

            DynamicLookupDataProviderBase.ContextDescription.RegisterType(newType, newType.FullName, false);
            DynamicLookupDataProviderBase.ApplicationDescription.RegisterType(newType, newType.FullName, false);
        }

        private ObjectScope _dataProviderScope = ObjectScope.Application;
        public ObjectScope DataProviderScope 
        {
            get { return this._dataProviderScope; }
            set { this._dataProviderScope = value; }
        }

        /// <summary>
        /// Computed on every read and not cached, so a change to DataProviderType or
        /// DataProviderScope takes effect on the next access.
        /// </summary>
        public virtual RefObjectDescription<DynamicLookupDataProviderBase> DataProviderDescription
        {
            get 
            {
                return DynamicLookupHelper.GetDataProviderDescription(this.DataProviderType, this.DataProviderScope);
            }
        }


        /// <summary>
        /// Defaults to false. DynamicLookupManager.IsNullable combines it with multi-selection and
        /// the base nullability.
        /// </summary>
        public static readonly DependencyProperty IsNullableProperty = DependencyProperty.Register("IsNullable", typeof(bool), typeof(DynamicLookupKind)
            , new UIPropertyMetadata(false, ValueOnChanged));

        public bool IsNullable
        {
            get { return (bool)GetValue(IsNullableProperty); }
            set { SetValue(IsNullableProperty, value); }
        }

        /// <summary>
        /// A plain CLR property starting as an empty string, unlike the dependency properties
        /// above, so its setter raises no property change.
        /// </summary>
        private string _listId = "";
        public string ListId
        {
            get { return this._listId; }
            set { this._listId = value; }
        }

        /// <summary>
        /// Fixed to Guid and hidden from the editor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Type KeyType
        {
            get { return typeof(Guid); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Type ItemType
        {
            get { return typeof(DynamicView); }
        }

        Descriptor.ControlDescriptor _controlDescriptor;
        /// <summary>
        /// Returns an explicitly assigned descriptor if there is one, otherwise the descriptor the
        /// manager generated into InternalControlDescriptor. Both are null until one is assigned or
        /// a container is created.
        /// </summary>
        internal Descriptor.ControlDescriptor ControlDescriptor
        {
            get
            {
                if (this._controlDescriptor != null)
                    return this._controlDescriptor;
                else
                    return this.InternalControlDescriptor;
            }
            set
            {
                this._controlDescriptor = value;
            }
        }

        Descriptor.ControlDescriptor _internalControlDescriptor;
        /// <summary>
        /// Set by DynamicLookupManager.CreateContainer when it generates a descriptor. Once it is
        /// non-null, the manager regenerates the descriptor on every later container.
        /// </summary>
        internal Descriptor.ControlDescriptor InternalControlDescriptor
        {
            get { return this._internalControlDescriptor; }
            set { this._internalControlDescriptor = value; }
        }

        /// <summary>
        /// Always ComboBox. The manager instead picks a form or a combo box from the descriptor and
        /// the container's own Mode.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LookupUIMode UIMode
        {
            get 
            {
                return LookupUIMode.ComboBox;
            }
        }

        protected override Type GetManagerType()
        {
            return typeof(DynamicLookupManager);
        }
        
        protected override Type GetModuleType()
        {
            return typeof(DynamicLookupModule);
        }
    }
}
