/*
 * Describes a lookup kind tied to a UI module, keeping its settings as WPF dependency properties
 * that mostly share the base ValueOnChanged change handler. CreateControl builds the lookup's
 * container from UserControlType or from ControlDescriptor, then gives it this kind's localization
 * context. UIMode is worked out from the descriptor when one is set, and otherwise from a freshly
 * created control. The base class obtains the module type and the manager type through the two
 * overrides, and Register hands a kind to LookupKindsManagerInternal.
 */
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Represent the metadata descriptor of LookupKind link to UIModule
    /// </summary>
    [DictionaryKeyProperty("Id")]
    [TypeConverter(typeof(LookupKindConverter))]
    public class UILookupKind : LookupKindWithModule<UILookupKind>, ICloneable
    {

        /// <summary>
        /// With a ControlDescriptor set, the mode is found without building anything: a
        /// FormDescriptor gives Form and any other descriptor gives External. Without one, a
        /// control is created through CreateControl only to read its Mode, so this getter has the
        /// cost of instantiating a control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LookupUIMode UIMode
        {
            get
            {
                var mode = LookupUIMode.External;
                if (ControlDescriptor != null)
                {
                    mode = (ControlDescriptor is FormDescriptor ? LookupUIMode.Form : LookupUIMode.External);
                }
                else
                {
                    // create control
                    var ctrl = CreateControl();
                    mode = ctrl.Mode;
                }
                return mode;
            }
        }


        #region ModuleType Property

        public static readonly DependencyProperty ModuleTypeProperty =
            DependencyProperty.Register("ModuleType", typeof(Type), typeof(UILookupKind),
            new UIPropertyMetadata(null, OnModuleTypeChanged));

        public Type ModuleType
        {
            get { return (Type)GetValue(ModuleTypeProperty); }
            set { SetValue(ModuleTypeProperty, value); }
        }

        /// <summary>
        /// InternalModule is cleared before the shared ValueOnChanged handling runs, so a module
        /// tied to the previous ModuleType is not kept alongside the new type.
        /// </summary>
        private static void OnModuleTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var kind = (UILookupKind)d;
            kind.InternalModule = null;
            ValueOnChanged(d, e);
        }

        #endregion


        #region UILevel Property

        /// <summary>
        /// Defaults to LookupUILevel.Auto.
        /// </summary>
        public static readonly DependencyProperty UILevelProperty =
            DependencyProperty.Register("UILevel", typeof(LookupUILevel), typeof(UILookupKind),
            new UIPropertyMetadata(LookupUILevel.Auto, ValueOnChanged));

        public LookupUILevel UILevel
        {
            get { return (LookupUILevel)GetValue(UILevelProperty); }
            set { SetValue(UILevelProperty, value); }
        }

        #endregion


        #region UserControlType Property

        public static readonly DependencyProperty UserControlTypeProperty =
            DependencyProperty.Register("UserControlType", typeof(Type), typeof(UILookupKind),
            new UIPropertyMetadata(null, ValueOnChanged));

        public Type UserControlType
        {
            get { return (Type)GetValue(UserControlTypeProperty); }
            set { SetValue(UserControlTypeProperty, value); }
        }

        #endregion


        #region Control Descriptor Property

        public static readonly DependencyProperty ControlDescriptorProperty =
            DependencyProperty.Register("ControlDescriptor", typeof(ControlDescriptor), typeof(UILookupKind),
            new UIPropertyMetadata(null, ValueOnChanged));

        public ControlDescriptor ControlDescriptor
        {
            get { return (ControlDescriptor)GetValue(ControlDescriptorProperty); }
            // The descriptor's Name is overwritten with the current Id before the value is stored,
            // so the descriptor carries this kind's id. This copy happens only on assignment: a
            // later change to Id does not reach the descriptor, and a null value throws before
            // anything is stored.
            set
            {
                value.Name = Id;
                SetValue(ControlDescriptorProperty, value);
            }
        }
        #endregion


        #region Constructors

        public UILookupKind()
            : base()
        {
        }

        /// <summary>
        /// The constructors chain, and each one sets a single extra property after the shorter
        /// overload has run.
        /// </summary>
        public UILookupKind(string id)
            : this()
        {
            Id = id;
        }

        public UILookupKind(string id, Type uiModuleType)
            : this(id)
        {
            ModuleType = uiModuleType;
        }

        public UILookupKind(string id, Type uiModuleType, Type userControlType)
            : this(id, uiModuleType)
        {
            UserControlType = userControlType;
        }

        #endregion



        /// <summary>
        /// Tells the base class to use UILookupManager for kinds of this type.
        /// </summary>
        protected override Type GetManagerType()
        {
            return typeof(UILookupManager);
        }

        public static void Register(UILookupKind kind)
        {
            LookupKindsManagerInternal.Register(kind);
        }


        #region ColumnName "Attached" property
        /// <summary>
        /// Attached property with an empty-string default and no change callback, so setting it on
        /// an element never goes through ValueOnChanged.
        /// </summary>
        public static readonly DependencyProperty ColumnNameProperty =
            DependencyProperty.RegisterAttached(
            "ColumnName", typeof(string), typeof(UILookupKind),
            new UIPropertyMetadata(string.Empty)
        );

        public static string GetColumnName(DependencyObject obj)
        {
            return (string)obj.GetValue(ColumnNameProperty);
        }

        public static void SetColumnName(DependencyObject obj, string value)
        {
            obj.SetValue(ColumnNameProperty, value);
        }

        #endregion


        /// <summary>
        /// UserControlType takes precedence over ControlDescriptor. The "as" cast yields null when
        /// the created type is not a UILookupContainer.
        /// </summary>
        internal UILookupContainer CreateControl()
        {
            UILookupContainer ctrl = null;
            if (UserControlType != null)
            {
                ctrl = Activator.CreateInstance(UserControlType) as UILookupContainer;
            }
            else if (ControlDescriptor != null)
            {
                ctrl = ControlDescriptor.CreateControl(this);
            }
            // Copies this kind's resource context onto the new control and then refreshes its
            // resource strings, so the control shows text localized for the same context as the
            // kind that created it.
            LocalizedResourceManager.SetResourceContext(ctrl, LocalizedResourceManager.GetResourceContext(this));
            LocalizedResourceManager.RefreshResourceStringFrom(ctrl);

            return ctrl;
        }

        /// <summary>
        /// Supplies the base class with the module type exactly as stored in ModuleType, which may
        /// be null.
        /// </summary>
        protected override Type GetModuleType()
        {
            return ModuleType;
        }

        #region DefaultDisplayMode Property

        /// <summary>
        /// Defaults to LookupDisplayMode.Default, and like the other kind settings it notifies
        /// through ValueOnChanged.
        /// </summary>
        public static readonly DependencyProperty DefaultDisplayModeProperty =
            DependencyProperty.Register("DefaultDisplayMode", typeof(LookupDisplayMode), typeof(UILookupKind),
            new UIPropertyMetadata(LookupDisplayMode.Default, ValueOnChanged));

        public LookupDisplayMode DefaultDisplayMode
        {
            get { return (LookupDisplayMode)GetValue(DefaultDisplayModeProperty); }
            set { SetValue(DefaultDisplayModeProperty, value); }
        }

        #endregion


        #region CustomTemplate Property

        /// <summary>
        /// Defaults to null. A change goes through ValueOnChanged, as for the other kind settings.
        /// </summary>
        public static readonly DependencyProperty CustomTemplateProperty =
            DependencyProperty.Register("CustomTemplate", typeof(DataTemplate), typeof(UILookupKind), new UIPropertyMetadata(null, ValueOnChanged));

        public DataTemplate CustomTemplate
        {
            get { return (DataTemplate)GetValue(CustomTemplateProperty); }
            set { SetValue(CustomTemplateProperty, value); }
        }

        #endregion


    }
}
