/*
 * Handles adding children in the designer view for an input settings element. After the base view
 * adds a child, the new view gets an Id built from its name and a count of existing same-named
 * siblings. The children are then refreshed and the new view is made current.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class InputSettingsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.InputSettingsElement
    {



        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                var l = new List<Type>();
                l.Add(typeof(InputSettingBaseTypeView));
                return l;
            }
        }

        public override IElementBaseView AddChild(Lanlavik.Transformer.Paml.Designer.Model.ElementBase childElement)
        {
            // A null child is rejected before any counting or adding.
            if (childElement is null)
                return null;

            // The count is taken before the base add, so the new child is not counted; siblings
            // match on Name only.
            int nbrChildrenWithSameType = 0;

            foreach (IElementBaseView ivm in this.VisualChildren)
            {
                if (ivm.Name == childElement.Name)
                    nbrChildrenWithSameType += 1;
            }

            IElementBaseView vmQueried = base.AddChild(childElement);

            // A null from the base add is passed through without setting an Id.
            if (vmQueried is null)
                return null;

            // For example, with two existing children named X the count is 2 and the Id becomes
            // X3; the invariant culture keeps the digits independent of locale.
            string nextId = vmQueried.Name + (nbrChildrenWithSameType + 1).ToString(CultureInfo.InvariantCulture);
            StringAttributeView attIdVM = (StringAttributeView)vmQueried.GetAttributeByName("Id");
            ((Lanlavik.Data.OwnedEditableObjectBase)attIdVM).BeginEdit();
            attIdVM.Value = nextId;

            // The children are refreshed before the new view is made current.
            RefreshVisualChildren();
            vmQueried.SetCurrent();


            return vmQueried;
        }

    }


    public class InputSettingsElementView: InputSettingsElementView<Lanlavik.Transformer.Paml.Designer.Model.InputSettingsElement>
    {
    }
}
