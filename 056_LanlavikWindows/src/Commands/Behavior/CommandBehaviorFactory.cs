using System;
using System.Windows;

namespace Lanlavik.Windows.Commands.Behavior
{
    /// <summary>
    /// Attache aux contrôles le <see cref="CommandBehavior"/> enregistré pour leur type.
    /// </summary>
    public static class CommandBehaviorFactory
    {
        /// <summary>
        /// Comportement attaché à un contrôle.
        /// </summary>
        private static readonly DependencyProperty AttachedBehaviorProperty =
            DependencyProperty.RegisterAttached("AttachedBehavior", typeof(CommandBehavior), typeof(CommandBehaviorFactory), new PropertyMetadata(null));

        /// <summary>
        /// Attache au contrôle le comportement enregistré pour son type, une seule fois ; sans comportement enregistré pour ce
        /// type, rien n'est fait.
        /// </summary>
        /// <param name="frameworkElement">Contrôle source de commande.</param>
        public static void AttachBehavior(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                throw new ArgumentNullException("frameworkElement");
            }

            CommandBehavior behavior = CommandBehavior.FindBehavior(frameworkElement);
            CommandBehavior attached = (CommandBehavior)frameworkElement.GetValue(AttachedBehaviorProperty);
            if (behavior == null || behavior == attached)
            {
                return;
            }

            if (attached != null)
            {
                attached.Detach(frameworkElement);
            }
            behavior.Attach(frameworkElement);
            frameworkElement.SetValue(AttachedBehaviorProperty, behavior);
        }
    }
}
