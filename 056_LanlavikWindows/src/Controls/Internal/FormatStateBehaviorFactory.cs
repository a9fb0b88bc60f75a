using System;
using System.Windows;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Comportements de mise en forme enregistrés par type de contrôle, attachés aux contrôles dont la
    /// mise en forme est conservée ; lit et applique leur mise en forme.
    /// </summary>
    public static class FormatStateBehaviorFactory
    {
        private static readonly BehaviorHandlers _behaviors = new BehaviorHandlers();

        /// <summary>
        /// Comportement attaché à un contrôle.
        /// </summary>
        private static readonly DependencyProperty AttachedBehaviorProperty =
            DependencyProperty.RegisterAttached("AttachedBehavior", typeof(FormatStateBehaviorBase), typeof(FormatStateBehaviorFactory), new PropertyMetadata(null));

        /// <summary>
        /// Attache au contrôle le comportement enregistré pour son type, une seule fois ; sans comportement
        /// pour ce type, rien n'est fait.
        /// </summary>
        public static void AttachBehavior(FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            FormatStateBehaviorBase behavior = GetBehavior(element.GetType());
            if (behavior == null || GetAttachedBehavior(element) == behavior)
            {
                return;
            }

            element.SetValue(AttachedBehaviorProperty, behavior);
            behavior.Attach(element);
        }

        /// <summary>
        /// Mise en forme de l'élément lue par son comportement ; null s'il n'a pas de comportement.
        /// </summary>
        public static FormatStateElementBase GetFormatStateBehavior(FrameworkElement element)
        {
            FormatStateBehaviorBase behavior = FormatStateBehaviorBase.GetFormatStateBehavior(element);
            return behavior != null ? behavior.GetFormatState(element) : null;
        }

        /// <summary>
        /// Applique la mise en forme à l'élément par son comportement (l'élément est marqué en chargement de
        /// mise en forme pendant ce temps), puis la signale ; sans comportement, rien n'est fait.
        /// </summary>
        public static void SetFormatStateBehavior(FrameworkElement element, FormatStateElementBase format)
        {
            FormatStateBehaviorBase behavior = FormatStateBehaviorBase.GetFormatStateBehavior(element);
            if (behavior == null)
            {
                return;
            }

            bool wasLoading = FormatStateBehaviorBase.GetIsLoadingFormatState(element);
            FormatStateBehaviorBase.SetIsLoadingFormatState(element, true);
            try
            {
                behavior.SetFormatState(element, format);
            }
            finally
            {
                FormatStateBehaviorBase.SetIsLoadingFormatState(element, wasLoading);
            }
            behavior.AfterSetFormatState(element, format);
        }

        internal static void RegisterBehavior(FormatStateBehaviorBase behavior)
        {
            _behaviors.Register(behavior);
        }

        internal static FormatStateBehaviorBase GetBehavior(Type elementType)
        {
            return _behaviors.Get(elementType);
        }

        internal static FormatStateBehaviorBase GetAttachedBehavior(DependencyObject element)
        {
            return (FormatStateBehaviorBase)element.GetValue(AttachedBehaviorProperty);
        }

        private sealed class BehaviorHandlers : TypeHandlerFactory<FormatStateBehaviorBase>
        {
            protected override Type GetBaseType(FormatStateBehaviorBase handler)
            {
                return handler.ElementType;
            }

            internal void Register(FormatStateBehaviorBase behavior)
            {
                RegisterHandler(behavior);
            }

            internal FormatStateBehaviorBase Get(Type type)
            {
                return GetHandler(type);
            }
        }
    }
}
