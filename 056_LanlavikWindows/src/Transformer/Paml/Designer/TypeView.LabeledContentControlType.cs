/*
 * Views for labeled content controls hold at most one visual child: adding and dropping are
 * refused once any child exists. They also name the view types allowed and refused as children,
 * building a new list on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class LabeledContentControlTypeView<TElement> : ControlTypeView<TElement> where TElement : LabeledContentControlType
    {
        protected LabeledContentControlTypeView() { }

        public override bool AllowAddingChild
        {
            get
            {
                // S’il y a déjà un enfant dans la cellule
                return !VisualChildren.Any();
            }
        }
        /// <summary>
        /// Allowed child types are control views, tab controls and table panels.
        /// </summary>
        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                var allowedTypes = new List<Type>();

                allowedTypes.Add(typeof(ControlTypeView));
                allowedTypes.Add(typeof(TabControlElementView));
                allowedTypes.Add(typeof(TablePanelElementView));

                return allowedTypes;
            }
        }
        /// <summary>
        /// Input and tab item views are named as refused children.
        /// </summary>
        public override IEnumerable<Type> UnallowedChildrenAncestorsTypes
        {
            get
            {
                var unallowedTypes = new List<Type>();

                unallowedTypes.Add(typeof(InputElementView));
                unallowedTypes.Add(typeof(TabItemElementView));

                return unallowedTypes;
            }
        }
        /// <summary>
        /// A drop needs both the base rule and an empty view; once a child exists, no drop is
        /// accepted.
        /// </summary>
        public override bool AllowDrop
        {
            get
            {
                return base.AllowDrop && !VisualChildren.Any();
            }
        }
    }
}
