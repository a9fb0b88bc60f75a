using System.ComponentModel;
using System.Windows;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Indique si le code s'exécute dans un concepteur visuel plutôt que dans l'application.
    /// </summary>
    public static class DesignModeHelper
    {
        private static bool? _isInDesignMode;

        /// <summary>
        /// Vrai dans un concepteur visuel (les écrans n'y chargent pas leurs données).
        /// </summary>
        public static bool IsInDesignMode
        {
            get
            {
                if (_isInDesignMode == null)
                {
                    _isInDesignMode = (bool)DesignerProperties.IsInDesignModeProperty
                        .GetMetadata(typeof(DependencyObject)).DefaultValue;
                }
                return _isInDesignMode.Value;
            }
        }
    }
}
