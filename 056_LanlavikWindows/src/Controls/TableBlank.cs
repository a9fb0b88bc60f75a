using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Class used as a padding in a table panel row to define the size of a start of row blank.
    /// </summary>
    public class TableBlank : UIElement
    {
        /// <summary>
        /// Constructor : initializes the component.
        /// </summary>
        public TableBlank(): base()
        {
        }
    }
}
