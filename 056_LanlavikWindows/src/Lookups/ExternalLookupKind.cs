using Lanlavik.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Managers;
using System;
using System.Windows;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Représente le type fonctionnel associer au LookupTableKind.
    /// Ce type dans ce contexte sert pour initialisé le binding sur l'entité.
    /// </summary>
    public class ExternalLookupKind : LookupKindWithModule<ExternalLookupKind>
    {
        #region ModuleType

        /// <summary>
        /// Type du module lookup externe.
        /// </summary>
        public Type ModuleType
        {
            get { return (Type)GetValue(ModuleTypeProperty ); }
            set { SetValue(ModuleTypeProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for ModuleType.
        /// </summary>
        public static readonly DependencyProperty ModuleTypeProperty =
            DependencyProperty.Register ("ModuleType", typeof (Type), typeof (ExternalLookupKind),
            new UIPropertyMetadata(null, OnModuleTypeChanged));

        /// <summary>
        /// Clearing InternalModule makes the module get rebuilt from the new type on next use, so
        /// an instance of the old type is not kept after ModuleType changes; the shared change
        /// handling then runs.
        /// </summary>
        private static void OnModuleTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExternalLookupKind ctrl = (ExternalLookupKind)d;
            ctrl.InternalModule = null;
            ValueOnChanged(d, e);
        }

        #endregion

        /// <summary>.
        /// Ne pâs utiliser cette propriété
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override LookupUIMode UIMode
        {
            // Always External, whatever the other properties hold.
            get { return LookupUIMode.External; }
        }

        /// <summary>
        /// External pickers are always handled by ExternalLookupManager.
        /// </summary>
        protected override Type GetManagerType()
        {
            return typeof(ExternalLookupManager);
        }

        protected override Type GetModuleType()
        {
            return ModuleType;
        }
    }
}
