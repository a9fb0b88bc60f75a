/*
 * Defines the designer view for a context menu's items element, as a generic class bound to the
 * model type plus a closed subclass for that exact model type.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class ContextMenu_ItemsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.ContextMenu_ItemsElement
    {

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                // A new single-item list is built on each get, naming the context menu view.
                var l = new List<Type>();
                l.Add(typeof(ContextMenuElementView));
                return l;
            }
        }
    }

    public class ContextMenu_ItemsElementView : ContextMenu_ItemsElementView<Lanlavik.Transformer.Paml.Designer.Model.ContextMenu_ItemsElement>
    {
    }
}
