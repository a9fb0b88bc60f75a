using Lanlavik.Windows.Data.Internal;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Text;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Collections;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    using Lanlavik.Windows.Input;
    using System.Linq;
    using Input = Lanlavik.Windows.Input;
    using Lanlavik.Windows.Data.Internal;
    using System.Collections.Generic;
    using Lanlavik.Transformer.Paml.Designer.Model;

    /// <summary>
    /// Classe outil permettant la création des commandes dans les menus contextuels
    /// </summary>
    public static class ContextMenuGenerationHelper
    {
        /// <summary>
        /// Retourne la colleciton des actions qui peuvent être ajoutées à une élément. 
        /// </summary>
        /// <param name="view">L'élément de la vue.</param>
        /// <param name="allViewTypes">L'ensemble des types de la vue disponibles.</param>
        /// <returns>La liste des Input.Action que l'on peut ajouter à l'élément passé en paramètre.</returns>
        public static IList<Input::Action> GetActionsFromAllowedTypes(IElementBaseView view, IEnumerable<PamlDesignerItemDescriptor> allViewTypes)
        {
            if (view == null)
            {
                // Callers must handle null here, which differs from an empty list when the view
                // has no allowed children.
                return null;
            }

            List<Input::Action> result = new List<Input::Action>();

            // A descriptor is offered once per allowed ancestor type that it derives from, so
            // overlapping ancestors yield duplicate menu entries.
            foreach (Type typeActionToCreate in view.AllowedChildrenAncestorsTypes)
            {
                foreach (PamlDesignerItemDescriptor pamlTypeToCreate in TypeHelper.GetDerivedTypes(typeActionToCreate, allViewTypes))
                {
                    bool actionValidForCurrentProduct = true;

                    // Exclusion wins over inclusion: a type derived from any unallowed ancestor is
                    // dropped even if an allowed ancestor also matches.
                    foreach (Type typeActionToCreateExclued in view.UnallowedChildrenAncestorsTypes)
                    {
                        if (TypeHelper.GetDerivedTypes(typeActionToCreateExclued, allViewTypes).Contains(pamlTypeToCreate))
                        {
                            actionValidForCurrentProduct = false;
                        }
                    }

                    if (actionValidForCurrentProduct)
                    {
                        var action = new Input::Action
                        {
                            // The header doubles as the filter key passed to
                            // RaiseContextMenuItemAdding and as the suffix of the icon resource
                            // name, so both depend on PamlName.
                            Header = pamlTypeToCreate.PamlName,
                            Icon = ThemeHelper.FindResource("IconeFlatPAML" + pamlTypeToCreate.PamlName),
                            CommandParameter = new AddElementCommandParam
                            {
                                ParentView = view,
                                ElementTypeToAdd = pamlTypeToCreate.EntityType
                            },
                            Command = ElementBaseView<ElementBase>.AddElementCommand
                        };
                        result.Add(action);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Retourne une action de type menu permettant d'ajouter tous les composants
        /// autorisés comme Child de élément en paramètre.
        /// </summary>
        /// <param name="view">L'élément de la vue.</param>
        /// <param name="allViewTypes">L'ensemble des types de la vue disponibles.</param>
        public static Input::Action GetAddComponentAction(IElementBaseView view, IEnumerable<PamlDesignerItemDescriptor> allViewTypes)
        {
            if (view == null)
            {
                return null;
            }

            Input::Action mainCategoriesMenu = new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.AddElement"),
                Name = "AddElement",
            };

            foreach (Input::Action action in GetActionsFromAllowedTypes(view, allViewTypes))
            {
                // A null event result means nobody filtered the item, so it is kept; only an
                // explicit ShowNodeOrAttribute of false hides it.
                FilterElementOrAttributeEventArgs eventArg = view.RaiseContextMenuItemAdding(action.Header.ToString());
                if (eventArg == null || eventArg.ShowNodeOrAttribute)
                {
                    mainCategoriesMenu.Items.Add(action);
                }
            }

            return mainCategoriesMenu;
        }

        /// <summary>
        /// Retourne une action de suppression permettant de détruire l'élément sur lequel il est attaché.
        /// </summary>
        /// <param name="view">L'élément de la vue.</param>
        /// <returns>Une action à inclure dans le menu contextuel</returns>
        public static Input::Action GetDeleteComponentAction(IElementBaseView view)
        {
            return new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.DeleteElement"),
                Command = ElementBaseView<ElementBase>.DeleteElementCommand,
                CommandParameter = view
            };
        }

        /// <summary>
        /// Action d'ajout de ConfigurationElement InputColumnSetting ou Input_Setting
        /// </summary>
        /// <param name="inputElementView">L'élément Input ou InputColumn</param>
        public static Input::Action CreateSpecificInputSetting(IElementBaseView inputElementView)
        {
            if (inputElementView == null)
            {
                return null;
            }

            Input::Action actionless = new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CreateSpecificInputSetting")
            };

            // The actions are built for the generic add command and then retargeted below; the
            // command parameter still carries the parent view and the type to create.
            foreach (Input::Action action in GetActionsFromAllowedTypes(inputElementView, PamlDesignerModule.PamlDesignerItemDescriptors))
            {
                FilterElementOrAttributeEventArgs eventArg = inputElementView.RaiseContextMenuItemAdding(action.Header.ToString());
                if (eventArg == null || eventArg.ShowNodeOrAttribute)
                {
                    actionless.Items.Add(action);
                }
                // The command is replaced even on actions that were filtered out, which has no
                // effect since those are never shown.
                action.Command = AddSpecificInputSettingCommand;
            }

            return actionless;
        }

        /// <summary>
        /// Action d'ajout de ConfigurationElement InputColumnSetting ou Input_Setting
        /// </summary>
        /// <param name="inputElementView">L'élément Input ou InputColumn</param>
        public static Input::Action CreateSharedInputSetting(IElementBaseView inputElementView)
        {
            if (inputElementView == null)
            {
                return null;
            }


            Input::Action actionless = new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CreateSharedInputSetting")
            };

            foreach (Input::Action action in GetActionsFromAllowedTypes(inputElementView, PamlDesignerModule.PamlDesignerItemDescriptors))
            {
                FilterElementOrAttributeEventArgs eventArg = inputElementView.RaiseContextMenuItemAdding(action.Header.ToString());
                if (eventArg == null || eventArg.ShowNodeOrAttribute)
                {
                    actionless.Items.Add(action);
                }
                // Same retargeting as the specific variant, but towards the shared-setting
                // command.
                action.Command = AddSharedInputSettingCommand;
            }

            return actionless;
        }

        private static DelegateCommand<AddElementCommandParam> AddSpecificInputSettingCommand = new DelegateCommand<AddElementCommandParam>("AddSpecificInputSettingCommand", typeof(ContextMenuGenerationHelper), AddSpecificInputSettingCommandExecute, AddSpecificInputSettingCommandCanExecute);
        private static void AddSpecificInputSettingCommandExecute(AddElementCommandParam parameter)
        {
            // A specific setting is only created when the input has no visual children yet;
            // otherwise the user gets a warning instead.
            if (!parameter.ParentView.VisualChildren.Any())
            {
                // The container type depends on the parent name, compared case-insensitively:
                // "Input" gets Input_SettingElement, anything else InputColumn_SettingElement.
                if (string.Equals(parameter.ParentView.Name, "Input", StringComparison.OrdinalIgnoreCase))
                {
                    parameter.ParentView.AddChild(new Input_SettingElement());
                }
                else
                {
                    parameter.ParentView.AddChild(new InputColumn_SettingElement());
                }

                // Resetting the Setting attribute to its default detaches any shared setting
                // reference, since a specific setting now takes over.
                IAttributeBaseView settingAttribut = parameter.ParentView.GetAttributeByName("Setting");

                if (settingAttribut != null)
                {
                    ((SettingAttributeView)settingAttribut).BeginEdit();
                    settingAttribut.IsDefaultValue = true;
                    ((SettingAttributeView)settingAttribut).Value = ((SettingAttributeView)settingAttribut).DefaultValue;
                }

                // Relies on the container just added being the first visual child and being a
                // GenericParent_SettingsElementView; the cast throws otherwise.
                GenericParent_SettingsElementView settingsView = (GenericParent_SettingsElementView)parameter.ParentView.VisualChildren.First();

                // The element type must have a public parameterless constructor and derive from
                // ElementBase, otherwise the add receives null.
                var addedView = settingsView.AddChild(Activator.CreateInstance(parameter.ElementTypeToAdd) as ElementBase);
                if (addedView != null)
                {
                    // The parent is refreshed before making the new view current so that it is
                    // displayed in the tree.
                    parameter.ParentView.RefreshVisualChildren();
                    addedView.SetCurrent();
                }
            }
            else
            {
                DialogBox.Warning(FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CreateSharedInputSettingError"));
            }
        }

        private static bool AddSpecificInputSettingCommandCanExecute(AddElementCommandParam parameter)
        {
            // Keeps the menu entry disabled once the input already has a child, matching the check
            // in the execute method.
            return !parameter.ParentView.VisualChildren.Any();
        }

        private static DelegateCommand<AddElementCommandParam> AddSharedInputSettingCommand = new DelegateCommand<AddElementCommandParam>("AddSharedInputSettingCommand", typeof(ContextMenuGenerationHelper), AddSharedInputSettingCommandExecute, AddSharedInputSettingCommandCanExecute);
        private static void AddSharedInputSettingCommandExecute(AddElementCommandParam parameter)
        {
            // The shared settings live under the root's "InputSettings" element; without it the
            // command silently does nothing.
            IElementBaseView viewInputSettings = (IElementBaseView)parameter.ParentView.FindAll(ElementBase.ROOTELEMENTID, "InputSettings").FirstOrDefault();
            if (viewInputSettings == null)
            {
                return;
            }

            IElementBaseView addedView = viewInputSettings.AddChild(Activator.CreateInstance(parameter.ElementTypeToAdd) as InputSettingBaseType);

            if (addedView != null)
            {
                // The new setting's Id is read back after insertion, so the id must already be
                // assigned by AddChild.
                string settingId = ((StringAttributeView)addedView.GetAttributeByName("Id")).Value;

                AssociateSharedInputSettingCommandExecute(new AssociateInputSettingCommandParam { InputView = parameter.ParentView, SettingId = settingId });
            }
        }
        private static bool AddSharedInputSettingCommandCanExecute(AddElementCommandParam parameter)
        {
            // Always enabled: shared settings can be added regardless of existing children.
            return true;
        }

        private static void AssociateSharedInputSettingCommandExecute(AssociateInputSettingCommandParam parameter)
        {
            SettingAttributeView settingAttribut = (SettingAttributeView)parameter.InputView.GetAttributeByName("Setting");

            if (settingAttribut != null)
            {
                ((SettingAttributeView)settingAttribut).BeginEdit();
                // The reference is stored as the setting id wrapped in braces, for example
                // "{abc}", replacing any previous values.
                settingAttribut.IsDefaultValue = false;
                settingAttribut.Values.Clear();
                settingAttribut.Values.Add("{" + parameter.SettingId + "}");
            }
        }

        /// <summary>
        /// Retourne une action de copie qui génère un fragment dans le presse-papier.
        /// </summary>
        /// <param name="view">L'élément de la vue à copier.</param>
        /// <returns>Une action à inclure dans le menu contextuel du composant.</returns>
        public static Input::Action GetCopyComponentAction(IElementBaseView view)
        {
            return new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CopyElement"),
                Command = ElementBaseView<ElementBase>.CopyElementCommand,
                CommandParameter = view
            };
        }

        /// <summary>
        /// Retourne une action de coupe qui génère un fragment dans le presse-papier avant de détruire l'élément associé.
        /// </summary>
        /// <param name="view">L'élément à détruire</param>
        /// <returns>Une action à inclure dans le menu contextuel associé à l'élément.</returns>
        public static Input::Action GetCutComponentAction(IElementBaseView view)
        {
            return new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.CutElement"),
                Command = ElementBaseView<ElementBase>.CutElementCommand,
                CommandParameter = view
            };
        }

        /// <summary>
        /// Retourne une action de collage du fragment du presse-papier dans l'élément associé.
        /// </summary>
        /// <param name="view">L'élément dans lequel coller</param>
        /// <returns>Une action à inclure dans le menu contextuel associé à l'élément.</returns>
        public static Input::Action GetPasteComponentAction(IElementBaseView view)
        {
            return new Input::Action
            {
                Header = FrameworkResources.Instance.GetString("Transformer.PamlDesignerControl.PasteInElement"),
                Command = ElementBaseView<ElementBase>.PasteElementCommand,
                CommandParameter = view
            };
        }
    }

    /// <summary>
    /// Paramètre de la commande d'ajout d'un élément.
    /// </summary>
    public class AddElementCommandParam
    {
        public IElementBaseView ParentView { get; set; }

        public Type ElementTypeToAdd { get; set; }
    }

    /// <summary>
    /// Paramètre de la commande d'association d'un paramétrage partagé à un Input.
    /// </summary>
    public class AssociateInputSettingCommandParam
    {
        public IElementBaseView InputView { get; set; }

        public string SettingId { get; set; }
    }
}
