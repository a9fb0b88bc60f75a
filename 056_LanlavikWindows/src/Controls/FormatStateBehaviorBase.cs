using System;
using System.Windows;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Comportement de mise en forme d'un type de contrôle : il lit la mise en forme du contrôle
    /// (colonnes, tris, onglets...) pour l'enregistrer, et la lui rend.
    /// <para>Les comportements sont enregistrés une fois par <see cref="RegisterBehavior"/>, puis attachés
    /// aux contrôles dont la mise en forme est conservée par <see cref="FormatStateBehaviorFactory.AttachBehavior"/>.</para>
    /// </summary>
    public abstract class FormatStateBehaviorBase
    {
        #region IsLoadingFormatState

        /// <summary>
        /// Vrai pendant que la mise en forme est appliquée à l'élément.
        /// </summary>
        public static readonly DependencyProperty IsLoadingFormatStateProperty =
            DependencyProperty.RegisterAttached("IsLoadingFormatState", typeof(bool), typeof(FormatStateBehaviorBase), new UIPropertyMetadata(false));

        public static bool GetIsLoadingFormatState(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsLoadingFormatStateProperty);
        }

        public static void SetIsLoadingFormatState(DependencyObject obj, bool value)
        {
            obj.SetValue(IsLoadingFormatStateProperty, value);
        }

        #endregion

        #region Static members

        /// <summary>
        /// Se produit quand une mise en forme a été appliquée à un élément.
        /// </summary>
        public static event EventHandler<FormatStateAppliedEventArgs> FormatStateApplied;

        /// <summary>
        /// Enregistre un comportement pour le type de contrôle qu'il prend en charge ; il remplace celui
        /// déjà enregistré pour ce type.
        /// </summary>
        public static void RegisterBehavior(FormatStateBehaviorBase behavior)
        {
            FormatStateBehaviorFactory.RegisterBehavior(behavior);
        }

        /// <summary>
        /// Comportement de l'élément : celui qui lui est attaché, sinon celui enregistré pour le type le plus
        /// proche dans sa hiérarchie ; null s'il n'y en a pas.
        /// </summary>
        public static FormatStateBehaviorBase GetFormatStateBehavior(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }
            return FormatStateBehaviorFactory.GetAttachedBehavior(element) ?? FormatStateBehaviorFactory.GetBehavior(element.GetType());
        }

        #endregion

        /// <summary>
        /// Type des contrôles pris en charge.
        /// </summary>
        internal Type ElementType
        {
            get { return InternalGetType(); }
        }

        /// <summary>
        /// Type des contrôles pris en charge par le comportement.
        /// </summary>
        protected abstract Type InternalGetType();

        /// <summary>
        /// Lit la mise en forme de l'élément (null s'il n'en a pas encore).
        /// </summary>
        public abstract FormatStateElementBase GetFormatState(DependencyObject obj);

        /// <summary>
        /// Applique la mise en forme à l'élément.
        /// </summary>
        public abstract void SetFormatState(DependencyObject obj, FormatStateElementBase format);

        /// <summary>
        /// Appelée une fois la mise en forme appliquée : la signale aux abonnés de <see cref="FormatStateApplied"/>.
        /// </summary>
        public virtual void AfterSetFormatState(DependencyObject obj, FormatStateElementBase format)
        {
            EventHandler<FormatStateAppliedEventArgs> handler = FormatStateApplied;
            if (handler != null)
            {
                handler(this, new FormatStateAppliedEventArgs(obj, format));
            }
        }

        /// <summary>
        /// Appelée quand le comportement est attaché à un élément.
        /// </summary>
        protected virtual void OnElementAttached(FrameworkElement frameworkElement)
        {
        }

        internal void Attach(FrameworkElement frameworkElement)
        {
            OnElementAttached(frameworkElement);
        }
    }
}
