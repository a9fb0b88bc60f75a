using System;
using System.Windows;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Données de l'événement <see cref="FormatStateBehaviorBase.FormatStateApplied"/> : l'élément mis en
    /// forme et la mise en forme appliquée.
    /// </summary>
    public class FormatStateAppliedEventArgs : EventArgs
    {
        public FormatStateAppliedEventArgs(DependencyObject frameworkElement, FormatStateElementBase formatState)
        {
            FrameworkElement = frameworkElement;
            FormatState = formatState;
        }

        /// <summary>
        /// Élément mis en forme.
        /// </summary>
        public DependencyObject FrameworkElement { get; private set; }

        /// <summary>
        /// Mise en forme appliquée.
        /// </summary>
        public FormatStateElementBase FormatState { get; private set; }
    }
}
