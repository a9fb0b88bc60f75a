/*
 * Configures the designer view for a form element: which types its children's ancestors may or may
 * not include, that drops are refused, and which attributes the editor hides. The closed subclass
 * binds it to the form model type.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class FormElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.FormElement
    {

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                // Lists two view types and the table panel model type.
                var l = new List<Type>();
                l.Add(typeof(ControlTypeView));
                l.Add(typeof(Lanlavik.Transformer.Paml.Designer.Model.TablePanelElement));
                l.Add(typeof(TabControlElementView));
                return l;
            }
        }

        public override IEnumerable<Type> UnallowedChildrenAncestorsTypes
        {
            get
            {
                // Tab item views are the one listed exclusion.
                var l = new List<Type>();
                l.Add(typeof(TabItemElementView));
                return l;
            }
        }

        /// <summary>
        /// Always false for a form.
        /// </summary>
        public override bool AllowDrop => false;

        protected override IEnumerable<string> GetHiddenInEditorAttributes()
        {
            // A new list holding these two attribute names is returned on each call.
            return new List<string>() { "Title", "ResizeMode" };
        }

    }


    public class FormElementView: FormElementView<Lanlavik.Transformer.Paml.Designer.Model.FormElement>
    {
    }

}
