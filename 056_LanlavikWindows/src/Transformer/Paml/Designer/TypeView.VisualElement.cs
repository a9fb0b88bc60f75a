/*
 * Visual element views add cut and copy to the context menu and always allow deletion; the control
 * and panel view bases build on this class.
 */
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class VisualElementTypeView<TElement> : ElementBaseView<TElement> where TElement : VisualElementType
    {
        protected VisualElementTypeView() { }

        public override System.Collections.Generic.IList<Action> ContextMenu 
        {
            get
            {
                // When the base supplies no menu a new list is started; otherwise cut and copy are
                // appended after the base list's own actions.
                var contextmenu = base.ContextMenu ?? new List<Action>();

                contextmenu.Add(ContextMenuGenerationHelper.GetCutComponentAction(this));
                contextmenu.Add(ContextMenuGenerationHelper.GetCopyComponentAction(this));

                return contextmenu;
            }
        }

        public override bool IsDeleteAllowed {
            get {
                return true;
            }
        }
    }
}
