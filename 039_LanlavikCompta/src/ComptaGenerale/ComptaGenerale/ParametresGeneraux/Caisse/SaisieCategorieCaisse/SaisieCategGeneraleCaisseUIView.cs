/*
 * Backs a screen that edits three ordered lists of cash categories (expense, contribution and
 * outflow), each exposed as a ListView of CategorieGeneraleCaisseView with its own position field
 * Ordre. The move commands treat positions as running from 1 to the list's count. An added item
 * takes the list's count as its Ordre and gets the category type of the list it was added to, and
 * a deletion renumbers the remaining items from 1. Two commands, move up and move down, take a
 * string parameter naming the target list; they swap the current item's Ordre with its neighbour's
 * and re-sort that list. Item-level handlers are hooked once in the static constructor, while
 * deletion handlers are hooked per instance because they read this view's own lists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieCategorieCaisse
{
    /// <summary>
    /// View over a SaisieCategGeneraleCaisseUI entity. It has no instance fields: its lists and
    /// commands come from the static property descriptors declared below and are read back through
    /// GetValue.
    /// </summary>
    public class SaisieCategGeneraleCaisseUIView : EntityViewBase<SaisieCategGeneraleCaisseUI>
    {
        /// <summary>
        /// Move-up command descriptor. Its execute and can-execute handlers are the static methods
        /// below, and the command parameter selects which of the three lists it acts on.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCategGeneraleCaisseUIView> MonterCategorieCommandProperty = new ViewCommandProperty<SaisieCategGeneraleCaisseUIView>("MonterCategorieCommand",
                                                                                                                                                        new EventHandler<ViewCommandExecutedEventArgs<SaisieCategGeneraleCaisseUIView>>(MonterCategorieCommandProperty_Execute),
                                                                                                                                                        new EventHandler<ViewCommandCanExecuteEventArgs<SaisieCategGeneraleCaisseUIView>>(MonterCategorieCommandProperty_CanExecute));

        /// <summary>
        /// Move-down counterpart, wired the same way and using the same list-name parameters.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCategGeneraleCaisseUIView> DescendreCategorieCommandProperty = new ViewCommandProperty<SaisieCategGeneraleCaisseUIView>("DescendreCategorieCommand",
                                                                                                                                                        new EventHandler<ViewCommandExecutedEventArgs<SaisieCategGeneraleCaisseUIView>>(DescendreCategorieCommandProperty_Execute),
                                                                                                                                                        new EventHandler<ViewCommandCanExecuteEventArgs<SaisieCategGeneraleCaisseUIView>>(DescendreCategorieCommandProperty_CanExecute));

        public static readonly EntityInstanceProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView> SaisieCategGeneraleCaisseUIViewInstance = new EntityInstanceProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView>();

        /// <summary>
        /// Expense category list. Its Created, AddItem and DeleteItems handlers below give it its
        /// initial sort, its new-item defaults and its renumbering on delete; the two lists that
        /// follow are handled the same way.
        /// </summary>
        public static readonly EntityListProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView, CategorieGeneraleCaisse, CategorieGeneraleCaisseView> ListeCategorieDepenseProperty = new EntityListProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView, CategorieGeneraleCaisse, CategorieGeneraleCaisseView>("ListeCategorieDepense");

        public static readonly EntityListProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView, CategorieGeneraleCaisse, CategorieGeneraleCaisseView> ListeCategorieApportProperty = new EntityListProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView, CategorieGeneraleCaisse, CategorieGeneraleCaisseView>("ListeCategorieApport");

        public static readonly EntityListProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView, CategorieGeneraleCaisse, CategorieGeneraleCaisseView> ListeCategorieSortieProperty = new EntityListProperty<SaisieCategGeneraleCaisseUI, SaisieCategGeneraleCaisseUIView, CategorieGeneraleCaisse, CategorieGeneraleCaisseView>("ListeCategorieSortie");


        /// <summary>
        /// The Created and AddItem handlers need no instance state, so they are attached once for
        /// the type here rather than once per view.
        /// </summary>
        static SaisieCategGeneraleCaisseUIView()
        {
            ListeCategorieDepenseProperty.Created += ListeCategorieDepenseProperty_Created;
            ListeCategorieApportProperty.Created += ListeCategorieApportProperty_Created;
            ListeCategorieSortieProperty.Created += ListeCategorieSortieProperty_Created;


            ListeCategorieDepenseProperty.AddItem += ListeCategorieDepenseProperty_AddItem;
            ListeCategorieApportProperty.AddItem += ListeCategorieApportProperty_AddItem;
            ListeCategorieSortieProperty.AddItem += ListeCategorieSortieProperty_AddItem;
        }

        /// <summary>
        /// Deletion handlers are instance methods because they read this view's list properties, so
        /// each constructed view subscribes its own handlers to the shared static descriptors.
        /// </summary>
        public SaisieCategGeneraleCaisseUIView()
        {
            ListeCategorieDepenseProperty.DeleteItems += ListeCategorieDepenseProperty_DeleteItems;
            ListeCategorieApportProperty.DeleteItems += ListeCategorieApportProperty_DeleteItems;
            ListeCategorieSortieProperty.DeleteItems += ListeCategorieSortieProperty_DeleteItems;
        }



        /// <summary>
        /// Gives the list view an ascending sort on the category's Ordre, so items display in their
        /// stored position. The Apport and Sortie handlers below do the same for their lists.
        /// </summary>
        static void ListeCategorieDepenseProperty_Created(object sender, Lanlavik.Windows.Data.PropertyDescription.ListPropertyEventArgs<CategorieGeneraleCaisseView> e)
        {
            e.ListView.SortDescriptions.Add(new System.ComponentModel.SortDescription("CategorieGeneraleCaisse.Ordre", System.ComponentModel.ListSortDirection.Ascending));
        }

        static void ListeCategorieApportProperty_Created(object sender, Lanlavik.Windows.Data.PropertyDescription.ListPropertyEventArgs<CategorieGeneraleCaisseView> e)
        {
            e.ListView.SortDescriptions.Add(new System.ComponentModel.SortDescription("CategorieGeneraleCaisse.Ordre", System.ComponentModel.ListSortDirection.Ascending));
        }

        static void ListeCategorieSortieProperty_Created(object sender, Lanlavik.Windows.Data.PropertyDescription.ListPropertyEventArgs<CategorieGeneraleCaisseView> e)
        {
            e.ListView.SortDescriptions.Add(new System.ComponentModel.SortDescription("CategorieGeneraleCaisse.Ordre", System.ComponentModel.ListSortDirection.Ascending));
        }



        /// <summary>
        /// Sets the new item's position to the list view's Count at the time of the event and
        /// stamps the expense type, so an item's type follows from the list it was added in. The
        /// two handlers below differ only in the type they stamp.
        /// </summary>
        static void ListeCategorieDepenseProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CategorieGeneraleCaisseView> e)
        {
            e.NewItem.Ordre = e.ListView.Count;
            e.NewItem.TypeDeCategorie = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeCategorieCaisse.Depense;
        }

        static void ListeCategorieApportProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CategorieGeneraleCaisseView> e)
        {
            e.NewItem.Ordre = e.ListView.Count;
            e.NewItem.TypeDeCategorie = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeCategorieCaisse.Apport;
        }

        static void ListeCategorieSortieProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CategorieGeneraleCaisseView> e)
        {
            e.NewItem.Ordre = e.ListView.Count;
            e.NewItem.TypeDeCategorie = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.TypeCategorieCaisse.Sortie;
        }



        /// <summary>
        /// After items are deleted, closes the gaps left in Ordre. A null or empty list has nothing
        /// to renumber and is skipped.
        /// </summary>
        private void ListeCategorieDepenseProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CategorieGeneraleCaisseView> e)
        {
            if (!ListeCategorieDepense.IsNullOrEmpty())
            {
                RecalculerOrdreCategorie(ListeCategorieDepense);
            }
        }

        private void ListeCategorieApportProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CategorieGeneraleCaisseView> e)
        {
            if (!ListeCategorieApport.IsNullOrEmpty())
            {
                RecalculerOrdreCategorie(ListeCategorieApport);
            }
        }

        private void ListeCategorieSortieProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CategorieGeneraleCaisseView> e)
        {
            if (!ListeCategorieSortie.IsNullOrEmpty())
            {
                RecalculerOrdreCategorie(ListeCategorieSortie);
            }
        }

        #region Command (Monter)
        /// <summary>
        /// These paths name the values the command's enabled state depends on: the selection
        /// position and the selected item's Ordre in each of the three lists.
        /// </summary>
        [DependOn("ListeCategorieDepense.CurrentItem.Ordre")]
        [DependOn("ListeCategorieDepense.CurrentPosition")]
        [DependOn("ListeCategorieApport.CurrentItem.Ordre")]
        [DependOn("ListeCategorieApport.CurrentPosition")]
        [DependOn("ListeCategorieSortie.CurrentItem.Ordre")]
        [DependOn("ListeCategorieSortie.CurrentPosition")]
        public ViewCommand MonterCategorieCommand
        {
            get { return GetValue(MonterCategorieCommandProperty); }
        }

        /// <summary>
        /// Each branch runs only for the list named by the parameter and only when that list has
        /// items. For any other parameter, or for an empty list, CanExecute is left untouched.
        /// Moving up is allowed when the current item's Ordre is above 1.
        /// </summary>
        private static void MonterCategorieCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<SaisieCategGeneraleCaisseUIView> e)
        {
            if (e.Parameter.Equals("ListeDepense") && !e.EntityView.ListeCategorieDepense.IsEmpty)
            {
                e.CanExecute = ControlerMonterOrdre(e.EntityView.ListeCategorieDepense.CurrentItem);
            }

            if (e.Parameter.Equals("ListeApport") && !e.EntityView.ListeCategorieApport.IsEmpty)
            {
                e.CanExecute = ControlerMonterOrdre(e.EntityView.ListeCategorieApport.CurrentItem);
            }

            if (e.Parameter.Equals("ListeSortie") && !e.EntityView.ListeCategorieSortie.IsEmpty)
            {
                e.CanExecute = ControlerMonterOrdre(e.EntityView.ListeCategorieSortie.CurrentItem);
            }
        }

        /// <summary>
        /// Finds the item whose Ordre is one less than the current item's and swaps the two
        /// positions; if no such item exists, the swap is skipped. Example: with the current item
        /// at Ordre 3 and its neighbour at Ordre 2, the current item becomes 2 and the neighbour
        /// becomes 3.
        /// </summary>
        private static void MonterCategorieCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieCategGeneraleCaisseUIView> e)
        {
            if (e.Parameter.Equals("ListeDepense"))
            {
                var categorieCourante = e.EntityView.ListeCategorieDepense.CurrentItem;
                var categoriePrecedente = e.EntityView.ListeCategorieDepense.FirstOrDefault(categorie => categorie.Ordre == categorieCourante.Ordre - 1);
                InverserCategorie(categorieCourante, categoriePrecedente);
                // Clearing and then re-adding the sort makes the view re-sort on Ordre after the
                // swap, so the moved item shows at its new place. This sort uses the view item's
                // Ordre rather than the nested path used when the list was created.
                e.EntityView.ListeCategorieDepense.SortDescriptions.Clear();
                e.EntityView.ListeCategorieDepense.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }

            if (e.Parameter.Equals("ListeApport"))
            {
                var categorieCourante = e.EntityView.ListeCategorieApport.CurrentItem;
                var categoriePrecedente = e.EntityView.ListeCategorieApport.FirstOrDefault(categorie => categorie.Ordre == categorieCourante.Ordre - 1);
                InverserCategorie(categorieCourante, categoriePrecedente);
                e.EntityView.ListeCategorieApport.SortDescriptions.Clear();
                e.EntityView.ListeCategorieApport.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }

            if (e.Parameter.Equals("ListeSortie"))
            {
                var categorieCourante = e.EntityView.ListeCategorieSortie.CurrentItem;
                var categoriePrecedente = e.EntityView.ListeCategorieSortie.FirstOrDefault(categorie => categorie.Ordre == categorieCourante.Ordre - 1);
                InverserCategorie(categorieCourante, categoriePrecedente);
                e.EntityView.ListeCategorieSortie.SortDescriptions.Clear();
                e.EntityView.ListeCategorieSortie.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }
        }


        #endregion
        #region Command (Descendre)

        /// <summary>
        /// Same dependency paths as the move-up command, so both commands re-evaluate on the same
        /// changes.
        /// </summary>
        [DependOn("ListeCategorieDepense.CurrentPosition")]
        [DependOn("ListeCategorieDepense.CurrentItem.Ordre")]
        [DependOn("ListeCategorieApport.CurrentPosition")]
        [DependOn("ListeCategorieApport.CurrentItem.Ordre")]
        [DependOn("ListeCategorieSortie.CurrentPosition")]
        [DependOn("ListeCategorieSortie.CurrentItem.Ordre")]
        public ViewCommand DescendreCategorieCommand
        {
            get { return GetValue(DescendreCategorieCommandProperty); }
        }

        /// <summary>
        /// Uses HasElement where move-up uses IsEmpty. Moving down is allowed when the current
        /// item's Ordre differs from the list's count, meaning it is not in the last position.
        /// </summary>
        private static void DescendreCategorieCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<SaisieCategGeneraleCaisseUIView> e)
        {
            if (e.Parameter.Equals("ListeDepense") && e.EntityView.ListeCategorieDepense.HasElement())
            {
                e.CanExecute = ControlerDescendreOrdre(e.EntityView.ListeCategorieDepense.CurrentItem, e.EntityView.ListeCategorieDepense);
            }

            if (e.Parameter.Equals("ListeApport") && e.EntityView.ListeCategorieApport.HasElement())
            {
                e.CanExecute = ControlerDescendreOrdre(e.EntityView.ListeCategorieApport.CurrentItem, e.EntityView.ListeCategorieApport);
            }

            if (e.Parameter.Equals("ListeSortie") && e.EntityView.ListeCategorieSortie.HasElement())
            {
                e.CanExecute = ControlerDescendreOrdre(e.EntityView.ListeCategorieSortie.CurrentItem, e.EntityView.ListeCategorieSortie);
            }
        }

        /// <summary>
        /// Mirror of move-up: despite the variable's name, the neighbour is the item whose Ordre is
        /// one more than the current item's. Example: in a list of 4 with the current item at Ordre
        /// 2 and its neighbour at 3, the current item becomes 3 and the neighbour becomes 2.
        /// </summary>
        private static void DescendreCategorieCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieCategGeneraleCaisseUIView> e)
        {
            if (e.Parameter.Equals("ListeDepense"))
            {
                var categorieCourante = e.EntityView.ListeCategorieDepense.CurrentItem;
                var categoriePrecedente = e.EntityView.ListeCategorieDepense.FirstOrDefault(categorie => categorie.Ordre == categorieCourante.Ordre + 1);
                InverserCategorie(categorieCourante, categoriePrecedente);
                e.EntityView.ListeCategorieDepense.SortDescriptions.Clear();
                e.EntityView.ListeCategorieDepense.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }

            if (e.Parameter.Equals("ListeApport"))
            {
                var categorieCourante = e.EntityView.ListeCategorieApport.CurrentItem;
                var categoriePrecedente = e.EntityView.ListeCategorieApport.FirstOrDefault(categorie => categorie.Ordre == categorieCourante.Ordre + 1);
                InverserCategorie(categorieCourante, categoriePrecedente);
                e.EntityView.ListeCategorieApport.SortDescriptions.Clear();
                e.EntityView.ListeCategorieApport.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }

            if (e.Parameter.Equals("ListeSortie"))
            {
                var categorieCourante = e.EntityView.ListeCategorieSortie.CurrentItem;
                var categoriePrecedente = e.EntityView.ListeCategorieSortie.FirstOrDefault(categorie => categorie.Ordre == categorieCourante.Ordre + 1);
                InverserCategorie(categorieCourante, categoriePrecedente);
                e.EntityView.ListeCategorieSortie.SortDescriptions.Clear();
                e.EntityView.ListeCategorieSortie.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", ListSortDirection.Ascending));
            }
        }
        #endregion

        /// <summary>
        /// Swaps the Ordre of two items, each inside its own BeginEdit/EndEdit pair. If either
        /// argument is null it does nothing, which covers a missing neighbour found by
        /// FirstOrDefault.
        /// </summary>
        private static void InverserCategorie(CategorieGeneraleCaisseView categorie1, CategorieGeneraleCaisseView categorie2)
        {
            if (categorie1 != null && categorie2 != null)
            {
                // The first item's value is saved before it is overwritten, because the second
                // item needs it afterwards.
                var ordreCourant = categorie1.Ordre;
                categorie1.BeginEdit();
                categorie1.Ordre = categorie2.Ordre;
                categorie1.EndEdit();

                categorie2.BeginEdit();
                categorie2.Ordre = ordreCourant;
                categorie2.EndEdit();
            }
        }

        /// <summary>
        /// Renumbers items 1, 2, 3 and so on in the list view's enumeration order, editing only
        /// items whose Ordre differs. Example: deleting Ordre 2 from 1, 2, 3, 4 leaves 1, 3, 4,
        /// which become 1, 2, 3 with two items edited and the first left alone.
        /// </summary>
        private static void RecalculerOrdreCategorie(ListView<CategorieGeneraleCaisseView> listeCategorie)
        {
            var index = 0;
            foreach (var categorie in listeCategorie)
            {
                // Incremented before the comparison so numbering starts at 1, which matches the
                // Ordre > 1 test used for moving up.
                index++;
                if (categorie.Ordre != index)
                {
                    categorie.BeginEdit();
                    categorie.Ordre = index;
                    categorie.EndEdit();
                }
            }
        }

        /// <summary>
        /// A null item means there is no current selection, which disables the command.
        /// </summary>
        private static bool ControlerMonterOrdre(CategorieGeneraleCaisseView categorie)
        {
            if (categorie != null)
            {
                return categorie.Ordre > 1;
            }
            return false;
        }

        /// <summary>
        /// The last item is identified by its Ordre being equal to Count, so this check relies on
        /// positions running from 1 to Count without gaps or duplicates.
        /// </summary>
        private static bool ControlerDescendreOrdre(CategorieGeneraleCaisseView categorie, ListView<CategorieGeneraleCaisseView> listeDeCategorie)
        {
            if (categorie != null)
            {
                // Example: in a list of 3, items at Ordre 1 and 2 can move down, and the item at
                // Ordre 3 cannot.
                return categorie.Ordre != listeDeCategorie.Count;
            }
            return false;
        }

        /// <summary>
        /// Typed accessors over the list descriptors. The command and deletion handlers read the
        /// lists through these.
        /// </summary>
        public ListView<CategorieGeneraleCaisseView> ListeCategorieDepense
        {
            get { return GetValue(ListeCategorieDepenseProperty); }
        }

        public ListView<CategorieGeneraleCaisseView> ListeCategorieApport
        {
            get { return GetValue(ListeCategorieApportProperty); }
        }

        public ListView<CategorieGeneraleCaisseView> ListeCategorieSortie
        {
            get { return GetValue(ListeCategorieSortieProperty); }
        }
    }
}
