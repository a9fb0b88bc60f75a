using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Windows.Commands.Behavior
{
    /// <summary>
    /// Comportement attaché aux sources de commande d'un type de contrôle (boutons, éléments de menu...).
    /// <para>Les comportements sont enregistrés une fois par <see cref="RegisterBehavior"/>, puis attachés aux contrôles par
    /// <see cref="CommandBehaviorFactory.AttachBehavior"/>.</para>
    /// </summary>
    public abstract class CommandBehavior
    {
        private static readonly List<CommandBehavior> _behaviors = new List<CommandBehavior>();

        /// <summary>
        /// Type des contrôles pris en charge par le comportement.
        /// </summary>
        protected abstract Type InternalGetType();

        /// <summary>
        /// Attache le comportement au contrôle.
        /// </summary>
        protected abstract void OnAttach(FrameworkElement frameworkElement);

        /// <summary>
        /// Détache le comportement du contrôle.
        /// </summary>
        protected abstract void OnDetach(FrameworkElement frameworkElement);

        /// <summary>
        /// Enregistre un comportement ; il remplace celui déjà enregistré pour le même type de contrôle.
        /// </summary>
        /// <param name="behavior">Comportement à enregistrer.</param>
        public static void RegisterBehavior(CommandBehavior behavior)
        {
            if (behavior == null)
            {
                throw new ArgumentNullException("behavior");
            }

            lock (_behaviors)
            {
                _behaviors.RemoveAll(registered => registered.InternalGetType() == behavior.InternalGetType());
                _behaviors.Add(behavior);
            }
        }

        /// <summary>
        /// Comportement enregistré pour le type du contrôle : celui du type le plus proche dans sa hiérarchie, ou null.
        /// </summary>
        internal static CommandBehavior FindBehavior(FrameworkElement frameworkElement)
        {
            lock (_behaviors)
            {
                for (Type type = frameworkElement.GetType(); type != null; type = type.BaseType)
                {
                    CommandBehavior behavior = _behaviors.FirstOrDefault(registered => registered.InternalGetType() == type);
                    if (behavior != null)
                    {
                        return behavior;
                    }
                }
            }
            return null;
        }

        internal void Attach(FrameworkElement frameworkElement)
        {
            OnAttach(frameworkElement);
        }

        internal void Detach(FrameworkElement frameworkElement)
        {
            OnDetach(frameworkElement);
        }
    }
}
