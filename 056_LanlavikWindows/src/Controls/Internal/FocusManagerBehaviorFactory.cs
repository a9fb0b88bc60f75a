using System;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Comportements de gestion du focus, enregistrés par type de contrôle et retrouvés pour le
    /// type le plus proche dans la hiérarchie d'un contrôle.
    /// </summary>
    internal static class FocusManagerBehaviorFactory
    {
        private static readonly BehaviorHandlers _behaviors = new BehaviorHandlers();

        /// <summary>
        /// Enregistre le comportement pour le type de contrôle qu'il prend en charge.
        /// </summary>
        public static void RegisterControlBehavior(FocusManagerBehavior behavior)
        {
            _behaviors.Register(behavior);
        }

        /// <summary>
        /// Comportement du type de contrôle, ou null si aucun n'est enregistré pour sa hiérarchie.
        /// </summary>
        public static FocusManagerBehavior GetBehavior(Type controlType)
        {
            if (controlType == null)
            {
                throw new ArgumentNullException("controlType");
            }
            return _behaviors.Get(controlType);
        }

        private sealed class BehaviorHandlers : TypeHandlerFactory<FocusManagerBehavior>
        {
            protected override Type GetBaseType(FocusManagerBehavior handler)
            {
                return handler.ElementType;
            }

            internal void Register(FocusManagerBehavior behavior)
            {
                RegisterHandler(behavior);
            }

            internal FocusManagerBehavior Get(Type type)
            {
                return GetHandler(type);
            }
        }
    }
}
