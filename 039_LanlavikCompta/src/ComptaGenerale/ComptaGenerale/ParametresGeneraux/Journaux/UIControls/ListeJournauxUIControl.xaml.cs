/*
 * Code-behind for a XAML control whose constructor runs the base constructor, then loads the
 * control's markup.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIControls
{
    public partial class ListeJournauxUIControl 
    {
        #region Constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public ListeJournauxUIControl () :
            base()
        {
            // Builds the XAML-declared elements, so they exist before any other code uses them.
            this.InitializeComponent();

        }

        #endregion
    }
}
