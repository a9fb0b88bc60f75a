/*
 * Maintains an inherited attached boolean that tells elements whether to animate, by combining
 * each element's requested value with an application-wide flag through value coercion. Elements
 * passed to Register are tracked through weak references, so they can be coerced again later
 * without being kept alive. Update recomputes the application flag from the current visual mode
 * and then re-coerces each tracked element that is still alive, dropping dead references along the
 * way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Classe d'aide pour la gestion centralisée des animations d'interface utilisateur
    /// </summary>
    public static class AnimationsHelper
    {
        /// <summary>
        /// Champ simple pour la propriété HasAnimationsProperty.
        /// </summary>
        public static readonly DependencyProperty HasAnimationsProperty = DependencyProperty.RegisterAttached("HasAnimations", typeof(bool), typeof(AnimationsHelper), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits, null, new CoerceValueCallback(HasAnimationsPropertyCoerce)));
        /// <summary>
        /// Application-wide switch read by the coercion callback; it starts true and only Update
        /// changes it.
        /// </summary>
        static bool _applicationHasAnimations = true;

        /// <summary>
        /// Weak references keep registration from holding elements alive; dead entries are pruned
        /// whenever the list is walked.
        /// </summary>
        static readonly IList<WeakReference> _targetRefs = new List<WeakReference>();

        /// <summary>
        /// Get the has animations.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns><c>true</c>.  <c>false</c> otherwise</returns>
        public static bool GetHasAnimations(DependencyObject obj)
        {
            return (bool)obj.GetValue(HasAnimationsProperty);
        }

        /// <summary>
        /// Sets the has animations.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">if set to <c>true</c> [value].  <c>false</c> otherwise</param>
        public static void SetHasAnimations(DependencyObject obj, bool value)
        {
            obj.SetValue(HasAnimationsProperty, value);
        }

        /// <summary>
        /// Returns the AND of the application flag and the requested value. For example, a
        /// requested true with the application flag false yields false, while the requested value
        /// stays stored, so a later Update can restore true.
        /// </summary>
        private static object HasAnimationsPropertyCoerce(DependencyObject d, object baseValue)
        {
            bool wantAnimations = (bool)baseValue;
            return _applicationHasAnimations && wantAnimations;
        }

        internal static void Register(DependencyObject objectToRegister)
        {
            bool contains = false;
            // Walks the live entries, pruning dead ones, to avoid registering the same object
            // twice; items are compared by reference.
            CleanRefsAndDoSomething(item => { if (item == objectToRegister) contains = true; });
            if (!contains)
            {
                _targetRefs.Add(new WeakReference(objectToRegister));
                // Coercing at registration applies the current application flag at once, without
                // waiting for the next Update.
                objectToRegister.CoerceValue(HasAnimationsProperty);
            }
        }

        internal static void Update()
        {
            // Animations stay allowed only in Normal visual mode; any other mode turns them off
            // for every tracked element.
            _applicationHasAnimations = VisualModeExtension.Mode == Controls.Primitives.VisualMode.Normal;
            UpdateTargetAndCleanRefs();
        }

        private static void UpdateTargetAndCleanRefs()
        {
            CleanRefsAndDoSomething(
                item =>
                    {
                        // Target is typed as object, and the type check is also false for a null
                        // Target.
                        if (item is DependencyObject)
                            ((DependencyObject)item).CoerceValue(HasAnimationsProperty);
                    }
                );
        }

        private static void CleanRefsAndDoSomething(Action<object> something)
        {
            // Iterates backwards so that RemoveAt does not shift entries that have not been
            // visited yet.
            for (int i = _targetRefs.Count - 1; i >= 0; i--)
            {
                WeakReference targetRef = _targetRefs[i];
                if (!targetRef.IsAlive)
                {
                    _targetRefs.RemoveAt(i);
                    continue;
                }
                something(targetRef.Target);
            }
        }
    }
}
