using System;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournit des données pour les évènements concernant un TreeViewItem. 
    /// </summary>
    public class TreeViewItemEventArgs : EventArgs
    {
        #region ACCESSEURS

        /// <summary>
        /// TreeViewItem a selectionner par le preview
        /// </summary>
        public TreeViewItem ItemASelectionner
        {
            // The item chosen by keyboard navigation, before it is selected.
            get;
            set;
        }

        /// <summary>
        /// Indique si la selection est possible sur le TreeViewItem ItemASelectionner
        /// </summary>
        public bool EstSelectionPossible
        {
            // A subscriber sets this to false to skip the item. Navigation then continues in the
            // same direction.
            get;
            set;
        }
        #endregion
    }
}
