/*
 * Configures the designer view for a tab control's items element. Tab item models join the base
 * list of included child types, and tab item views are the only listed child ancestor type. The
 * closed subclass binds the view to the items model type.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class TabControl_ItemsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.TabControl_ItemsElement
    {

        public override IList<Type> IncludedChildrenTypes
        {
            get
            {
                // The base list is kept and extended rather than replaced, with the tab item model
                // appended at the end.
                var l = base.IncludedChildrenTypes;
                l.Add(typeof(Lanlavik.Transformer.Paml.Designer.Model.TabItemElement)); // rajoute le tabitem à la liste
                return l;
            }
            
        }

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
           get
            {
                // A fresh single-item list is built on each get.
                var l = new List<Type>();
                l.Add(typeof(TabItemElementView));
                return l;
            }
        }
    }

    public class TabControl_ItemsElementView: TabControl_ItemsElementView<Lanlavik.Transformer.Paml.Designer.Model.TabControl_ItemsElement>
    {

    }
}
