/*
 * Content control with no members of its own beyond an empty parameterless constructor, so all of
 * its behaviour is inherited from ContentControl.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    internal class ExtendedDataGridCaptionPopupControl : ContentControl
    {
        #region Constructors
        /// <summary>
        /// Constructor of the ExtendedDataGridCaptionPopupControl
        /// </summary>
        public ExtendedDataGridCaptionPopupControl()
        {
        }
        #endregion    
    }
}
