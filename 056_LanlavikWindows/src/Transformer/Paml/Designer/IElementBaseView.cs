namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    using Lanlavik.Data;
    using Lanlavik.Transformer.Paml.Designer.Model;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;

    /// <summary>
    /// IElementBaseView interface
    /// </summary>
    public interface IElementBaseView
    {
        #region properties

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        int Id
        {
            // Identifier used by Find, MoveTo and the ParentId of child elements.
            get;
        }

        /// <summary>
        /// Gets the parent id.
        /// </summary>
        /// <value>The parent id.</value>
        int ParentId
        {
            // Id of the parent element; changing it moves the element in the tree.
            get; 
            set;
        }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <value>The order.</value>
        int OrderNum
        {
            // Position of the element among its siblings, used by MoveToPrevious and MoveToNext.
            get;
            set;
        }

        /// <summary>
        /// Label of the synthetize representation
        /// </summary>
        /// <value>The label.</value>
        string Label
        {
            // Short label used in the tree representation.
            get;
        }

        /// <summary>
        /// Name of this element
        /// </summary>
        /// <value>The name.</value>
        string Name
        {
            // Element name, matched by FindAll.
            get;
        }

        /// <summary>
        /// Gets a value indicating whether [allow add child].
        /// </summary>
        /// <value><c>true</c> if [allow add child]; otherwise, <c>false</c>.</value>
        bool AllowAddingChild
        {
            // When false, no child can be added under this element.
            get;
        }

        /// <summary>
        /// Gets a value indicating whether [all children types allows in the current element view].
        /// </summary>
        /// <value>true </value>
        IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            // Types allowed as children or child ancestors; CanBeAParentOf rejects types outside
            // this list.
            get;
        }

        /// <summary>
        /// Gets the unallowed children ancestors types.
        /// </summary>
        /// <value>The unallowed children ancestors types.</value>
        IEnumerable<Type> UnallowedChildrenAncestorsTypes
        {
            // Types explicitly excluded as children or child ancestors.
            get;
        }

        /// <summary>
        /// Gets the attributes.
        /// </summary>
        /// <value>The attributes.</value>
        IListView Attributes
        {
            // Attributes of the element shown in the editor.
            get;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is delete allowed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is delete allowed; otherwise, <c>false</c>.
        /// </value>
        bool IsDeleteAllowed { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is expaneded.
        /// </summary>
        /// <value><c>true</c> if this instance is expaneded; otherwise, <c>false</c>.</value>
        bool IsExpanded
        {
            // True when the element is expanded in the tree.
            get;
        }

        /// <summary>
        /// Gets the included children types.
        /// </summary>
        /// <value>The included children types.</value>
        IList<Type> IncludedChildrenTypes
        {
            // Child types that are included under this element.
            get;
        }

        /// <summary>
        /// Gets the visual parent.
        /// </summary>
        /// <value>The visual parent.</value>
        IViewBase<ElementBase> VisualParent
        {
            // Visual parent of the element in the tree.
            get;
        }

        /// <summary>
        /// Gets the visual children.
        /// </summary>
        /// <value>The visual children.</value>
        IEnumerable<IViewBase<ElementBase>> VisualChildren
        {
            // Visual children; call RefreshVisualChildren after structural changes so they stay
            // current.
            get;
        }

        #endregion

        #region methods

        /// <summary>
        /// Permet de recupérer un attribut passé par son nom "name" pour modification dans la double collection "attributes"
        /// </summary>
        /// <param name="name">name of attribute searching</param>
        IAttributeBaseView GetAttributeByName(string name);

        /// <summary>
        /// Detete Element Event
        /// </summary>
        void Delete();

        /// <summary>
        /// Move to the previous position
        /// </summary>
        void MoveToPrevious();

        /// <summary>
        /// Move to the next position
        /// </summary>
        void MoveToNext();
        
        /// <summary>
        /// Indique si l'element est en derniere position dans ses parents
        /// </summary>
        /// <returns>true si Element est en derniere position</returns>
        bool IsLastSibling();

        /// <summary>
        /// Positionne cet élément comme étant selectionné dans l'arbre du TransformationEditor
        /// </summary>
        void SetCurrent();

        /// <summary>
        /// Move this element to a new parent
        /// </summary>
        /// <param name="newParentId">New parent id</param>
        void MoveTo(int newParentId);
        
        /// <summary>
        /// Move this element to a new parent and new index level
        /// </summary>
        /// <param name="newParentId">New parent id</param>
        /// <param name="targetIndex">New index</param>
        void MoveToNextIndex(int newParentId, int targetIndex);

        /// <summary>
        /// Refreshes the visual children.
        /// </summary>
        void RefreshVisualChildren();

        /// <summary>
        /// Adds a child. Doesn't check if the child type is in the alloweds types.
        /// </summary>
        /// <param name="childElement">Child element.</param>
        IElementBaseView AddChild(ElementBase childElement);

        /// <summary>
        /// Returns if the current element can by a parent of the child candidate. return false if the child type candidate is not in the allowed types list
        /// </summary>
        /// <param name="childCandidateType">New type.</param>
        /// <returns>return true if the current element can by a parent of the child candidate.</returns>
        bool CanBeAParentOf(Type childCandidateType);

        /// <summary>
        /// Finds all visual components that have the parent ID and the element name pass by parameters
        /// </summary>
        /// <param name="parentId">id of the paml parent resource</param>
        /// <param name="elementName">name of the html element</param>
        /// <returns>Collection of componants</returns>
        IEnumerable<IViewBase<ElementBase>> FindAll(int parentId, string elementName);

        /// <summary>
        /// Finds a visual component by element id
        /// </summary>
        /// <param name="elementId">unique id of the paml element ressource</param>
        /// <returns>The component</returns>
        IViewBase<ElementBase> Find(int elementId);

        /// <summary>
        /// Gets the path of the current element, made to locate an element in a Paml tree.
        /// </summary>
        /// <returns>XPath like string</returns>
        string GetPamlPath();

        /// <summary>
        /// Clones the element and children.
        /// </summary>
        /// <param name="parentId">Id of the new parent.</param>
        /// <returns>List of cloned elements.</returns>
        IEnumerable<ElementBase> CloneElementAndChildren(int parentId);

        /// <summary>
        /// Copie un element dans l'element cliqué
        /// </summary>
        void PasteIn();

        /// <summary>
        /// Couper un element dans l'élément cliqué
        /// </summary>
        void CutIn();

        /// <summary>
        /// Copie de l'élément sélectionné passé en parametre dans le tampon (element ou attribut)
        /// </summary>
        /// <param name="editingAction">The editing action.</param>
        void Copy(EditingAction editingAction);

        /// <summary>
        /// Raises the context menu item adding.
        /// </summary>
        /// <param name="newActionName">New name of Action</param>
        /// <returns>Action of Context Menu</returns>
        FilterElementOrAttributeEventArgs RaiseContextMenuItemAdding(string newActionName);

        /// <summary>
        /// Cleans the value.
        /// </summary>
        /// <param name="dataValueId">The data value id.</param>
        void CleanValue(string dataValueId);

        /// <summary>
        /// Commence l'édition de l'élément.
        /// </summary>
        void BeginEdit();
        #endregion methods

        #region events
        /// <summary>
        /// Occurs when [context menu item adding].
        /// </summary>
        event EventHandler<FilterElementOrAttributeEventArgs> ContextMenuItemAdding;
        #endregion
    }
}
