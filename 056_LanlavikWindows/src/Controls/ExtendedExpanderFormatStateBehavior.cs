using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Comportement de mise en forme de l'<see cref="ExtendedExpander"/> : celui des contrôles de
    /// contenu, pour les éléments de son contenu.
    /// </summary>
    public class ExtendedExpanderFormatStateBehavior : ContentControlFormatStateBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(ExtendedExpander);
        }
    }
}
