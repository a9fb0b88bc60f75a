using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Processus de navigation au clavier du ExtendedTreeView.
    /// </summary>
    public class ExtendedTreeViewProcess : ExtendedTreeView
    {

        #region ACCESSEURS

        /// <summary>
        /// Selection d'un TreeViewItem est possible
        /// </summary>
        public event EventHandler<TreeViewItemEventArgs> SelectionItemPossible;

        #endregion

        #region CONSTRUCTEURS

        /// <summary>
        /// Initialse les propriétés statiques d'ExtendedTreeViewProcess.
        /// </summary>
        static ExtendedTreeViewProcess()
        {
            // Surcharge du template.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.MainWindow))
            {
                // The key is overridden on ExtendedTreeView rather than on this subclass, so this
                // type relies on the base type's key to find its default style. This is skipped
                // when the main window is in design mode.
                DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedTreeView),
                    new FrameworkPropertyMetadata(typeof(ExtendedTreeView)));
            }
        }


        /// <summary>
        /// Initialise une nouvelle instance d'ExtendedTreeViewProcess.
        /// Initialise le processus de navigation au clavier.
        /// </summary>
        public ExtendedTreeViewProcess()
        {
            // PreviewKeyDown runs before TreeView's own key handling, so setting Handled on a
            // navigation key stops the built-in navigation from also moving the selection.
            this.PreviewKeyDown += new KeyEventHandler(TreeView_PreviewKeyDown);
            // AddHandler is used because Selected bubbles up from each TreeViewItem and is not
            // exposed as a TreeView event.
            this.AddHandler(TreeViewItem.SelectedEvent, new RoutedEventHandler(TreeViewProcess_Selected));
        }
        #endregion

        #region EVENEMENTS

        /// <summary>
        /// Traite l'événement TreeViewItem.Selected.
        /// Dans la cas d'une branche fermée le traitement déplie la branche.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Arguments évenement TreeViewItem.Selected.</param>
        private void TreeViewProcess_Selected(object sender, RoutedEventArgs e)
        {
            // OriginalSource is used rather than sender, because sender is always this tree.
            TreeViewItem treeViewItem = e.OriginalSource as TreeViewItem;
            // A selected closed branch is opened so that its children can be reached by Down and
            // Right.
            if (treeViewItem != null && treeViewItem.Items != null && treeViewItem.Items.Count != 0 && !treeViewItem.IsExpanded)
            {
                treeViewItem.IsExpanded = true;
            }

            // Tag holds the last selected item and is the starting point for keyboard navigation.
            // It is null until a first selection, and the navigation helpers then find no
            // target.
            this.Tag = treeViewItem;
        }

        /// <summary>
        /// Traite l'événement TreeView.PreviewKeyDown(touches de navigation).
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Arguments évenement TreeView.PreviewKeyDown.</param>
        private void TreeView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Navigue dans l'arbre.
            if (NavigerDansArbre(e.Key, this.Tag as TreeViewItem))
            {
                // Evénement traité à l'interne.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Navigue dans l'arbre.
        /// </summary>
        /// <param name="key">Clé correspondante à l'événement.</param>
        /// <param name="item"></param>
        private bool NavigerDansArbre(Key key, TreeViewItem item)
        {
            // Returns true when the key is a navigation key, even if no target item was found, so
            // Handled is set and TreeView does not process it.
            TreeViewItem itemACliquer = null;
            bool dansLArbre = true;
            // Selon le cas.
            switch (key)
            {
                // Escape only moves to the parent. Left first collapses an open branch and moves
                // to the parent only when the branch is already closed.
                case Key.Escape:
                case Key.Left:
                    itemACliquer = RemonterUnNiveau(item, key == Key.Left);
                    break;
                case Key.Right:
                    itemACliquer = DescendreUnNiveau(item, true);
                    break;
                case Key.Up:
                    itemACliquer = ElementPrecedent(item);
                    break;
                case Key.Down:
                    itemACliquer = ElementSuivant(item);
                    break;
                // Prior and Next are the PageUp and PageDown keys. They move between siblings only
                // and never change level.
                case Key.Prior:
                    itemACliquer = ObtenirPremierElementPrecedentDeMemeNiveau(item);
                    break;
                case Key.Next:
                    itemACliquer = ObtenirPremierElementSuivantDeMemeNiveau(item);
                    break;
                case Key.Home:
                    itemACliquer = ObtenirPremierElement(this);
                    break;
                case Key.End:
                    itemACliquer = ObtenirDernierElement(this);
                    break;
                // Any other key is left to TreeView, for example for typing or letter search.
                default:
                    itemACliquer = null;
                    dansLArbre = false;
                    break;
            }

            // Evénement traité à l'interne.
            if (itemACliquer != null)
            {
                // With no subscriber to SelectionItemPossible, every target can be selected.
                bool selectionPossible = true;
                if (SelectionItemPossible != null)
                {
                    // The arguments start with EstSelectionPossible set to true, so a subscriber
                    // only has to set it to false to refuse.
                    var args = new TreeViewItemEventArgs
                    {
                        ItemASelectionner = itemACliquer,
                        EstSelectionPossible = true
                    };

                    SelectionItemPossible(this, args);

                    selectionPossible = args.EstSelectionPossible;
                }

                if (selectionPossible)
                {
                    SelectionnerElement(this, itemACliquer);
                }
                else
                {
                    // When a target is refused, the same key is applied again from that target,
                    // skipping it. This recurses until an item is accepted or nothing is left in
                    // that direction. Home and End continue with Down and Up from the refused
                    // target, since their target would not move.
                    dansLArbre = NavigerDansArbre(key == Key.Home ? Key.Down : key == Key.End ? Key.Up : key, itemACliquer);
                }
            }

            return dansLArbre;
        }

        /// <summary>
        /// Remonte un niveau
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        /// <param name="reduire">
        /// Valeur indiquant si on replie la branche 
        /// à partir du TreeViewItem en cours.
        /// </param>
        private static TreeViewItem RemonterUnNiveau(TreeViewItem itemCourant, bool reduire)
        {
            // Replie la branche à partir du TreeViewItem en cours.
            if (reduire && itemCourant != null && itemCourant.IsExpanded && itemCourant.Items.Count > 0)
            {
                // Collapsing returns null, so no item is selected and focus stays on the current
                // item.
                itemCourant.IsExpanded = false;
            }
            // Selectionne le TreeViewItem parent.
            else
            {
                // For a root item the parent is the TreeView itself, so the cast gives null and
                // nothing is selected.
                return ObtenirParent(itemCourant) as TreeViewItem;
            }

            return null;
        }

        /// <summary>
        /// Déscend un niveau
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        /// <param name="deplier">
        /// Valeur indiquant si on déplie la branche à 
        /// partir du TreeViewItem en cours.
        /// </param>
        private static TreeViewItem DescendreUnNiveau(TreeViewItem itemCourant, bool deplier)
        {
            // Déplie la branche à partir du TreeViewItem en cours.
            if (deplier && itemCourant != null && !itemCourant.IsExpanded && itemCourant.Items.Count > 0)
            {
                // Expanding returns null, so a second press of Right is needed to reach the first
                // child.
                itemCourant.IsExpanded = true;
            }
            // Selectionne le premier enfant du TreeViewItem.
            else
            {
                // Returns null when the branch is closed or has no children.
                return ObtenirPremierEnfant(itemCourant);
            }

            return null;
        }

        /// <summary>
        /// Obtient l'élément précédent dans l'ordre d'affichage
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ElementPrecedent(TreeViewItem itemCourant)
        {
            TreeViewItem itemSelection = null;
            ItemsControl parent = ObtenirParent(itemCourant);
            TreeViewItem elementPrecedentDansListe = null;

            // Obtient l'élément précédent dans la liste.
            if (parent != null)
            {
                // Null parent happens when the item is not in any container.
                elementPrecedentDansListe = ObtenirElementPrecedentDansListe(parent, itemCourant);
            }

            // Dernier élément de la liste précédente.
            if (elementPrecedentDansListe != null)
            {
                // Selectionne l'élément précédent.
                itemSelection = elementPrecedentDansListe;

                // Selectionne le dernier élément descendant.
                elementPrecedentDansListe = ObtenirDernierEnfant(elementPrecedentDansListe);
                // The last visible descendant of the previous sibling comes just before the
                // current item in display order.
                if (elementPrecedentDansListe != null)
                {
                    itemSelection = elementPrecedentDansListe;
                }
            }
            // Premier élément de la liste courante.
            else
            {
                // Selectionne l'élément parent.
                itemSelection = parent as TreeViewItem;
            }
            return itemSelection;
        }

        /// <summary>
        /// Obtient l'élément suivant dans l'ordre d'affichage.
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ElementSuivant(TreeViewItem itemCourant)
        {
            // Obtient le premier enfant.
            TreeViewItem item = ObtenirPremierEnfant(itemCourant);
            // An open branch goes down into its first child before moving on to siblings.
            if (item != null)
            {
                // Retourne le premier enfant indépendamment du niveau.
                return item;
            }
            // Obtient l'élément parent.
            ItemsControl parent = ObtenirParent(itemCourant);
            // Obtient l'élément suivant dans la liste.
            if (parent != null)
            {
                item = ObtenirElementSuivantDansListe(parent, itemCourant);
            }

            // Elément suivant dans la liste courante ?
            if (item != null)
            {
                // Retourne l'élément suivant dans la liste courante.
                return item;
            }
            // Elément dans la liste des parents.
            return ObtenirPremierElementSuivant(itemCourant);
        }

        /// <summary>
        /// Obtient le premier élément suivant l'élément courant.
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirPremierElementSuivant(TreeViewItem itemCourant)
        {
            // Obtient l'élément parent.
            ItemsControl parent = ObtenirParent(itemCourant);
            if (parent != null)
            {
                // Obtient l'élément suivant dans la liste.
                TreeViewItem item = ObtenirElementSuivantDansListe(parent, itemCourant);
                // The search stops at the TreeView level, where no next sibling means the end of
                // the tree.
                if (item == null && parent is TreeViewItem)
                {
                    // Remonte les niveaux jusqu'à trouver un élement suivant.
                    return ObtenirPremierElementSuivant(parent as TreeViewItem);
                }
                return item;
            }
            return null;
        }

        /// <summary>
        /// Obtient le premier element precedent deu meme niveau
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirPremierElementPrecedentDeMemeNiveau(TreeViewItem itemCourant)
        {
            // Obtient l'élément parent.
            ItemsControl parent = ObtenirParent(itemCourant);
            if (parent != null)
            {
                // Obtient l'élément précédent dans la liste.
                return ObtenirElementPrecedentDansListe(parent, itemCourant);
            }
            return null;
        }

        /// <summary>
        /// Obtient le premier element suivant de meme niveau
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirPremierElementSuivantDeMemeNiveau(TreeViewItem itemCourant)
        {
            // Obtient l'élément parent.
            ItemsControl parent = ObtenirParent(itemCourant);
            if (parent != null)
            {
                // Obtient l'élément suivant dans la liste.
                return ObtenirElementSuivantDansListe(parent, itemCourant);
            }
            return null;
        }

        /// <summary>
        /// Retourne le premier élément de l'arbre.
        /// </summary>
        /// <param name="arbre">Arbre.</param>
        private static TreeViewItem ObtenirPremierElement(TreeView arbre)
        {
            // ContainerFromIndex returns null when the container has not been generated yet, for
            // example with virtualization, so Home then does nothing.
            return arbre.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
        }

        /// <summary>
        ///  Retourne le dernier élément de l'arbre.
        /// </summary>
        /// <param name="arbre">Arbre.</param>
        private static TreeViewItem ObtenirDernierElement(TreeView arbre)
        {
            // In an empty tree Count - 1 is -1. ContainerFromIndex returns null, so this method
            // returns null.
            TreeViewItem derniereRacine = arbre.ItemContainerGenerator.ContainerFromIndex(arbre.Items.Count - 1) as TreeViewItem;
            if (derniereRacine != null)
            {
                return ObtenirDernierEnfant(derniereRacine);
            }
            return null;
        }

        /// <summary>
        /// Obtient l'élément parent d'un TreeViewItem.
        /// Dans la cas d'une racine l'élément parent est l'arbre.
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static ItemsControl ObtenirParent(TreeViewItem itemCourant)
        {
            // Gives the ItemsControl that generated this container, either a parent TreeViewItem
            // or the TreeView.
            return ItemsControl.ItemsControlFromItemContainer(itemCourant);
        }

        /// <summary>
        /// Obtient le premier enfant d'un TreeViewItem.
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirPremierEnfant(TreeViewItem itemCourant)
        {
            // Children of a closed branch are not visible, so they are never navigation targets.
            if (itemCourant != null && itemCourant.IsExpanded && itemCourant.Items.Count > 0)
            {
                return itemCourant.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
            }
            return null;
        }

        /// <summary>
        /// Obtient le dernier enfant imbriqué du TreeViewItem courant.
        /// </summary>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirDernierEnfant(TreeViewItem itemCourant)
        {
            if (itemCourant != null)
            {
                if (itemCourant.IsExpanded && itemCourant.Items.Count > 0)
                {
                    // Obtient le dernier élément de la branche.
                    return ObtenirDernierEnfant(itemCourant.ItemContainerGenerator.ContainerFromIndex(itemCourant.Items.Count - 1) as TreeViewItem);
                }
                // L'élément n'a pas d'enfant.
                return itemCourant;
            }
            return null;
        }

        /// <summary>
        /// Obtient l'élement suivant dans la collection.
        /// </summary>
        /// <param name="collection">Liste de TreeViewItem.</param>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirElementSuivantDansListe(ItemsControl collection, TreeViewItem itemCourant)
        {
            // IndexFromContainer returns -1 when the item is not in this collection. In that case
            // the item at index 0 is returned.
            int index = collection.ItemContainerGenerator.IndexFromContainer(itemCourant);
            // The last item, at index Count - 1, has no next sibling.
            if (index < collection.Items.Count - 1)
            {
                return collection.ItemContainerGenerator.ContainerFromIndex(index + 1) as TreeViewItem;
            }
            return null;
        }

        /// <summary>
        /// Obtient l'élément précédent dans la liste
        /// </summary>
        /// <param name="collection">Liste de TreeViewItem</param>
        /// <param name="itemCourant">TreeViewItem de niveau courant.</param>
        private static TreeViewItem ObtenirElementPrecedentDansListe(ItemsControl collection, TreeViewItem itemCourant)
        {
            int index = collection.ItemContainerGenerator.IndexFromContainer(itemCourant);
            // An index of -1, for an item not found, also gives null here.
            if (index > 0)
            {
                return collection.ItemContainerGenerator.ContainerFromIndex(index - 1) as TreeViewItem;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Selection d'un element
        /// </summary>
        /// <param name="arbre">L'arbre parent</param>
        /// <param name="element">L'element à selectionner</param>
        private static void SelectionnerElement(TreeView arbre, TreeViewItem element)
        {
            if (arbre != null && element != null)
            {
                // Sélection de l'élément.
                element.IsSelected = true;
                // Fait que l'arbre aura le focus.
                arbre.Focus();
            }
        }
        #endregion
    }
}
