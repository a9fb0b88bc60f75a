/*
 * Base classes for plugins that attach to UI controls. The non-generic class is the IQueryPlugin
 * entry point: it checks the control's runtime type with CanAttachControl, then calls the abstract
 * attach or detach, then registers or unregisters itself if the control implements
 * IControlWithPlugins. The generic class narrows this to TControl by sealing the untyped overrides
 * and casting to the typed abstract methods.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.Controls
{
    public abstract class QueryPluginBase<TControl> : QueryPluginBase, IQueryPlugin<TControl> where TControl : UIElement
    {
        #region IQueryPlugin implementation

        /// <summary>
        /// The typed entry skips null and calls the typed attach directly, without the
        /// CanAttachControl check or plugin registration that the untyped entry performs.
        /// </summary>
        void IQueryPlugin<TControl>.AttachControl(TControl control)
        {
            if (control != null)
                AttachControl(control);
        }

        protected sealed override void AttachControl(UIElement control)
        {
            AttachControl((TControl)(object)control);
        }

        void IQueryPlugin<TControl>.DetachControl(TControl control)
        {
            if (control != null)
                DetachControl(control);
        }

        /// <summary>
        /// Throws InvalidCastException if the control is not a TControl; the untyped entry only
        /// gets here after CanAttachControl has passed, as on attach.
        /// </summary>
        protected sealed override void DetachControl(UIElement control)
        {
            DetachControl((TControl)(object)control);
        }

        public override bool CanAttachControl(Type controlType)
        {
            // With TControl set to Control, both Control itself and a type derived from it, such
            // as Button, pass this check.
            return controlType == typeof(TControl) ||
                controlType.IsSubclassOf(typeof(TControl));
        }

        protected abstract void AttachControl(TControl control);

        protected abstract void DetachControl(TControl control);

        #endregion

    }

    public abstract class QueryPluginBase : FrameworkElement, IQueryPlugin
    {
        internal EventHandler<PropertyChangedEventArgs> PropertyChanged;

        #region IQueryPlugin implementation

        void IQueryPlugin.AttachControl(UIElement control)
        {
            if (control != null && CanAttachControl(control.GetType()))
            {
                // The control is attached before the plugin registers with it; on detach, too, the
                // control is detached before the plugin unregisters.
                AttachControl(control);

                var controlWithPlugins = control as IControlWithPlugins;

                if (controlWithPlugins != null)
                    RegisterPugin(controlWithPlugins);
            }
        }

        void IQueryPlugin.DetachControl(UIElement control)
        {
            if (control != null && CanAttachControl(control.GetType()))
            {

                DetachControl(control);

                var controlWithPlugins = control as IControlWithPlugins;

                if (controlWithPlugins != null)
                    UnregisterPugin(controlWithPlugins);
            }
        }

        public abstract bool CanAttachControl(Type controlType);

        protected abstract void AttachControl(UIElement control);

        protected abstract void DetachControl(UIElement control);

        protected virtual void RegisterPugin(IControlWithPlugins control)
        {
            control.RegisterPlugin(this);
        }

        protected virtual void UnregisterPugin(IControlWithPlugins control)
        {
            control.UnregisterPlugin(this);
        }

        public virtual IQueryPlugin GetRealPlugin(UIElement control)
        {
            // By default a plugin stands for itself on every control; overrides may return a
            // different plugin for a given control.
            return this;
        }
        #endregion IQueryPlugin implementation
    }
}
