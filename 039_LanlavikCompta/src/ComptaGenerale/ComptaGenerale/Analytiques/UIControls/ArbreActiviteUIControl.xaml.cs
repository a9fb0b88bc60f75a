/*
 * Code-behind for a XAML control that holds a tree view named xTreeView. It exposes two static
 * commands that expand or collapse every node of the ExtendedTreeView passed as the command
 * parameter, and two instance handlers that do the same directly on xTreeView. Each command is
 * created the first time its property is read, then shared by every instance of the control, so it
 * acts only on its parameter.
 */
using System;

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
	/// <summary>
	/// Logique d'interaction pour ArbreActiviteUIControl.xaml
	/// </summary>
	public partial class ArbreActiviteUIControl
	{
		#region Variables Privées

        /// <summary>
        /// Backing field for ExpandAllTreeViewCommand, null until that property is first read.
        /// </summary>
        private static DelegateCommand<ExtendedTreeView> _expandAllTreeViewCommand = null;

	    #endregion Variables Privées
        
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public ArbreActiviteUIControl()
		{
			InitializeComponent();
		}

		#endregion Constructeurs

		#region Commands

		public static DelegateCommand<ExtendedTreeView> ExpandAllTreeViewCommand
        {
            get
            {
                if (_expandAllTreeViewCommand == null)
                    _expandAllTreeViewCommand = new DelegateCommand<ExtendedTreeView>(ExpandAllTreeViewCommand_Executed);
                return _expandAllTreeViewCommand;
            }
        }

        private static void ExpandAllTreeViewCommand_Executed(ExtendedTreeView treeview)
        {
            // A null parameter, for example when no tree view is bound, does nothing instead of
            // throwing.
            if (treeview != null)
                treeview.ExpandAllNodes();
        }
	    
        /// <summary>
        /// Event handler that ignores both of its arguments and always acts on this instance's own
        /// xTreeView.
        /// </summary>
        private void AfterExpandAllTreeViewCommandExecute(object sender, EventArgs e)
	    {
            xTreeView.ExpandAllNodes();
	    }

	    private static DelegateCommand<ExtendedTreeView> _collapseAllTreeViewCommand = null;

        public static DelegateCommand<ExtendedTreeView> CollapseAllTreeViewCommand
        {
            get
            {
                if (_collapseAllTreeViewCommand == null)
                    _collapseAllTreeViewCommand = new DelegateCommand<ExtendedTreeView>(CollapseAllTreeViewCommand_Executed);
                return _collapseAllTreeViewCommand;
            }
        }

        private static void CollapseAllTreeViewCommand_Executed(ExtendedTreeView treeview)
        {
            if (treeview != null)
                treeview.CollapseAllNodes();
        }
	    
        private void AfterCollapseAllTreeViewCommandExecute(object sender, EventArgs e)
	    {
            xTreeView.CollapseAllNodes();
	    }
        #endregion
	}
}
