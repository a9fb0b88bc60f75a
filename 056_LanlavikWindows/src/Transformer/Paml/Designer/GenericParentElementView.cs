using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class GenericParent_ValueElementView : ElementBaseView<Lanlavik.Transformer.Paml.Designer.Model.ElementBase> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
    {


        /// <summary>
        /// Only value views are accepted under this generic parent.
        /// </summary>
        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                var l = new List<Type>();
                l.Add(typeof(ValueElementView));
                return l;
            }
        }


    }

    /// <summary>
    /// No overrides, so every rule comes from the base view.
    /// </summary>
    public class GenericParent_ContextMenuElementView : ElementBaseView<Lanlavik.Transformer.Paml.Designer.Model.ElementBase> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
    {
    }

    public class GenericParent_SettingsElementView : ElementBaseView<Lanlavik.Transformer.Paml.Designer.Model.ElementBase> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
    {
        /// <summary>
        /// Only input setting views are accepted under the settings parent.
        /// </summary>
        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                var l = new List<Type>();
                l.Add(typeof(InputSettingBaseTypeView));
                return l;
            }
        }

        /// <summary>
        /// The settings parent can be deleted from the tree.
        /// </summary>
        public override bool IsDeleteAllowed => true;

    }
}
