using System;
using System.Windows.Markup;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Extension de balisage qui fournit le mode de rendu visuel de l'application ; le mode est
    /// partagé par toute l'application.
    /// </summary>
    [MarkupExtensionReturnType(typeof(VisualMode))]
    public class VisualModeExtension : MarkupExtension
    {
        private static VisualMode _mode = VisualMode.Normal;

        /// <summary>
        /// Mode de rendu visuel de l'application.
        /// </summary>
        public static VisualMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Retourne le mode de rendu visuel courant.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Mode;
        }
    }
}
