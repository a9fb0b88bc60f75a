/*
 * Presents one PAML script element in the designer tree and carries out the tree operations on it:
 * adding, deleting, reordering, moving, copying, cutting and pasting elements. All elements live
 * in one flat list, the Elements of the module's root element, and the tree is derived from that
 * list. VisualChildren, VisualParent and the sibling queries filter it by ParentId and sort by
 * OrderNum, so a structural change adds or removes entities and edits ParentId and OrderNum
 * values. RefreshVisualChildrenOf then marks the module preview stale and raises a VisualChildren
 * change on the affected parent. Static commands forward to instance methods such as AddChild,
 * Delete, Copy and PasteIn, and copy and paste share state through the static
 * PamlDesignerClipboard. Before changing a view's ParentId or OrderNum, the methods call BeginEdit
 * on that view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Themes;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Transformer.Paml.Designer.Transformation;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Représente un élément d'un script PAML.
    /// </summary>
    /// <typeparam name="T">Type de l'entité</typeparam>
    public abstract class ElementBaseView<T> : EntityViewBase<T>, IElementBaseView where T : ElementBase
    {
        #region Properties

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each
        /// ElementBaseView&lt;T&gt; for a different T has its own set of these property descriptors
        /// and of the commands below.
        /// </summary>
        public static readonly ViewValueProperty<ElementBaseView<T>, List<Action>> ContextMenuProperty =
            new ViewValueProperty<ElementBaseView<T>, List<Action>>("ContextMenu");

        public static readonly EntityValueProperty<ElementBaseView<T>, int> IdProperty =
            new EntityValueProperty<ElementBaseView<T>, int>("Id");

        /// <summary>
        /// The constructor subscribes to this descriptor's Changed event, so any change of
        /// ParentId, including those made by MoveTo and MoveToNextIndex, refreshes both the old and
        /// the new parent in the tree.
        /// </summary>
        public static readonly EntityValueProperty<ElementBaseView<T>, int> ParentIdProperty =
            new EntityValueProperty<ElementBaseView<T>, int>("ParentId");

        public static readonly EntityValueProperty<ElementBaseView<T>, string> NameProperty =
            new EntityValueProperty<ElementBaseView<T>, string>("Name");

        /// <summary>
        /// Position among siblings that share the same ParentId. Reordering code expects it to
        /// count up from 1 without gaps, as Delete renumbers it; MoveToPrevious stops at 1.
        /// </summary>
        public static readonly EntityValueProperty<ElementBaseView<T>, int> OrderNumProperty =
            new EntityValueProperty<ElementBaseView<T>, int>("OrderNum");

        /// <summary>
        /// List of attribute views for the element's attributes; its Created event is used to hide
        /// attributes named by GetHiddenInEditorAttributes.
        /// </summary>
        public static readonly
        EntityHeterogeneousListProperty<T, ElementBaseView<T>, AttributeBase, IViewBase<AttributeBase>> AttributesProperty =
            new EntityHeterogeneousListProperty<T, ElementBaseView<T>, AttributeBase, IViewBase<AttributeBase>>("Attributes");

        /// <summary>
        /// State held only on the view: whether the tree node is expanded. Delete reads it on the
        /// parent to decide whether to move the selection.
        /// </summary>
        public static readonly ViewValueProperty<ElementBaseView<T>, bool>
            IsExpandedProperty =
            new ViewValueProperty<ElementBaseView<T>, bool>("IsExpanded");

        #endregion Properties

        #region Commands

        /// <summary>
        /// The parameter carries both the parent view and the element type to create. Execution is
        /// allowed only when the parent's AllowAddingChild is true.
        /// </summary>
        internal static DelegateCommand<AddElementCommandParam> AddElementCommand =
            new DelegateCommand<AddElementCommandParam>("AddElementCommand", typeof(ElementBaseView),
                                                        AddElementCommandExecute, AddElementCommandCanExecute);

        internal static DelegateCommand<IElementBaseView> DeleteElementCommand =
            new DelegateCommand<IElementBaseView>("DeleteElementCommand", typeof(ElementBaseView),
                                                  DeleteElementCommandExecute, DeleteElementCommandCanExecute);

        /// <summary>
        /// Copy and cut have no CanExecute delegate; both call Copy and differ only in the
        /// EditingAction recorded in the clipboard.
        /// </summary>
        internal static DelegateCommand<IElementBaseView> CopyElementCommand =
            new DelegateCommand<IElementBaseView>("CopyElementCommand", typeof(ElementBaseView),
                                                  CopyElementCommandExecute);

        internal static DelegateCommand<IElementBaseView> CutElementCommand =
            new DelegateCommand<IElementBaseView>("CutElementCommand", typeof(ElementBaseView),
                                                  CutElementCommandExecute);

        internal static DelegateCommand<IElementBaseView> PasteElementCommand =
            new DelegateCommand<IElementBaseView>("PasteElementCommand", typeof(ElementBaseView),
                                                  PasteElementCommandExecute);

        #endregion Commands

        #region Fields

        /// <summary>
        /// Created lazily as empty lists by their getters; subclasses override the getters to
        /// declare which child types may or may not be added.
        /// </summary>
        private IEnumerable<Type> _allowedChildrenAncestorTypes;
        private IEnumerable<Type> _unAllowedChildrenAncestorsTypes;

        /// <summary>
        /// Child types created automatically by FillChildren whenever this element is added through
        /// AddChild.
        /// </summary>
        private List<Type> _includedChildrenTypes;
        /// <summary>
        /// Cached base label built once by Label; the attribute suffix is recomputed on every read.
        /// </summary>
        private string _label;
        private string _documentation;
        /// <summary>
        /// Records that the documentation lookup has run, so a missing resource (a null
        /// _documentation) is not looked up again on every read.
        /// </summary>
        private bool _documentationSearched;

        #endregion Fields

        #region Constructeurs

        public ElementBaseView()
        {
            // Handlers are attached to the static descriptors for each instance created.
            ParentIdProperty.Changed += ParentIdProperty_Changed;
            AttributesProperty.Created += AttributesProperty_Created;
        }

        #endregion Constructeurs

        #region IElementBaseView Membres

        /// <summary>
        /// Returns null rather than an empty list when neither deletion nor adding children is
        /// allowed. Otherwise the order is Delete first, then Add and Paste as a pair.
        /// </summary>
        public virtual IList<Action> ContextMenu
        {
            get
            {
                List<Action> actions = null;
                if (IsDeleteAllowed)
                {
                    if (actions == null)
                    {
                        actions = new List<Action>();
                    }
                    actions.Add(ContextMenuGenerationHelper.GetDeleteComponentAction(this));
                }

                // Add and Paste are offered together because both need this element to accept
                // children.
                if (!AllowedChildrenAncestorsTypes.IsNullOrEmpty())
                {
                    if (actions == null)
                    {
                        actions = new List<Action>();
                    }
                    Action addComponentAction = ContextMenuGenerationHelper.GetAddComponentAction(this,
                                                                                                  PamlDesignerModule.
                                                                                                      PamlDesignerItemDescriptors);

                    Action pasteComponentAction = ContextMenuGenerationHelper.GetPasteComponentAction(this);

                    actions.Add(addComponentAction);
                    actions.Add(pasteComponentAction);
                }

                return actions;
            }
        }


        /// <summary>
        /// Empty unless overridden; an empty list makes CanBeAParentOf return false for every type
        /// and AllowAddingChild false.
        /// </summary>
        public virtual IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                if (_allowedChildrenAncestorTypes == null)
                {
                    _allowedChildrenAncestorTypes = new List<Type>();
                }
                return _allowedChildrenAncestorTypes;
            }
        }

        /// <summary>
        /// Checked first by CanBeAParentOf; a match here forbids a type even when an allowed entry
        /// would accept it.
        /// </summary>
        public virtual IEnumerable<Type> UnallowedChildrenAncestorsTypes
        {
            get
            {
                if (_unAllowedChildrenAncestorsTypes == null)
                {
                    _unAllowedChildrenAncestorsTypes = new List<Type>();
                }
                return _unAllowedChildrenAncestorsTypes;
            }
        }

        public virtual IList<Type> IncludedChildrenTypes
        {
            get
            {
                if (_includedChildrenTypes == null)
                {
                    _includedChildrenTypes = new List<Type>();
                }
                return _includedChildrenTypes;
            }
        }

        /// <summary>
        /// Resolves the theme resource whose key is IconResourceId each time it is read.
        /// </summary>
        public object Icon
        {
            get
            {
                return ThemeHelper.FindResource(IconResourceId);
            }
        }

        public int Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        public int ParentId
        {
            get { return GetValue(ParentIdProperty); }
            set { SetValue(ParentIdProperty, value); }
        }

        /// <summary>
        /// Read-only here; the name comes from the entity and is used to build the resource keys
        /// and the PAML path.
        /// </summary>
        public string Name
        {
            get { return GetValue(NameProperty); }
        }

        public int OrderNum
        {
            get { return GetValue(OrderNumProperty); }

            set { SetValue(OrderNumProperty, value); }
        }

        public IListView Attributes
        {
            get { return GetValue(AttributesProperty); }
        }

        public bool IsExpanded
        {
            get { return GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        /// <summary>
        /// enumération de tous les éléments du module (après prévisualisation).
        /// </summary>
        protected IList<IViewBase<ElementBase>> AllElements
        {
            get
            {
                PamlDesignerModule module = Module as PamlDesignerModule;
                // Every element of the script, at every depth, is in this single list; hierarchy
                // is expressed only by ParentId values.
                var allElements = module.RootElement.Elements as IList<IViewBase<ElementBase>>;
                return allElements;
            }
        }

        /// <summary>
        /// Forcer la liste des enfants à la recalculer
        /// </summary>
        public void RefreshVisualChildren()
        {
            RefreshVisualChildrenOf(Id);
        }

        /// <summary>
        /// Forcer la liste des enfants du parent spécifié à la recalculer
        /// </summary>
        /// <param name="parentId"></param>
        protected void RefreshVisualChildrenOf(int parentId)
        {
            PamlDesignerModule module = Module as PamlDesignerModule;

            // Any structural change makes the preview stale, so the flag is cleared even when no
            // parent is notified.
            module.IsPreviewUpToDate = false;

            IViewBaseInternal parentView = null;
            // An id of 0 notifies no view. Otherwise First requires a matching element and throws
            // InvalidOperationException when none has that id.
            if (parentId != 0)
            {
                parentView = AllElements.First(view => ((IElementBaseView)view).Id == parentId) as IViewBaseInternal;

                // Selection moves to the parent here; callers that want the changed element
                // selected call ChangeCurrentElement or SetCurrent afterwards.
                ChangeCurrentElement((IElementBaseView)parentView);

                // Tree bindings re-read VisualChildren only on this notification, because the list
                // is computed on demand and not stored.
                parentView.RaisePropertyChanged("VisualChildren");
            }
        }



        /// <summary>
        /// Liste des enfants visuels de l'élément.
        /// </summary>
        public IEnumerable<IViewBase<ElementBase>> VisualChildren
        {
            // Computed lazily on each read from the flat list: elements whose ParentId equals this
            // Id, sorted by OrderNum. AddChild and PasteIn take the maximum of it to append at the
            // end.
            get
            {
                //tri en fonction du OrderNum
                var result =
                    AllElements.Where(view => ((IElementBaseView)view).ParentId == Id).
                        OrderBy(view => ((IElementBaseView)view).OrderNum);
                return result;
            }
        }

        /// <summary>
        /// Objet de type IView représentant le parent dans la hierarchie
        /// </summary>
        public IViewBase<ElementBase> VisualParent
        {
            get
            {
                // Returns null when no element has the Id given by ParentId; IsParentOf and
                // GetPamlPath stop their upward walk on that null.
                return AllElements.Where(view => ((IElementBaseView)view).Id == ParentId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Récupérer les nœuds frères, triés selon leur OrderNum
        /// </summary>
        /// <returns></returns>
        private IEnumerable<IViewBase<ElementBase>> GetVisualSiblings()
        {
            // Includes this element itself, since it has the same ParentId as its siblings.
            var result =
                AllElements.Where(view => ((IElementBaseView)view).ParentId == ParentId).OrderBy(
                    view => ((IElementBaseView)view).OrderNum);
            return result;
        }

        /// <summary>
        /// Récupérer le nœud frère à un index inférieur
        /// </summary>
        /// <returns></returns>
        private IViewBase<ElementBase> GetPreviousSibling()
        {
            // Relies on contiguous numbering: the previous sibling is the one whose OrderNum is
            // exactly one less, not the nearest smaller value.
            return
                AllElements.Where(
                    view =>
                    ((IElementBaseView)view).OrderNum == OrderNum - 1 && ((IElementBaseView)view).ParentId == ParentId).
                    FirstOrDefault();
        }

        /// <summary>
        /// Récupérer le nœud frère à un index supérieur
        /// </summary>
        /// <returns></returns>
        private IViewBase<ElementBase> GetNextSibling()
        {
            return
                AllElements.Where(
                    view =>
                    ((IElementBaseView)view).OrderNum == OrderNum + 1 && ((IElementBaseView)view).ParentId == ParentId).
                    FirstOrDefault();
        }

        /// <summary>
        /// Changer le CurrentElement
        /// </summary>
        /// <param name="newElement"></param>
        private void ChangeCurrentElement(IElementBaseView newElement)
        {
            var module = Module as PamlDesignerModule;
            module.CurrentElement = newElement;
        }

        /// <summary>
        /// Déplacer de manière ordonnée vers le haut
        /// </summary>
        public void MoveToPrevious()
        {
            // The first position cannot move up, so nothing changes.
            if (OrderNum == 1)
            {
                return;
            }

            IViewBase<ElementBase> previousSibling = GetPreviousSibling();
            if (previousSibling == null)
            {
                return;
            }

            ((Lanlavik.Data.IEditableObject)previousSibling).BeginEdit();
            ((IElementBaseView)previousSibling).OrderNum++;
            // The two nodes swap places: for this element at 3 and its previous sibling at 2, the
            // sibling becomes 3 and this becomes 2.
            BeginEdit();
            OrderNum--;

            // The refresh selects the parent, so the moved node is selected again right after it.
            RefreshVisualChildrenOf(ParentId);
            ChangeCurrentElement(this);
        }

        /// <summary>
        /// Déplacer de manière ordonnée le noeud vers le bas
        /// </summary>
        public void MoveToNext()
        {
            // With contiguous numbering a next sibling at OrderNum + 1 exists only when this is
            // not the last sibling, so the IsLastSibling check below rarely decides anything.
            IViewBase<ElementBase> nextSibling = GetNextSibling();
            if (nextSibling == null)
            {
                return;
            }

            if (IsLastSibling())
            {
                return;
            }


            ((Lanlavik.Data.IEditableObject)nextSibling).BeginEdit();
            ((IElementBaseView)nextSibling).OrderNum--;
            // Mirror of MoveToPrevious: for this element at 2 and the next at 3, the next becomes
            // 2 and this becomes 3.
            BeginEdit();
            OrderNum++;

            RefreshVisualChildrenOf(ParentId);
            ChangeCurrentElement(this);
        }

        /// <summary>
        /// Si le noeud est le fils ordonné le plus haut
        /// </summary>
        /// <returns></returns>
        public bool IsLastSibling()
        {
            // Siblings include this element, so with only itself in the list the last sibling is
            // this node and the method returns true.
            var visualSiblings = GetVisualSiblings();
            if (visualSiblings == null || visualSiblings.IsEmpty())
            {
                return true;
            }
            // Siblings are sorted by OrderNum, so the last one holds the highest value among them.
            return OrderNum == ((IElementBaseView)visualSiblings.Last()).OrderNum;
        }

        /// <summary>
        /// Déterminer si un type est un descendant possible de l'élément courant
        /// </summary>
        /// <param name="childCandidateType"></param>
        /// <returns></returns>
        public virtual bool CanBeAParentOf(Type childCandidateType)
        {
            // For each disallowed base type, the types derived from it among the view types
            // registered in PamlDesignerItemDescriptors are checked; if the candidate view type is
            // one of them, it is rejected at once.
            foreach (var unAllowedType in UnallowedChildrenAncestorsTypes)
            {
                // S'il est explicitement interdit
                if (TypeHelper.GetDerivedTypes(unAllowedType,
                                               PamlDesignerModule.PamlDesignerItemDescriptors.Select(item => item.EntityViewType)).
                    Contains(childCandidateType))
                {
                    return false;
                }
            }

            // Allowed types are matched by name: the candidate is accepted when the name of one of
            // its ancestors contains the Name of an allowed type as a substring, so an allowed
            // name Table also matches an ancestor named TableBase.
            var ancestorsNames = TypeHelper.GetAncestorsBaseNames(childCandidateType);

            foreach (var allowedType in AllowedChildrenAncestorsTypes)
            {
                foreach (var ancestorName in ancestorsNames)
                {
                    if (ancestorName.Contains(allowedType.Name))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rajouter le noeud élément comme enfant de l'élément courant
        /// </summary>
        /// <param name="childElement">la vue enfant</param>
        public virtual IElementBaseView AddChild(ElementBase childElement)
        {
            if (childElement == null)
            {
                return null;
            }
            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            BeginEdit();

            // The child is added to the flat list owned by the root element's entity; if the
            // module or its root is missing, the entity is not added, but its ParentId and
            // OrderNum are still set below.
            var module = Module as PamlDesignerModule;

            if (module != null && module.RootElement != null)
            {
                module.RootElement.Entity.Elements.Add(childElement);
            }
            // Attaching the child is only a matter of pointing its ParentId at this element's Id.
            childElement.ParentId = Id;
            // Appends after the current highest position among the children: with children at 1, 2
            // and 3, the new child gets 4.
            childElement.OrderNum = VisualChildren.Max(item => ((IElementBaseView)item).OrderNum) + 1;

            // ReSharper restore DoNotCallOverridableMethodsInConstructor

            var elementAdded = (IElementBaseView)VisualChildren.Last();
            // The new child's view is taken as the last visual child, the one with the highest
            // OrderNum. FillChildren then adds its included children, each through AddChild, so
            // included types are filled in recursively.
            FillChildren(elementAdded);
            // The indexed name is set after the child and its automatic children are in place.
            PamlIndexedNameHelper.SetIndexedName(childElement);
            return elementAdded;
        }


        /// <summary>
        /// Action exécutée si la commande AddElementCommand est déclenchée
        /// </summary>
        /// <param name="parameter">Paramètre passé par la classe implémentant la vue</param>
        static void AddElementCommandExecute(AddElementCommandParam parameter)
        {
            // The type must have a parameterless constructor; if it is not an ElementBase, the as
            // cast gives null, AddChild returns null and nothing else happens.
            IElementBaseView addedElement = parameter.ParentView.AddChild(Activator.CreateInstance(parameter.ElementTypeToAdd) as ElementBase);
            if (addedElement != null)
            {
                // After adding, the parent's list is refreshed, the new element is selected and
                // the command's CanExecute state is re-evaluated.
                parameter.ParentView.RefreshVisualChildren();
                addedElement.SetCurrent();
                AddElementCommand.Refresh();
            }
        }

        static bool AddElementCommandCanExecute(AddElementCommandParam parameter)
        {
            return parameter.ParentView.AllowAddingChild;
        }

        internal void FillChildren()
        {
            // Instance shortcut for the static overload, which works on any IElementBaseView.
            ElementBaseView<T>.FillChildren(this);
        }

        internal static void FillChildren(IElementBaseView parentView)
        {
            // Creates one instance of each included child type, in list order, and adds it as a
            // child of parentView.
            foreach (Type includedChildType in parentView.IncludedChildrenTypes)
            {
                parentView.AddChild((ElementBase) Activator.CreateInstance(includedChildType));
            }
        }

        /// <summary>
        /// Déplacer un noeud dans l'arborescence
        /// </summary>
        /// <param name="newParentId"></param>
        public virtual void MoveTo(int newParentId)
        {
            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            var module = Module as PamlDesignerModule;

            // The old parent id is kept so both the old and the new parent lists can be refreshed
            // at the end.
            int oldParentId = ParentId;

            // Refuses to move a node under itself or under one of its descendants, which would
            // make it its own ancestor and detach it from the tree.
            if (IsParentOf(newParentId))
            {
                DialogBox.Warning(
                    FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CantMoveInChild"));
                return;
            }

            // Selection is cleared during the change and restored by SetCurrent at the end.
            module.CurrentElement = null;
            BeginEdit();
            ParentId = newParentId;

            // With the new ParentId already set, the siblings list includes this element, and the
            // new position is taken one past the highest OrderNum found there.
            OrderNum = GetVisualSiblings().Max(item => ((IElementBaseView)item).OrderNum) + 1;


            // ReSharper restore DoNotCallOverridableMethodsInConstructor

            RefreshVisualChildrenOf(oldParentId);
            RefreshVisualChildrenOf(ParentId);

            SetCurrent();
        }

        /// <summary>
        /// Déplacer un noeud dans l'arborescence en spécifiant la position
        /// </summary>
        /// <param name="newParentId">id du parent de destination</param>
        /// <param name="targetIndex">index du noeud de destination</param>
        public virtual void MoveToNextIndex(int newParentId, int targetIndex)
        {
            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            var module = Module as PamlDesignerModule;

            // The original position is needed to close the gap in the old sibling list and to
            // choose the direction of a move within the same parent.
            int oldParentId = ParentId;
            int oldOrderNum = OrderNum;

            module.CurrentElement = null;
            BeginEdit();

            // targetIndex is the OrderNum of the node after which this element is placed; in the
            // first branch it ends up taking the target's position.
            if (oldParentId == newParentId)
            {
                if (targetIndex > oldOrderNum)
                {
                    // Moving down within the same parent: siblings after the old slot up to and
                    // including the target shift up by one. For example, with old 2 and target 4,
                    // siblings at 3 and 4 become 2 and 3, and this becomes 4.
                    foreach (
                        IElementBaseView item in
                            AllElements.Where(
                                item =>
                                ((IElementBaseView)item).ParentId == newParentId && ((IElementBaseView)item).OrderNum > oldOrderNum && !(((IElementBaseView)item).OrderNum > targetIndex)))
                    {
                        item.BeginEdit();
                        item.OrderNum--;
                    }
                    OrderNum = targetIndex;
                }
                else
                {
                    // Moving up: siblings strictly between the target and the old slot shift down
                    // the list by one. For example, with old 4 and target 1, siblings at 2 and 3
                    // become 3 and 4, and this becomes 2.
                    foreach (
                        IElementBaseView item in
                            AllElements.Where(
                                item =>
                                ((IElementBaseView)item).ParentId == newParentId && ((IElementBaseView)item).OrderNum > targetIndex && ((IElementBaseView)item).OrderNum < oldOrderNum))
                    {
                        item.BeginEdit();
                        item.OrderNum++;
                    }
                    OrderNum = targetIndex + 1;
                }
            }
            else
            {
                // Moving to another parent: first a slot is opened after targetIndex in the new
                // parent. This element still has its old ParentId here, so it is not shifted by
                // this loop.
                foreach (IElementBaseView item in AllElements.Where(item => ((IElementBaseView)item).ParentId == newParentId && ((IElementBaseView)item).OrderNum > targetIndex))
                {
                    item.BeginEdit();
                    item.OrderNum++;
                }

                // Then the gap left in the old parent is closed. With old siblings at 1, 2 and 3
                // and this at 2, the sibling at 3 becomes 2.
                foreach (IElementBaseView item in AllElements.Where(item => ((IElementBaseView)item).ParentId == oldParentId && ((IElementBaseView)item).OrderNum > oldOrderNum))
                {
                    item.BeginEdit();
                    item.OrderNum--;
                }

                // ParentId is changed only after both loops so that neither loop's filter picks up
                // this element.
                ParentId = newParentId;

                // Takes the slot opened above: with target 2 in a parent holding 1 to 4, those at
                // 3 and 4 become 4 and 5, and this becomes 3.
                OrderNum = targetIndex + 1;
            }
            // ReSharper restore DoNotCallOverridableMethodsInConstructor

            RefreshVisualChildrenOf(oldParentId);
            RefreshVisualChildrenOf(ParentId);

            SetCurrent();
        }

        private bool IsParentOf(int elementId)
        {
            // Walks upward from the target through VisualParent links. It returns true when the
            // target is this element itself or any of its descendants.
            var loopView = (IElementBaseView)Find(elementId);

            // The walk ends at an element with Id 0 or where no parent is found.
            while (loopView != null && loopView.Id != 0)
            {
                if (loopView.Id == Id)
                {
                    return true;
                }
                loopView = (IElementBaseView)loopView.VisualParent;
            }
            return false;
        }

        /// <summary>
        /// Méthode virtuelle de suppression de l'élément courant
        /// </summary>
        public virtual void Delete()
        {
            //suppression des libertés
            string dataValueIdOfAttribute = null;
            PamlDesignerModule module;
            // Bound attributes reference shared data values; before the element disappears, each
            // such value is removed unless another element still uses it.
            foreach (IAttributeBaseView attributeView in (ListView<IViewBase<AttributeBase>>)Attributes)
            {
                if (attributeView.IsBinded)
                {
                    // L'attribut est Bindé
                    dataValueIdOfAttribute = attributeView.ValueId;
                    CleanValue(dataValueIdOfAttribute);
                }
            }

            // Children are deleted first, depth-first, so the whole subtree leaves the flat list.
            BeginEdit();

            //récursivité sur les enfants visuels
            foreach (IElementBaseView childElement in VisualChildren)
            {
                childElement.Delete();
            }

            // renumérotation des frères
            int newOrderNum = 1;
            IElementBaseView currentElement = null;
            // Remaining siblings are renumbered 1, 2, 3 and so on, skipping this element, which
            // closes the gap it leaves.
            foreach (IElementBaseView visualSibling in GetVisualSiblings())
            {
                if (visualSibling.Id != Id)
                {
                    visualSibling.BeginEdit();
                    visualSibling.OrderNum = newOrderNum++;
                    // The sibling that takes over this element's position becomes the next
                    // selection. With siblings 1, 2 and 3 and the deleted one at 2, the former
                    // third becomes 2 and is chosen.
                    if (visualSibling.OrderNum == OrderNum)
                    {
                        currentElement = visualSibling;
                    }
                }
            }

            // suppression de l'élément dans la liste
            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            module = Module as PamlDesignerModule;
            // Removing the entity from the root's flat list is what detaches the element; views of
            // other elements are untouched.
            module.RootElement.Entity.Elements.Remove(Entity);
            // ReSharper restore DoNotCallOverridableMethodsInConstructor

            // rafraichissement des noeuds de l'arbre
            RefreshVisualChildrenOf(ParentId);

            // The selection is moved only when the parent node is expanded.
            if (((IElementBaseView)VisualParent).IsExpanded)
            {
                // repositionner le pointeur sur un nouvel element
                if (currentElement == null)
                {
                    // When the deleted node was last, no sibling takes its number, so the
                    // selection falls back to the last remaining sibling, if there is one.
                    var siblings = GetVisualSiblings();
                    if (siblings.Any())
                    {
                        currentElement = (IElementBaseView)siblings.Last();
                    }
                }

                if (currentElement != null) currentElement.SetCurrent();
            }
        }

        #region data binding

        /// <summary>
        /// Supprimer une donnée de la bibliothèque donnée
        /// </summary>
        /// <param name="dataValueId"></param>
        public void CleanValue(string dataValueId)
        {
            // Null means the attribute has no value id, so there is nothing to remove.
            if (dataValueId == null)
            {
                return;
            }
            // A data value is shared: it is kept if any other element still has a bound attribute
            // with the same ValueId, compared ignoring case.
            bool valueIsReferencedElsewhere = false;

            foreach (IElementBaseView element in AllElements)
            {
                foreach (IAttributeBaseView attribute in (ListView<IViewBase<AttributeBase>>)element.Attributes)
                {
                    if (element != this && attribute.IsBinded && string.Equals(attribute.ValueId, dataValueId, StringComparison.OrdinalIgnoreCase))
                    {
                        // si la libertée est encore utilisée ailleurs, il ne faut pas la supprimer
                        valueIsReferencedElsewhere = true;
                        break;
                    }
                }
                if (valueIsReferencedElsewhere)
                {
                    break;
                }
            }

            // Bound ids may be wrapped in braces, as Label writes them; the braces are stripped
            // before matching the Id attribute of the stored values.
            dataValueId = dataValueId.Trim(new[] { '{', '}' });
            if (!valueIsReferencedElsewhere)
            {
                BeginEdit();
                // The values live as children of the element named Values directly under the root
                // element. The first such element is used, and its children are searched for an Id
                // attribute equal to the value id.
                bool found = false;

                //la libertée n'est plus referencee, il faut la supprimer
                var dataValueRow =
                    FindAll(ElementBase.ROOTELEMENTID, "Values").FirstOrDefault() as IElementBaseView;

                // Cherche l'élément dont l'identifiant a la valeur passée en paramètre
                foreach (IElementBaseView child in dataValueRow.VisualChildren)
                {
                    foreach (IAttributeBaseView attributeView in (ListView<IViewBase<AttributeBase>>)child.Attributes)
                    {
                        // Only the attribute named Id is compared. The inner loop stops at the
                        // first Id attribute whether or not it matches.
                        if (string.Equals(attributeView.Name, "Id", StringComparison.OrdinalIgnoreCase))
                        {
                            if (string.Equals(((StringAttributeView)attributeView).Value, dataValueId, StringComparison.OrdinalIgnoreCase))
                            {
                                // Deleting the value element goes through Delete, so its own bound
                                // attributes and children are cleaned the same way.
                                child.Delete();
                                found = true;
                            }
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
            }
        }


        #endregion data binding

        /// <summary>
        /// Indique si la commande DeleteElementCommand peut être exécutée
        /// </summary>
        /// <param name="viewToDelete">Paramètre passé par la classe implémentant la vue</param>
        static bool DeleteElementCommandCanExecute(IElementBaseView viewToDelete)
        {
            // Deletion is allowed only when the view says so; IsDeleteAllowed is false unless a
            // subclass overrides it.
            return viewToDelete != null && viewToDelete.IsDeleteAllowed;
        }

        /// <summary>
        /// Action exécutée si la commande DeleteElementCommand est déclenchée
        /// </summary>
        /// <param name="viewToDelete">Paramètre passé par la classe implémentant la vue</param>
        static void DeleteElementCommandExecute(IElementBaseView viewToDelete)
        {
            viewToDelete.Delete();
        }

        /// <summary>
        /// Action exécutée si la commande CopyElementCommand est déclenchée
        /// </summary>
        /// <param name="viewToCopy">Paramètre passé par la classe implémentant la vue</param>
        static void CopyElementCommandExecute(IElementBaseView viewToCopy)
        {
            viewToCopy.Copy(EditingAction.Copy);
        }

        public void Copy(EditingAction editingAction)
        {
            // The clipboard is static, so one copied or cut subtree is shared across the whole
            // designer.
            PamlDesignerClipboard.EditingAction = editingAction;
            // Stores a detached clone of this element and its subtree: the element itself first,
            // then each child subtree in OrderNum order. Later edits of the original do not change
            // the clipboard.
            PamlDesignerClipboard.CopiedElement = CloneElementAndChildren(-1);
        }

        /// <summary>
        /// Action exécutée si la commande CutElementCommand est déclenchée
        /// </summary>
        /// <param name="viewToCut">Paramètre passé par la classe implémentant la vue</param>
        static void CutElementCommandExecute(IElementBaseView viewToCut)
        {
            viewToCut.Copy(EditingAction.Cut);
        }

        /// <summary>
        /// Action exécutée si la commande PasteElementCommand est déclenchée
        /// </summary>
        /// <param name="parentView">Paramètre passé par la classe implémentant la vue</param>
        static void PasteElementCommandExecute(IElementBaseView parentView)
        {
            parentView.PasteIn();
        }

        public virtual void PasteIn()
        {
            // An empty or null clipboard makes paste do nothing.
            if (PamlDesignerClipboard.CopiedElement == null ||
                !PamlDesignerClipboard.CopiedElement.Any())
            {
                return;
            }
            // The first entry is the root of the copied subtree; it is used to find the registered
            // descriptor and to check that this element may contain it.
            var elementToAdd = PamlDesignerClipboard.CopiedElement.First();

            // Descriptors are matched on the exact runtime entity type, so an element whose type
            // is not registered cannot be pasted.
            var itemDescriptors = PamlDesignerModule.PamlDesignerItemDescriptors.Where(item => item.EntityType == elementToAdd.GetType());
            if (itemDescriptors == null || !itemDescriptors.Any())
            {
                return;
            }

            // On refusal, a warning naming the copied element and this element's label is shown
            // and nothing changes.
            if (!CanBeAParentOf(itemDescriptors.First().EntityViewType))
            {
                DialogBox.Warning(
                    string.Format(CultureInfo.InvariantCulture,
                                  FrameworkResources.Instance.
                                      GetString("Transformer.PamlDesignerControl.CantAddElementIn"), elementToAdd.Name,
                                  Label));
                return;
            }

            BeginEdit();

            // A cut moves the original element instead of inserting a clone. CutIn then resets the
            // action to None, so a second paste of the same cut does nothing.
            if (PamlDesignerClipboard.EditingAction == EditingAction.Cut)
            {
                CutIn();
            }

            if (PamlDesignerClipboard.EditingAction == EditingAction.Copy)
            {
                var module = Module as PamlDesignerModule;
                if (PamlDesignerClipboard.CopiedElement == null)
                {
                    return;
                }
                IEnumerable<ElementBase> copiedElements = PamlDesignerClipboard.CopiedElement;
                // Each paste clones the clipboard again, so pasting twice gives two independent
                // subtrees.
                IEnumerable<ElementBase> clonedElements = CloneElements(copiedElements);
                // New Ids are given from the root of the copy downward, and the ParentId links
                // inside the copy are rewritten to match, so the copy does not collide with the
                // original.
                SetNewId(clonedElements.First(), clonedElements);
                // Only the root of the copy is attached here; its descendants keep pointing at
                // their rewritten parents.
                clonedElements.First().ParentId = Id;
                module.RootElement.Entity.Elements.AddRange(clonedElements);
                // The root of the copy is appended after the existing children; the entities are
                // already in the flat list, so the maximum is taken over the children as they are
                // now.
                clonedElements.First().OrderNum = VisualChildren.Max(item => ((IElementBaseView)item).OrderNum) + 1;
                RefreshVisualChildren();
            }
        }

        private void SetNewId(ElementBase parentElement, IEnumerable<ElementBase> elementHierarchy)
        {
            // The old Id is kept because the children still point at it until they are re-parented
            // below.
            int oldId = parentElement.Id;
            parentElement.SetNewId();
            // Depth-first: each child is pointed at the new Id of its parent, then renumbered in
            // turn along with its own children. This relies on Ids being unique within the copied
            // hierarchy.
            foreach (var childElement in elementHierarchy.Where(element => element.ParentId == oldId))
            {
                childElement.ParentId = parentElement.Id;
                SetNewId(childElement, elementHierarchy);
            }
        }

        #region menus contextuels

        /// <summary>
        /// Levée avant de remplir le menu contextuel
        /// </summary>
        public event EventHandler<FilterElementOrAttributeEventArgs> ContextMenuItemAdding;

        /// <summary>
        /// Permet de modifier le nom de du noeud avant son ajout au menu contextuel
        /// </summary>
        /// <param name="newActionName">Le nom courrant du noeud</param>
        /// <returns>Les arguments de l'évènement (null si aucun abonné)</returns>
        public FilterElementOrAttributeEventArgs RaiseContextMenuItemAdding(string newActionName)
        {
            // Returns null when there are no subscribers. Handlers receive the proposed name in
            // NodeName and may change it in the returned arguments.
            FilterElementOrAttributeEventArgs eventArgs = null;
            if (ContextMenuItemAdding != null)
            {
                eventArgs = new FilterElementOrAttributeEventArgs {NodeName = newActionName};
                ContextMenuItemAdding(this, eventArgs);
            }
            return eventArgs;
        }

        #endregion menus contextuels

        /// <summary>
        /// Nom XML de l'attribut qui est utilisé pour "renommer" un noeud (ex: Paml_Constantes.NULLABLE_ATTRIBUTE ) 
        /// </summary>
        protected virtual string AttributeNameForLabel
        {
            get
            {
                // By default the label shows the value of the element's Id attribute; subclasses
                // return another attribute name, or an empty one to show no value.
                return "Id";
            }
        }

        protected virtual bool DisplayAttributeNameInLabel
        {
            get
            {
                // When true, the label shows the attribute name as well, as in Label (Id=x)
                // instead of Label (x).
                return false;
            }
        }

        public virtual string Label
        {
            get
            {
                // The base text is computed once. Changes to the resource, the name or the debug
                // mode are not picked up after the first read.
                if (_label == null)
                {
                    string resourceLabel = FrameworkResources.Instance.GetString(LabelResourceId);
                    // A resource lookup that returns nothing or just echoes its key counts as
                    // missing, and the element's Name is used instead.
                    if (!string.IsNullOrEmpty(resourceLabel) && !string.Equals(LabelResourceId, resourceLabel, StringComparison.OrdinalIgnoreCase))
                    {
                        _label = resourceLabel.Trim();
                    }
                    else
                    {
                        _label = Name;
                    }
                    var module = Module as PamlDesignerModule;
                    if (module != null && module.DebugMode)
                    {
                        // In debug mode the base label is prefixed with the node id, for example
                        // NodeId=12 Table.
                        _label = string.Format("NodeId={0} {1}", Id, _label);
                    }
                }

                if (!string.IsNullOrEmpty(AttributeNameForLabel) && Entity != null)
                {
                    AttributeBase attributeResource = ((ElementBase)UpdatingEntity).GetAttributeByName(AttributeNameForLabel);
                    // Only a non-default attribute value is shown. A bound value is shown as its
                    // ValueId in braces; otherwise its string form is used.
                    if (attributeResource != null && !attributeResource.IsDefaultValue)
                    {
                        string valueResource = null;
                        if (!attributeResource.IsDefaultValue && attributeResource.IsBinded)
                        {
                            valueResource = "{" + attributeResource.ValueId + "}";
                        }
                        else
                        {
                            valueResource = attributeResource.GetStringFromValue();
                        }
                        if (valueResource != null)
                        {
                            if (DisplayAttributeNameInLabel)
                            {
                                return string.Format(CultureInfo.InvariantCulture, "{0} ({1}={2})", _label,
                                    AttributeNameForLabel, valueResource);
                            }
                            // For an element labelled Table whose Id attribute holds Clients, the
                            // result is Table (Clients).
                            return string.Format(CultureInfo.InvariantCulture, "{0} ({1})", _label, valueResource);
                        }
                    }
                    else
                    {
                        //Bizarrement, pour le composant attribut on est obligé d'utiliser l'attribut "Value"
                        //au lieu de l'attribut "Nullable".
                        //Cependant si le composant est "Nullable" on doit ajouter "Nullable" dans le Label
                        //pour montrer qu'on aui-même change le sens de cet attribut depuis le composant attribut
                        var attributeValue = ((ElementBase)UpdatingEntity).GetAttributeByName("Value");
                        // Taken when the label attribute is missing or still at its default value.
                        // A non-default Value attribute is then shown as DataValue=..., using the
                        // same bound or plain rules.
                        if (attributeValue != null && !attributeValue.IsDefaultValue)
                        {
                            string valueValue = null;
                            if (!attributeValue.IsDefaultValue && attributeValue.IsBinded)
                            {
                                valueValue = "{" + attributeValue.ValueId + "}";
                            }
                            else
                            {
                                valueValue = attributeValue.GetStringFromValue();
                            }
                            if (valueValue != null)
                            {
                                return string.Format(CultureInfo.InvariantCulture, "{0} ({1}={2})", _label,
                                    "DataValue", valueValue);
                            }
                        }
                    }
                }
                // Without a value to show, only the cached base label is returned.
                return _label;
            }
        }

        public string Documentation
        {
            get
            {
                // Looked up once; a missing or key-echoing resource leaves null, and the flag
                // prevents repeated lookups.
                if (_documentation == null && !_documentationSearched)
                {
                    string resourceDocumentation = FrameworkResources.Instance.GetString(DocumentationResourceId);
                    if (!string.IsNullOrEmpty(resourceDocumentation) && !string.Equals(DocumentationResourceId, resourceDocumentation, StringComparison.OrdinalIgnoreCase))
                    {
                        _documentation = resourceDocumentation.Trim();
                    }
                    else
                    {
                        _documentation = null;
                    }
                    _documentationSearched = true;
                }
                return _documentation;
            }
        }

        public virtual string LabelResourceId
        {
            // Built from the element name, so for Name Table the key is
            // PamlSchema.Element_Table_Name; Label uses it and falls back to Name when it is not
            // found.
            get { return "PamlSchema.Element_" + Name + "_Name"; }
        }

        public virtual string DocumentationResourceId
        {
            get { return "PamlSchema.Element_" + Name + "_Documentation"; }
        }

        public virtual string IconResourceId
        {
            get
            {
                // Default theme resource key for the icon; subclasses override it to choose
                // another icon.
                return "IconeBilan";
            }
        }

        public virtual bool AllowDrop
        {
            get
            {
                // Dropping is accepted when either this element or its parent can take children;
                // the parent view is cast to PamlElementView to read its setting.
                if (ParentView != null)
                {
                    return AllowAddingChild || ((PamlElementView)ParentView).AllowAddingChild;
                }
                return AllowAddingChild;
            }
        }

        public virtual bool AllowAddingChild
        {
            get
            {
                // Adding is possible only when at least one allowed child ancestor type is
                // declared.
                return (!AllowedChildrenAncestorsTypes.IsNullOrEmpty());
            }
        }

        public virtual bool HeaderIsReadOnly
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Positionner le pointeur courant de l'application vers l'élément courant
        /// </summary>
        public void SetCurrent()
        {
            ((PamlDesignerModule)Module).CurrentElement = this;
        }

        /// <summary>
        /// Trouver la liste des IView du nom de la vue passée en paramètre.
        /// </summary>
        /// <param name="parentId">id du parent des vues recherchées</param>
        /// <param name="elementName">nom de la vue recherchée dans la collection</param>
        /// <returns>les vues enfants du parent dont le Name correspond au nom recherché</returns>
        public IEnumerable<IViewBase<ElementBase>> FindAll(int parentId, string elementName)
        {
            // Finds direct children of the given parent by name, ignoring case; CleanValue uses it
            // to find the Values element under the root.
            return AllElements.Where(view => ((IElementBaseView)view).ParentId == parentId && string.Equals(((IElementBaseView)view).Name, elementName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Trouver un élément dans la liste des éléments selon son id en se basant sur les éléments visuels.
        /// </summary>
        /// <param name="elementId">l'id de l'element à trouver</param>
        /// <returns></returns>
        public IViewBase<ElementBase> Find(int elementId)
        {
            // Searches the whole flat list by Id; it returns null when no element matches.
            return AllElements.Where(view => ((IElementBaseView)view).Id == elementId).FirstOrDefault();
        }

        /// <summary>
        /// Trouver un attribut d'après son nom
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IAttributeBaseView GetAttributeByName(string name)
        {
            // ReSharper disable ForeachCanBeConvertedToQueryUsingAnotherGetEnumerator
            foreach (IAttributeBaseView attributeView in (ListView<IViewBase<AttributeBase>>)Attributes)
            // ReSharper restore ForeachCanBeConvertedToQueryUsingAnotherGetEnumerator
            {
                // Attribute names are compared ignoring case; null is returned when none matches.
                if (string.Equals(attributeView.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return attributeView;
                }
            }
            return null;
        }

        /// <summary>
        /// REcupère le chemin de l'élément dans le paml
        /// </summary>
        /// <returns></returns>
        public string GetPamlPath()
        {
            IElementBaseView currentView = this;
            var pamlPathBuilder = new StringBuilder();
            // The path is built from this element upward. Each segment is the name with its rank
            // among same-named siblings, and ancestors are inserted at the front, giving for
            // example [Table_0].[Column_2].
            pamlPathBuilder.Append(string.Format(CultureInfo.InvariantCulture, "[{0}]", GetUniqueName(currentView)));
            currentView = (IElementBaseView)currentView.VisualParent;
            // The walk stops at the root element or when no parent is found, so the root never
            // appears in the path.
            while (currentView != null && currentView.Id != ElementBase.ROOTELEMENTID)
            {
                string uniqueName = GetUniqueName(currentView);
                if (uniqueName != null)
                {
                    // Each ancestor is prepended with a trailing dot so that the segments stay in
                    // top-down order.
                    pamlPathBuilder.Insert(0, string.Format(CultureInfo.InvariantCulture, "[{0}].", uniqueName));
                }
                currentView = (IElementBaseView)currentView.VisualParent;
            }
            return pamlPathBuilder.ToString();
        }

        private static string GetUniqueName(IElementBaseView node)
        {
            var parentView = (IElementBaseView)node.VisualParent;
            // The index counts the earlier siblings with the same name, ignoring case: among Col,
            // Row and Col, the second Col gets Col_1.
            var index = 0;
            if (parentView != null)
            {
                foreach (IElementBaseView visualChild in parentView.VisualChildren)
                {
                    // The node is recognised among its siblings by reference.
                    if (visualChild == node)
                    {
                        return node.Name + "_" + index.ToString(CultureInfo.InvariantCulture);
                    }
                    if (string.Equals(visualChild.Name, node.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        index++;
                    }
                }
            }
            // A node with no visual parent, or not found among its parent's children, gets the
            // count reached so far, which is _0 when there is no parent.
            return node.Name + "_" + index.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retourne un clone de cet élément ainsi que ses enfants
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public IEnumerable<ElementBase> CloneElementAndChildren(int parentId)
        {
            var elementList = new List<ElementBase>();
            // The ParentId is set on this clone from the caller's argument; Copy passes -1, and
            // PasteIn later replaces the root's parent with the paste target.
            ElementBase clonedCopiedElement = CloneElement();
            clonedCopiedElement.ParentId = parentId;
            elementList.Add(CloneElement());
            foreach (IElementBaseView childView in VisualChildren)
            {
                // Each child subtree is cloned recursively and appended, so the list holds every
                // element of the subtree with each element before its descendants.
                IEnumerable<ElementBase> childAndDescendant = childView.CloneElementAndChildren(clonedCopiedElement.Id);
                elementList.AddRange(childAndDescendant);
            }
            return elementList;
        }

        private static IEnumerable<ElementBase> CloneElements(IEnumerable<ElementBase> source)
        {
            var clones = new List<ElementBase>();
            // Clones keep the order of the source, so the first clone is still the root of the
            // copied subtree.
            foreach (ElementBase item in source)
            {
                clones.Add(CloneElement(item));
            }
            return clones;
        }

        private ElementBase CloneElement()
        {

            var clonedElement = CloneElement(Entity);
           
            return clonedElement;
        }

        private static ElementBase CloneElement(ElementBase element)
        {
            // The clone has the same runtime type as the source, which must have a parameterless
            // constructor.
            var clonedElement = Activator.CreateInstance(element.GetType()) as ElementBase;
            CloneableManager.DeepCopy(element, clonedElement);
            // Attributes are deep-copied separately and assigned after the general copy, so the
            // clone gets its own attribute objects.
            clonedElement.Attributes = CloneableManager.DeepCopy(element.Attributes);
            return clonedElement;
        }

        /// <summary>
        /// Indique si l'élément peut être supprimé
        /// </summary>
        public virtual bool IsDeleteAllowed
        {
            get
            {
                // Elements cannot be deleted unless a subclass overrides this; it controls both
                // the context menu entry and the delete command.
                return false;
            }
        }

        /// <summary>
        /// Coupe l'élément qui à été copié précédemment et l'insère en tant qu'enfant du noeud courant
        /// </summary>
        public void CutIn()
        {
            if (PamlDesignerClipboard.CopiedElement != null)
            {
                // The live element to move is found by the Id of the first clipboard entry, the
                // root of the cut subtree, and is moved under this element with MoveTo.
                var foundElement =
                    Find(PamlDesignerClipboard.CopiedElement.First().Id) as IElementBaseView;
                foundElement.MoveTo(Id);
                // Resetting the action ends the cut, so later pastes of the same clipboard are
                // ignored by PasteIn.
                PamlDesignerClipboard.EditingAction = EditingAction.None;
            }
        }

        #endregion Members

        #region PropertyHandlers

        private void AttributesProperty_Created(object sender, ListPropertyEventArgs<IViewBase<AttributeBase>> e)
        {
            // Called when the attribute list view is created; the attributes whose names appear in
            // the returned list are hidden in the editor.
            IEnumerable<string> list = GetHiddenInEditorAttributes();
            if (list != null && list.Any())
            {
                foreach (IAttributeBaseView attribute in (IEnumerable<IViewBase<AttributeBase>>)e.ListView)
                {
                    if (list.Contains(attribute.Name))
                    {
                        attribute.IsVisibleInEditor = false;
                    }
                }
            }
        }

        protected virtual IEnumerable<string> GetHiddenInEditorAttributes()
        {
            // Null by default, which hides no attribute.
            return null;
        }

        private void ParentIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<T, ElementBaseView<T>, int> e)
        {
            //l'élément est déplacé, on rafraichie l'arbre
            RefreshVisualChildrenOf(e.OldValue);
            // Both the old and the new parent lose or gain a child when ParentId changes, so both
            // lists are refreshed.
            RefreshVisualChildrenOf(e.CurrentValue);
        }

        #endregion PropertyHandlers
    }
}
