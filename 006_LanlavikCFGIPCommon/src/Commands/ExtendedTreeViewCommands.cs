using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.Common.Commands
{
    /// <summary>
    /// Les commandes pour le treeview.
    /// </summary>
    public static class ExtendedTreeViewCommands
    {
        /// <summary>
        /// Commande pour ouvrir tous les noeuds du treeview.
        /// </summary>
        public static readonly DelegateCommand<ExtendedTreeView> OuvrirTousLesNoeudsCommand = new DelegateCommand<ExtendedTreeView>(new System.Action<ExtendedTreeView>(OuvrirTousLesNoeuds_Execute));
        
        /// <summary>
        /// Execution de la commande Ouvrir
        /// </summary>
        /// <param name="treeView">Le treeview</param>
        /// <ElementRefactor>Editor.EditorCommands.OuvrirTousLesNoeuds_Execute(System.Object, System.Windows.Input.ExecutedRoutedEventArgs)</ElementRefactor>
        private static void OuvrirTousLesNoeuds_Execute(ExtendedTreeView treeView)
        {
            // This runs only through OuvrirTousLesNoeudsCommand, whose command parameter must be
            // the ExtendedTreeView to expand.
            treeView.ExpandAllNodes();
        }

        /// <summary>
        /// Commande pour fermer tous les noeuds du treeview.
        /// </summary>
        public static readonly DelegateCommand<ExtendedTreeView> FermerTousLesNoeudsCommand = new DelegateCommand<ExtendedTreeView>(new System.Action<ExtendedTreeView>(FermerTousLesNoeuds_Execute));

        /// <summary>
        /// Execution de la commande Fermer.
        /// </summary>
        /// <param name="treeView">Le treeview</param>
        /// <ElementRefactor>Editor.EditorCommands.FermerTousLesNoeuds_Execute(System.Object, System.Windows.Input.ExecutedRoutedEventArgs)</ElementRefactor>
        private static void FermerTousLesNoeuds_Execute(ExtendedTreeView treeView)
        {
            // This is the counterpart of the expand command and collapses every node of the tree
            // passed as the parameter.
            treeView.CollapseAllNodes();
        }
    }
}
