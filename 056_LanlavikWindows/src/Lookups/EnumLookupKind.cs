/*
 * An enum lookup kind whose settings are dependency properties (IsNullable, Title, EnumType,
 * ResizeMode), each of which reports changes through LookupKindBase.ValueOnChanged. The manager
 * type is EnumLookupManager<> closed over ModuleType. ModuleType in turn defaults to
 * EnumLookupModule<> closed over EnumType. That default is cached on first read, so EnumType must
 * be set before the module or manager type is first requested. Later the manager stores the
 * descriptor it built in ControlDescriptor, and UIMode is derived from that descriptor.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Lookups.Managers;
using Microsoft.Windows.Controls;
using System;
using System.Windows;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Représente un type fonctionnel associer au "LookupKind".
    /// Ce type dans ce contexte sert pour initialisé le binding sur l'entité
    /// Il afffiche la valeur des enums
    /// </summary>
    public class EnumLookupKind
        : LookupKindWithModule<EnumLookupKind>
    {
        #region IsNullable

        /// <summary>
        /// Valeur vide
        /// </summary>
        public bool IsNullable
        {
            get { return (bool)GetValue(IsNullableProperty); }
            set { SetValue(IsNullableProperty, value); }
        }

        public static readonly DependencyProperty IsNullableProperty =
            DependencyProperty.Register ("IsNullable", typeof (bool), typeof (EnumLookupKind),
            new UIPropertyMetadata(false, LookupKindBase.ValueOnChanged));

        #endregion

        #region Title

        /// <summary>
        /// Titre de la fenetre
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for Title.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register ("Title", typeof (string), typeof (EnumLookupKind), 
            new UIPropertyMetadata(String.Empty, LookupKindBase.ValueOnChanged));

        #endregion

        #region ControlDescriptor
        /// <summary>
        /// Written by EnumLookupManager.CreateContainer: a FormDescriptor for multi-selection,
        /// otherwise a ComboBoxDescriptor.
        /// </summary>
        ControlDescriptor _controlDescriptor;

        internal ControlDescriptor ControlDescriptor
        {
            get { return _controlDescriptor; }
            set { _controlDescriptor = value; }
        }
        #endregion

        /// <summary>.
        /// Ne pâs utiliser cette propriété
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override LookupUIMode UIMode
        {
            // Any descriptor other than a FormDescriptor, including null before a container
            // exists, reports ComboBox.
            get { return ControlDescriptor is FormDescriptor ? LookupUIMode.Form : LookupUIMode.ComboBox; }
        }

        #region EnumType

        public Type EnumType
        {
            get
            {
                Type result = (Type)GetValue(EnumTypeProperty);
                return result;
            }
            set { SetValue(EnumTypeProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for EnumType.  This enables animation, styling, binding, etc...
        /// </summary>
        public static readonly DependencyProperty EnumTypeProperty =
            DependencyProperty.Register ("EnumType", typeof (Type), typeof (EnumLookupKind),
            new UIPropertyMetadata(null, LookupKindBase.ValueOnChanged));

        #endregion

        #region ResizeMode

        /// <summary>
        /// Si on peut resize la popup de recherche
        /// </summary>
        public ResizeMode ResizeMode
        {
            get { return (ResizeMode)GetValue(ResizeModeProperty); }
            set { SetValue(ResizeModeProperty, value); }
        }

        public static readonly DependencyProperty ResizeModeProperty =
            DependencyProperty.Register ("ResizeMode", typeof (ResizeMode), typeof (EnumLookupKind),
            new UIPropertyMetadata(ResizeMode.NoResize, LookupKindBase.ValueOnChanged));

        #endregion

        protected override Type GetManagerType()
        {
            // Reads ModuleType, so with no explicit ModuleType this also depends on EnumType being
            // set.
            return typeof(EnumLookupManager<>).MakeGenericType(ModuleType);
        }

        /// <summary>
        /// Null means "derive from EnumType on the next read"; once filled it is not recomputed
        /// when EnumType changes.
        /// </summary>
        private Type _moduleType = null;
        public Type ModuleType
        {
            get
            {
                if (_moduleType == null)
                {
                    // For example, EnumType = typeof(Color) gives EnumLookupModule<Color>.
                    _moduleType = typeof(EnumLookupModule<>).MakeGenericType(EnumType);
                }
                return _moduleType; 
            }
            set 
            {
                // Assigning the same type leaves the current module alone. A different type clears
                // InternalModule so the next module is built from the new type. Assigning null
                // makes the getter fall back to EnumType again.
                if(_moduleType==value)
                {
                }
                else
                {
                    this.InternalModule = null;
                    _moduleType = value;
                }
            }
        }

        protected override Type GetModuleType()
        {
            return ModuleType;
        }
    }
}
