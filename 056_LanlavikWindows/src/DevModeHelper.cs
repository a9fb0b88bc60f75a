using System.Windows;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Gestion du DevMode.
    /// </summary>
    public static class DevModeHelper
    {
        /// <summary>
        /// Identifie la propriété IsDevModeProperty.
        /// </summary>
        public static readonly DependencyProperty IsDevModeProperty =
            DependencyProperty.RegisterAttached("IsDevMode", typeof(bool), typeof(ApplicationControlBase),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
    }
}
