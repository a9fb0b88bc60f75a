/*
 * Views for input setting elements keep their label tied to the Id attribute and control how
 * settings are deleted and moved. A setting either sits inside an Input.Setting or
 * InputColumn.Setting wrapper, which is removed along with it, or stands elsewhere and is
 * referenced by Input and InputColumn elements through a Setting attribute of the form {Id}.
 * Deleting such a standalone setting is refused while any reference remains. Moving a setting
 * under an Input or InputColumn first creates the matching wrapper and moves the setting into it,
 * then removes the wrapper it left.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Non-generic form that fixes the element type to InputSettingBaseType; LabelProperty is typed
    /// against it.
    /// </summary>
    public abstract class InputSettingBaseTypeView : InputSettingBaseTypeView<InputSettingBaseType> 
    {
        protected InputSettingBaseTypeView() { }
    }

    public abstract class InputSettingBaseTypeView<TElement> : ParamBaseTypeView<TElement> where TElement : InputSettingBaseType
    {
        /// <summary>
        /// Définit ou modifie la valeur de <see cref="Label" />.
        /// </summary>
        public static readonly ViewValueProperty<InputSettingBaseType, InputSettingBaseTypeView, string> LabelProperty
            = new ViewValueProperty<InputSettingBaseType, InputSettingBaseTypeView, string>("Label");

        /// <summary>
        /// Hooks attribute list creation: once the list view exists, the attribute named Id is
        /// located and its property changes are watched, so edits to the Id refresh the label.
        /// </summary>
        public InputSettingBaseTypeView()
        {
            AttributesProperty.Created += (object sender, ListPropertyEventArgs<Windows.Data.Internal.IViewBase<AttributeBase>> e) =>
            {
                var idAttribute = ((IEnumerable<Windows.Data.Internal.IViewBase<AttributeBase>>)e.ListView).ToList().Find(attribute => ((IAttributeBaseView)attribute).Name == "Id");

                ((idAttribute as OwnedEditableObjectBase) as BindableObjectBase).PropertyChanged += IdAttribute_PropertyChanged;
            };
        }

        /// <summary>
        /// Only a change of the Id attribute's Value touches the label, since AttributeNameForLabel
        /// names Id; other property changes are ignored.
        /// </summary>
        private void IdAttribute_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("Label");
            }
        }

        /// <summary>
        /// Deletion is offered for every input setting; Delete itself decides whether a setting
        /// that is still referenced stays.
        /// </summary>
        public override bool IsDeleteAllowed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The label is read from the Id attribute, which is why the constructor watches that
        /// attribute's Value.
        /// </summary>
        protected override string AttributeNameForLabel
        {
            get
            {
                return "Id";
            }
        }

        /// <summary>
        /// Deletion takes one of two paths, chosen by the Name of the visual parent.
        /// </summary>
        public override void Delete()
        {
            if ((VisualParent as IElementBaseView) is IElementBaseView inputSettingView && 
                (inputSettingView.Name == "Input.Setting" || inputSettingView.Name == "InputColumn.Setting"))
            {
                // The setting is removed first and its wrapper after, so no empty Input.Setting or
                // InputColumn.Setting element is left behind.
                base.Delete();

                inputSettingView.Delete();
            }
            else
            {
                // A standalone setting is found by reference: an Input or InputColumn whose
                // Setting value is the Id in braces uses it, so Id Color is matched by Setting
                // {Color}.
                string inputId = ((StringAttributeView)GetAttributeByName("Id")).Value;

                // The query is deferred, so Any and First each scan AllElements again.
                var usingInputViews =
                    AllElements.Cast<IElementBaseView>()
                               .Where(
                                    (IElementBaseView usingInputView) => (usingInputView.Name == "Input" || usingInputView.Name == "InputColumn") &&
                                                                         ((SettingAttributeView)usingInputView.GetAttributeByName("Setting")).Value == "{" + inputId + "}"
                                );

                if (usingInputViews.Any())
                {
                    // The warning says the setting cannot be deleted because it is still in use;
                    // the first user is then made current so it can be found.
                    DialogBox.Warning("Cet inputSetting ne peut pas être supprimé, car il est encore utilisé");
                    usingInputViews.First().SetCurrent();
                }
                else
                {
                    base.Delete();
                }
            }
        }

        /// <summary>
        /// The former parent is looked up before base.MoveTo runs, while ParentId still names it; a
        /// move into an Input or InputColumn goes through a newly added setting wrapper.
        /// </summary>
        public override void MoveTo(int newParentId)
        {
            var formerParentView = Find(this.ParentId) as IElementBaseView;
            var newParentView = Find(newParentId) as IElementBaseView;
            IElementBaseView newParentView2 = null;

            if (newParentView.Name == "Input")
            {
                newParentView2 = newParentView.AddChild(new Input_SettingElement());
            }
            if (newParentView.Name == "InputColumn")
            {
                newParentView2 = newParentView.AddChild(new InputColumn_SettingElement());
            }

            // The new parent's visual children are refreshed whether or not a wrapper was added.
            RefreshVisualChildrenOf(newParentId);

            if (newParentView2 != null)
            {
                newParentView = newParentView2;
            }

            // The target is the new wrapper when one was created, otherwise the parent passed in.
            base.MoveTo(newParentView.Id);

            // The old wrapper is deleted only after the move, once this setting has left it, so a
            // setting moved out leaves no empty wrapper.
            if (formerParentView != null && (formerParentView.Name == "Input.Setting" || formerParentView.Name == "InputColumn.Setting"))
            {
                formerParentView.Delete();
            }
        }
    }
}
