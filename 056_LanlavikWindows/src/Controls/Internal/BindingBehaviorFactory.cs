/*
 * Keeps one BindingBehavior per registered element type and attaches the right one to a
 * FrameworkElement. RegisterBehavior files a behavior under its ElementType; AttachBehavior looks
 * up the behavior for the element's runtime type, compares it with the one stored in the element's
 * attached property, detaches any different one, records the new one and attaches it. Types with
 * no registered behavior are left untouched.
 */
using System;
using System.Windows;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Comportements de liaison enregistrés par type de contrôle, et attachés aux contrôles liés.
    /// </summary>
    public static class BindingBehaviorFactory
    {
        /// <summary>
        /// Registry shared by every caller. A lookup takes the nearest registered base type, then
        /// an interface, and the result is cached per exact type until the next registration.
        /// </summary>
        private static readonly BehaviorHandlers _behaviors = new BehaviorHandlers();

        /// <summary>
        /// Comportement attaché à un contrôle.
        /// </summary>
        private static readonly DependencyProperty AttachedBehaviorProperty =
            DependencyProperty.RegisterAttached("AttachedBehavior", typeof(BindingBehavior), typeof(BindingBehaviorFactory), new PropertyMetadata(null));

        /// <summary>
        /// Attache au contrôle le comportement enregistré pour son type, une seule fois ; sans comportement
        /// pour ce type, rien n'est fait.
        /// </summary>
        public static void AttachBehavior(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                throw new ArgumentNullException("frameworkElement");
            }

            BindingBehavior behavior = GetBehavior(frameworkElement.GetType());
            BindingBehavior attached = GetAttachedBehavior(frameworkElement);
            // Returning when the same instance is already stored keeps repeated calls from running
            // Attach twice on one element.
            if (behavior == null || behavior == attached)
            {
                return;
            }

            // A different behavior may be stored when a later registration replaced the one for
            // that base type; it is detached first so the element is not driven by both.
            if (attached != null)
            {
                attached.Detach(frameworkElement);
            }
            // The value is stored before Attach runs, so GetAttachedBehavior already returns the
            // new behavior from within Attach.
            frameworkElement.SetValue(AttachedBehaviorProperty, behavior);
            behavior.Attach(frameworkElement);
        }

        internal static void RegisterBehavior(BindingBehavior behavior)
        {
            _behaviors.Register(behavior);
        }

        internal static BindingBehavior GetBehavior(Type elementType)
        {
            return _behaviors.Get(elementType);
        }

        internal static BindingBehavior GetAttachedBehavior(DependencyObject element)
        {
            return (BindingBehavior)element.GetValue(AttachedBehaviorProperty);
        }

        private sealed class BehaviorHandlers : TypeHandlerFactory<BindingBehavior>
        {
            protected override Type GetBaseType(BindingBehavior handler)
            {
                // The key a behavior is registered under is the element type it declares.
                return handler.ElementType;
            }

            internal void Register(BindingBehavior behavior)
            {
                RegisterHandler(behavior);
            }

            internal BindingBehavior Get(Type type)
            {
                return GetHandler(type);
            }
        }
    }
}
