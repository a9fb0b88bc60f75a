using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls.Internal
{
    #region lookupForm

    /// <summary>
    /// Layout pour les lookup en mode sembler
    /// </summary>
    internal class DisplayDataLayoutLookupForm : DisplayDataLayoutHorizontal
    {
        #region Construteur

        /// <summary>
        /// Initialise une nouvelle instance de la classe DisplayDataLayoutLookupForm
        /// </summary>
        public DisplayDataLayoutLookupForm()
        {
            // Reuses all horizontal behaviour; only the template name differs.
            this.XamlTemplate = "LookupFormTemplate";
        }

        #endregion
    }
    #endregion
}
