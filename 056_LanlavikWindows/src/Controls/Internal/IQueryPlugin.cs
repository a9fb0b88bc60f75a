using System.Windows;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Greffon de recherche attaché à un contrôle.
    /// </summary>
    public interface IQueryPlugin
    {
        /// <summary>
        /// Attache le greffon au contrôle.
        /// </summary>
        void AttachControl(UIElement control);

        /// <summary>
        /// Détache le greffon du contrôle.
        /// </summary>
        void DetachControl(UIElement control);

        /// <summary>
        /// Greffon qui travaille réellement pour le contrôle donné.
        /// </summary>
        IQueryPlugin GetRealPlugin(UIElement control);
    }
}
