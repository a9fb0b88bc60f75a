/*
 * Backs a PAML designer screen: a root entity holds a tree of PAML elements, and the module
 * exposes it as views with a selected element, up/down reorder commands and PAML/XAML preview
 * text. Saving and previewing serialize the model to PAML through ModelToPamlManager into a memory
 * stream; previews then feed that stream to PamlToXamlManager to get XAML, and loading parses PAML
 * back through PamlToModelManager. The static constructor registers each model type with its view
 * type and PAML name, filling shared registries that the transformers and the adapter factory
 * read. While an edit is open, previews and validation read the updating entity instead of the
 * committed one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lanlavik.ComponentModel;
using Lanlavik.Data;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Windows.Input;

using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Transformer.Paml.Designer.Transformation;
using Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml;
using Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel;
using Lanlavik.Windows;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Designer module over a PamlDesignerRootEntity; the three transformation managers it holds
    /// are per instance, while the item registries and the Id uniqueness check are static and
    /// shared by every instance.
    /// </summary>
    public class PamlDesignerModule : UICustomModule<PamlDesignerRootEntity, PamlDesignerModuleManager>
    {
        #region Description

        /// <summary>
        /// Describes this module to the framework's object system, with context scope.
        /// </summary>
        public static readonly ObjectDescription<PamlDesignerModule> Description = new ObjectDescription<PamlDesignerModule>(ObjectScope.Context);

        #endregion Description

        #region Attributes

        public static readonly EntityInstanceProperty<PamlDesignerRootEntity, PamlDesignerModule> PamlDesignerModuleInstance = new EntityInstanceProperty<PamlDesignerRootEntity, PamlDesignerModule>();
        /// <summary>
        /// Maps the entity's PamlElement root to a PamlElementView; read through RootElement, and
        /// replaced on the entity side by CreateNewPaml and LoadMainPamlToDesigner.
        /// </summary>
        public static readonly EntityReferenceProperty<PamlDesignerRootEntity, PamlDesignerModule, PamlElement, PamlElementView> RootElementProperty = new EntityReferenceProperty<PamlDesignerRootEntity, PamlDesignerModule, PamlElement, PamlElementView>(nameof(RootElement));
        /// <summary>
        /// These view values live on the view only; CurrentElement, the preview flag, the debug
        /// flag and both preview texts are stored through them.
        /// </summary>
        public static readonly ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, IElementBaseView> CurrentElementProperty = new ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, IElementBaseView>(nameof(CurrentElement));
        public static readonly ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, bool> IsPreviewUpToDateProperty = new ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, bool>(nameof(IsPreviewUpToDate));
        public static readonly ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, bool> DebugModeProperty = new ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, bool>(nameof(DebugMode));
        public static readonly ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, string> XamlPreviewProperty = new ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, string>(nameof(XamlPreview));
        public static readonly ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, string> PamlPreviewProperty = new ViewValueProperty<PamlDesignerRootEntity, PamlDesignerModule, string>(nameof(PamlPreview));

        #endregion Attributes



        /// <summary>
        /// Set through InitializeModuleOwner; ParentHandlersRepository reads it.
        /// </summary>
        private IUIModule _moduleOwner;

        /// <summary>
        /// Call this before ParentHandlersRepository is read: the explicit cast there throws
        /// InvalidCastException if the module does not implement IHandlersRepository, and yields
        /// null while no owner is set.
        /// </summary>
        public void InitializeModuleOwner(IUIModule module)
        {
            _moduleOwner = module;
        }

        protected override IHandlersRepository ParentHandlersRepository => (IHandlersRepository)_moduleOwner;

        public PamlElementView RootElement => this.GetValue(RootElementProperty);

        /// <summary>
        /// The selected element; the up and down commands act on it.
        /// </summary>
        public IElementBaseView CurrentElement
        {
            get { return this.GetValue(CurrentElementProperty); }
            // Both commands decide CanExecute from the selection, so they are refreshed on every
            // change; without this they would keep the enabled state of the previous element.
            set
            {
                this.SetValue(CurrentElementProperty, value);
                UpElementCommand.Refresh();
                DownElementCommand.Refresh();
            }
        }

        /// <summary>
        /// DependOn links this flag to CurrentElement so it is re-evaluated when the selection
        /// changes. It only checks that something is selected, while the command's CanExecute also
        /// checks the element's position.
        /// </summary>
        [DependOn(nameof(CurrentElement))]
        public bool IsUpEnabled { get { return CurrentElement != null; } }

        [DependOn(nameof(CurrentElement))]
        public bool IsDownEnabled { get { return CurrentElement != null; } }

        /// <summary>
        /// Only the assembly can change this flag; this file reads and writes it nowhere.
        /// </summary>
        public bool IsPreviewUpToDate
        {
            get { return this.GetValue(IsPreviewUpToDateProperty); }
            internal set { this.SetValue(IsPreviewUpToDateProperty, value); }
        }

        public bool DebugMode
        {
            get => this.GetValue(DebugModeProperty);
            set => this.SetValue(DebugModeProperty, value);
        }

        /// <summary>
        /// Both preview texts are written only by UpdatePreview.
        /// </summary>
        public string XamlPreview { get => this.GetValue(XamlPreviewProperty); private set => this.SetValue(XamlPreviewProperty, value); }
        public string PamlPreview { get => this.GetValue(PamlPreviewProperty); private set => this.SetValue(PamlPreviewProperty, value); }

        /// <summary>
        /// Each transformation manager is created on first access and then reused for the module's
        /// lifetime, so registered templates and schemas accumulate on that one instance.
        /// </summary>
        PamlToModelManager _pamlToModelTransformationManager = null;
        PamlToModelManager PamlToModelTransformationManager
        {
            get
            {
                if (_pamlToModelTransformationManager is null)
                {
                    _pamlToModelTransformationManager = new PamlToModelManager();
                }
                return _pamlToModelTransformationManager;
            }
        }

        ModelToPamlManager _modelToPamlTransformationManager = null;
        ModelToPamlManager ModelToPamlTransformationManager
        {
            get
            {
                if (_modelToPamlTransformationManager is null)
                {
                    _modelToPamlTransformationManager = new ModelToPamlManager();
                }
                return _modelToPamlTransformationManager;
            }
        }

        PamlToXamlManager _pamlToXamlTransformationManager = null;
        PamlToXamlManager PamlToXamlTransformationManager
        {
            get
            {
                if (_pamlToXamlTransformationManager is null)
                {
                    _pamlToXamlTransformationManager = new PamlToXamlManager();
                }
                return _pamlToXamlTransformationManager;
            }
        }

        /// <summary>
        /// The PAML-to-model generic template must be registered so loading can build elements; the
        /// raw element template is what the model-to-PAML side uses when writing.
        /// </summary>
        public PamlDesignerModule()
        {
            PamlToModelTransformationManager.RegisterTemplate(new Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel.Templates.PamlElementGenericTemplate());

            ModelToPamlTransformationManager.RegisterTemplate(new Lanlavik.Transformer.Paml.Designer.Transformation.ModelToPaml.Templates.ModelRawElementTemplate());
        }

        /// <summary>
        /// Rewinds, then writes the PAML of the given root into the stream. Both callers pass a
        /// freshly created stream, so nothing stale follows the written content.
        /// </summary>
        private void GetPamlPreview(PamlElement rootElement, MemoryStream pamlStream)
        {
            pamlStream.Position = 0;
            ModelToPamlTransformationManager.Transform(rootElement, pamlStream);
        }

        /// <summary>
        /// Rebuilds both previews from one serialization. During an edit the updating entity's root
        /// is used, so uncommitted changes show; otherwise the committed entity's root. Any
        /// exception from serialization or transformation is shown in a critical error dialog, and
        /// the preview texts then keep their previous values.
        /// </summary>
        internal void UpdatePreview()
        {
            try
            {
                using (MemoryStream pamlStream = new MemoryStream())
                {
                    if (IsEditing)
                    {
                        GetPamlPreview(UpdatingEntity.RootElement, pamlStream);
                    }
                    else
                    {
                        GetPamlPreview(Entity.RootElement, pamlStream);
                    }
                    // The write left the position at the end, so it is rewound before the XAML
                    // transform reads it.
                    pamlStream.Position = 0;
                    // The XAML is produced before the PAML text is read, because the reader below
                    // disposes pamlStream when it closes.
                    XamlPreview = GetXamlPreview(pamlStream);

                    // Rewound again because the XAML step moved the position.
                    pamlStream.Position = 0;
                    // The StreamReader disposes pamlStream when it closes, so this must be the
                    // last use of the stream; the outer using then disposes it again.
                    using (StreamReader reader = new StreamReader(pamlStream))
                    {
                        PamlPreview = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                DialogBox.ShowCriticalError(ex.Message);
            }
        }

        /// <summary>
        /// Runs the PAML stream through the PAML-to-XAML manager as a one-item list and returns the
        /// XAML text. Closing the reader also closes the returned XAML stream.
        /// </summary>
        private string GetXamlPreview(Stream pamlStream)
        {
            pamlStream.Position = 0;
            MemoryStream xamlStream = PamlToXamlTransformationManager.Transform(new List<Stream> { pamlStream });
            // The transform's result stream is rewound before reading, so its text is read from
            // the start.
            xamlStream.Position = 0;
            StreamReader reader = new StreamReader(xamlStream);
            string v = reader.ReadToEnd();
            reader.Close();
            return v;
        }

        #region Commands

        #region UpElementCommand

        /// <summary>
        /// Command with no input gestures; the static handlers below receive the module as sender.
        /// </summary>
        public static readonly ViewBase<PamlDesignerRootEntity>.ViewCommandProperty<PamlDesignerModule> UpElementCommandProperty = new ViewBase<PamlDesignerRootEntity>.ViewCommandProperty<PamlDesignerModule>("UpElementCommand", UpElementCommandProperty_Execute, UpElementCommandProperty_CanExecute, Array.Empty<IExtendedInputGesture>());
        public ViewCommand UpElementCommand
        {
            get { return this.GetValue(UpElementCommandProperty); }
        }
        /// <summary>
        /// Enabled only when an element is selected and its OrderNum is greater than 1: OrderNum 2
        /// enables it, 1 disables it, so the element at position 1 cannot move up.
        /// </summary>
        private static void UpElementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<PamlDesignerModule> e)
        {
            PamlDesignerModule designer = (PamlDesignerModule)sender;
            var elt = designer.CurrentElement;

            if (elt == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = elt.OrderNum > 1;
        }

        /// <summary>
        /// Execute does not rely on CanExecute: it returns quietly with no selection and otherwise
        /// asks the element to move before its previous sibling.
        /// </summary>
        private static void UpElementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<PamlDesignerModule> e)
        {
            PamlDesignerModule designer = (PamlDesignerModule)sender;
            var elt = designer.CurrentElement;

            if (elt == null)
            {
                return;
            }
            elt.MoveToPrevious();
        }

        #endregion UpElementCommand

        #region DownElementCommand

        public static readonly ViewBase<PamlDesignerRootEntity>.ViewCommandProperty<PamlDesignerModule> DownElementCommandProperty = new ViewBase<PamlDesignerRootEntity>.ViewCommandProperty<PamlDesignerModule>("DownElementCommand", DownElementCommandProperty_Execute, DownElementCommandProperty_CanExecute, Array.Empty<IExtendedInputGesture>());
        public ViewCommand DownElementCommand
        {
            get { return this.GetValue(DownElementCommandProperty); }
        }
        /// <summary>
        /// Enabled only when an element is selected and it is not its parent's last sibling.
        /// </summary>
        private static void DownElementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<PamlDesignerModule> e)
        {
            PamlDesignerModule designer = (PamlDesignerModule)sender;
            var elt = designer.CurrentElement;

            if (elt == null)
            {
                e.CanExecute = false;
            }
            else
            {
                if (elt.IsLastSibling())
                {
                    e.CanExecute = false;
                }
                else
                {
                    e.CanExecute = true;
                }
            }
        }

        /// <summary>
        /// Same null guard as the up command; otherwise moves the selected element after its next
        /// sibling.
        /// </summary>
        private static void DownElementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<PamlDesignerModule> e)
        {
            PamlDesignerModule designer = (PamlDesignerModule)sender;
            var elt = designer.CurrentElement;

            if (elt == null)
            {
                return;
            }
            elt.MoveToNext();
        }

        #endregion DownElementCommand

        #endregion Commands


        #region Designer item register

        /// <summary>
        /// Static, so every module instance shares it. Entries are unique by PamlName: the first
        /// descriptor registered under a name stays and later ones are ignored.
        /// </summary>
        static List<PamlDesignerItemDescriptor> _pamlDesignerItemDescriptors = new List<PamlDesignerItemDescriptor>();
        /// <summary>
        /// Map from model entity type to view type, created on first access. Unlike the descriptor
        /// list, a later registration for the same entity type replaces the earlier view type.
        /// </summary>
        static Dictionary<Type, Type> _adapterPairTypesToRegister = null;

        internal static Dictionary<Type, Type> AdapterPairTypesToRegister
        {
            get
            {
                if (_adapterPairTypesToRegister is null)
                {
                    _adapterPairTypesToRegister = new Dictionary<Type, Type>();
                }
                return _adapterPairTypesToRegister;
            }
        }

        /// <summary>
        /// Runs once, before any module is built, registering every built-in model type with its
        /// view type. Several entity types share one view (all the *_ContextMenuElement parents use
        /// GenericParent_ContextMenuElementView, and the enum attributes reuse
        /// StringAttributeView). Entries without a third argument are the lists and attributes.
        /// </summary>
        static PamlDesignerModule()
        {
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(List<ElementBase>), typeof(SimpleListView<IViewBase<ElementBase>>)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(List<AttributeBase>), typeof(SimpleListView<IViewBase<AttributeBase>>)));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(RawElement), typeof(RawElementView)));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(PamlElement), typeof(PamlElementView), "Paml"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TablePanelElement), typeof(TablePanelElementView), "TablePanel"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ContextMenuItemElement), typeof(ContextMenuItemElementView), "ContextMenuItem"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(InputElement), typeof(InputElementView), "Input"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ValueElement), typeof(ValueElementView), "Value"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ContextMenuElement), typeof(ContextMenuElementView), "ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TextInputSettingElement), typeof(TextInputSettingElementView), "TextInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(RichTextInputSettingElement), typeof(RichTextInputSettingElementView), "RichTextInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DecimalInputSettingElement), typeof(DecimalInputSettingElementView), "DecimalInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DoubleInputSettingElement), typeof(DoubleInputSettingElementView), "DoubleInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(CurrencyInputSettingElement), typeof(CurrencyInputSettingElementView), "CurrencyInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(IntInputSettingElement), typeof(IntInputSettingElementView), "IntInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DateInputSettingElement), typeof(DateInputSettingElementView), "DateInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(BoolInputSettingElement), typeof(BoolInputSettingElementView), "BoolInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ListMultiInputSettingElement), typeof(ListMultiInputSettingElementView), "ListMultiInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ListSingleInputSettingElement), typeof(ListSingleInputSettingElementView), "ListSingleInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(RadioInputSettingElement), typeof(RadioInputSettingElementView), "RadioInputSetting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LabelInputSettingElement), typeof(LabelInputSettingElementView), "LabelInputSetting"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ButtonElement), typeof(ButtonElementView), "Button"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ExpanderElement), typeof(ExpanderElementView), "Expander"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(GroupBoxElement), typeof(GroupBoxElementView), "GroupBox"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(NavigatorElement), typeof(NavigatorElementView), "Navigator"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(SearchControlElement), typeof(SearchControlElementView), "SearchControl"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TableColumnDefinitionElement), typeof(TableColumnDefinitionElementView), "TableColumnDefinition"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TableRowElement), typeof(TableRowElementView), "TableRow"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TableBlankElement), typeof(TableBlankElementView), "TableBlank"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TabControlElement), typeof(TabControlElementView), "TabControl"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TabItemElement), typeof(TabItemElementView), "TabItem"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DataGridElement), typeof(DataGridElementView), "DataGrid"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(InputColumnElement), typeof(InputColumnElementView), "InputColumn"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ColumnGroupElement), typeof(ColumnGroupElementView), "ColumnGroup"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ValuesElement), typeof(ValuesElementView), "Values"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(InputSettingsElement), typeof(InputSettingsElementView), "InputSettings"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(FormElement), typeof(FormElementView), "Form"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ContextMenu_ItemsElement), typeof(ContextMenu_ItemsElementView), "ContextMenu.Items"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TabControl_ItemsElement), typeof(TabControl_ItemsElementView), "TabControl.Items"));

            // Les ViewParents
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(InputColumn_SettingElement), typeof(GenericParent_SettingsElementView), "InputColumn.Setting"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(Input_SettingElement), typeof(GenericParent_SettingsElementView), "Input.Setting"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(Input_ValueElement), typeof(GenericParent_ValueElementView), "Input.Value"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(InputColumn_ValueElement), typeof(GenericParent_ValueElementView), "InputColumn.Value"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TablePanel_TableColumnDefinitionsElement), typeof(TablePanel_TableColumnDefinitionsElementView), "TablePanel.TableColumnDefinitions"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TablePanel_TableRowsElement), typeof(TablePanel_TableRowsElementView), "TablePanel.TableRows"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DataGrid_ColumnsElement), typeof(DataGrid_ColumnsElementView), "DataGrid.Columns"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DataGrid_ColumnGroupsElement), typeof(DataGrid_ColumnGroupsElementView), "DataGrid.ColumnGroups"));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(Input_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "Input.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(Button_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "Button.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(Expander_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "Expander.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(GroupBox_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "GroupBox.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(Navigator_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "Navigator.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TabControl_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "TabControl.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DataGrid_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "DataGrid.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TablePanel_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "TablePanel.ContextMenu"));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TabItem_ContextMenuElement), typeof(GenericParent_ContextMenuElementView), "TabItem.ContextMenu"));



            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(StringAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DateTimeAttribute), typeof(DateTimeAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(BoolAttribute), typeof(BoolAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DoubleAttribute), typeof(DoubleAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(SByteAttribute), typeof(SByteAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(UByteAttribute), typeof(UByteAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DecimalAttribute), typeof(DecimalAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(IntAttribute), typeof(IntAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LongAttribute), typeof(LongAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ShortAttribute), typeof(ShortAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ULongAttribute), typeof(ULongAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(UIntAttribute), typeof(UIntAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(UShortAttribute), typeof(UShortAttributeView)));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(HorizontalAlignmentEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(VerticalAlignmentEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ButtonTypeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ResizeModeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(SelectionModeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LabelOrientationEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ListSearchModeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ListDisplayModeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ListInputModeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ValueTypeEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(RightTypeEnumAttribute), typeof(StringAttributeView)));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ColorAttribute), typeof(ColorAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ButtonsAttribute), typeof(ButtonsAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(SettingAttribute), typeof(SettingAttributeView)));

            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LabelWeightEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LabelStyleEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LabelDecorationEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TextWrappingEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ExpandDirectionEnumAttribute), typeof(StringAttributeView)));
            RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TextAlignmentEnumAttribute), typeof(StringAttributeView)));

            // Hooks the Id uniqueness check onto the value property shared by all string attribute
            // views; being static, it is attached once and fires for every module instance.
            SingleValueAttributeView<StringAttribute, string>.ValueProperty.Changing += ValueProperty_Changing;
        }

        /// <summary>
        /// Rejects a proposed Id that another element already uses. It applies only when the
        /// attribute is named Id (any case), its parent view's entity is a ParamBaseType and the
        /// view belongs to a PamlDesignerModule. Only direct children of the committed root are
        /// scanned, skipping the attribute's own element. A clash on a StringAttribute named Id,
        /// compared ignoring case, adds error 0: with "Field1" present, proposing "field1" on
        /// another element fails.
        /// </summary>
        private static void ValueProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<StringAttribute, SingleValueAttributeView<StringAttribute, string>, string> e)
        {
            //Control of unicity of Id
            if (string.Equals(e.EntityView.Name, "Id", StringComparison.OrdinalIgnoreCase) && e.EntityView.ParentView != null && (e.EntityView.ParentView as EditableAdapterBase).Entity is ParamBaseType && e.EntityView.Module is PamlDesignerModule)
            {
                // The committed Entity root is read here, not UpdatingEntity.
                PamlDesignerModule designer = e.EntityView.Module as PamlDesignerModule;
                PamlElement root = designer.Entity.RootElement;
                var children = root.Elements;

                var parentElement = (e.EntityView.ParentView as EditableAdapterBase).Entity;
                if (children.Any(elt => elt != parentElement && elt.Attributes.Any(a => string.Equals(a.Name, "Id", StringComparison.OrdinalIgnoreCase) && a is StringAttribute && string.Equals(((a as StringAttribute).Value), e.ProposedValue, StringComparison.OrdinalIgnoreCase))))
                {
                    e.BusinessResult.AddError(0, "Il existe déjà un autre élément portant le même identifiant.");
                }

            }

        }

        /// <summary>
        /// Read-only view of the shared descriptor list, in registration order.
        /// </summary>
        public static IEnumerable<PamlDesignerItemDescriptor> PamlDesignerItemDescriptors => _pamlDesignerItemDescriptors;

        /// <summary>
        /// Spreads one descriptor over four registries: the ElementBase PAML item table, the
        /// PAML-to-model generic template, the entity-to-view type map (last registration wins) and
        /// the descriptor list (first per PamlName wins). Being public and static, it lets other
        /// code add or override item types; registering the same entity type again swaps its view
        /// type.
        /// </summary>
        public static void RegisterPamlDesignerItem(PamlDesignerItemDescriptor descriptor)
        {
            #region Register descriptor in model with paml template
            ElementBase.RegisterPamlItem(descriptor);
            #endregion Register descriptor in model with paml template

            #region Register descriptor in model with specific templates in XElement -> PamlElement Transformer
            Lanlavik.Transformer.Paml.Designer.Transformation.PamlToModel.Templates.PamlElementGenericTemplate.RegisterPamlItem(descriptor);
            #endregion Register descriptor in model with specific templates in XElement -> PamlElement Transformer

            #region Register view in adapter factory
            // Adds a new pair or overwrites an existing one, so registering an entity type twice
            // never throws.
            if (!AdapterPairTypesToRegister.ContainsKey(descriptor.EntityType))
            {
                AdapterPairTypesToRegister.Add(descriptor.EntityType, descriptor.EntityViewType);
            }
            else
            {
                AdapterPairTypesToRegister[descriptor.EntityType] = descriptor.EntityViewType;
            }
            #endregion Register view in adapter factory

            #region Register descriptor in item descriptor list
            // A descriptor whose PamlName is already listed is not added, but it has already been
            // registered in the three steps above.
            PamlDesignerItemDescriptor old = _pamlDesignerItemDescriptors.Find(item => item.PamlName == descriptor.PamlName);
            if (old == null)
            {
                _pamlDesignerItemDescriptors.Add(descriptor);
            }
            #endregion Register descriptor in item descriptor list
        }

        /// <summary>
        /// Adds a XAML generation template to this instance's PAML-to-XAML manager; it affects
        /// previews and validation of this module only.
        /// </summary>
        public void RegisterToXamlTemplate(Lanlavik.Transformer.Base.ITemplate<System.Xml.XmlNode, PamlToXamlTransformer> template)
        {
            PamlToXamlTransformationManager.RegisterTemplate(template);
        }

        /// <summary>
        /// Schema registration by URI or by stream; both go to this instance's PAML-to-XAML
        /// manager.
        /// </summary>
        public void RegisterSchema (string schemaUri)
        {
            PamlToXamlTransformationManager.RegisterSchema(schemaUri);
        }

        public void RegisterSchema (Stream schemaStream)
        {
            PamlToXamlTransformationManager.RegisterSchema(schemaStream);
        }

        #endregion Designer item register

        #region CreateNewPaml

        /// <summary>
        /// Replaces the document with an empty PamlElement. The old root's children are cleared,
        /// the shared ElementBase and name-indexing state are reset, and the view children are
        /// built for the new root. These steps run between BeginEdit and EndEdit, and the
        /// RootElement view is refreshed after EndEdit so it shows the new tree.
        /// </summary>
        public void CreateNewPaml()
        {
            BeginEdit();
            Entity.RootElement.Elements.Clear();
            ElementBase.Initialize();
            PamlIndexedNameHelper.InitializeIndexing();
            Entity.RootElement = new PamlElement();
            ElementBaseView<ElementBase>.FillChildren(RootElement);
            EndEdit();
            RootElement.Refresh();

        }

        #endregion CreateNewPaml

        #region Load

        /// <summary>
        /// Replaces the committed root with the tree parsed from the stream. Throws
        /// ArgumentNullException on null; otherwise rewinds the stream so the whole document is
        /// read whatever its position, resets the shared ElementBase state, transforms the stream
        /// and refreshes the root view.
        /// </summary>
        public void LoadMainPamlToDesigner(Stream mainStream)
        {
            if (mainStream is null)
            {
                throw new ArgumentNullException(nameof(mainStream));
            }
            mainStream.Position = 0;
            ElementBase.Initialize();
            Entity.RootElement = PamlToModelTransformationManager.Transform(new List<Stream> { mainStream });
            RootElement.Refresh();
        }

        #endregion Load

        #region Save

        /// <summary>
        /// Returns true when the current tree converts to XAML without error. It serializes the
        /// updating root during an edit, otherwise the committed one, and runs the PAML-to-XAML
        /// validation into a scratch stream. A null or empty error string counts as valid; the
        /// message and the XAML output are discarded.
        /// </summary>
        public bool Validate()
        {
            using (MemoryStream xamlStream = new MemoryStream())
            {
                using (MemoryStream pamlStream = new MemoryStream())
                {
                    if (IsEditing)
                    {
                        GetPamlPreview(UpdatingEntity.RootElement, pamlStream);
                    }
                    else
                    {
                        GetPamlPreview(Entity.RootElement, pamlStream);
                    }
                    pamlStream.Position = 0;
                    string error = PamlToXamlTransformationManager.Validate(new List<Stream> { pamlStream }, xamlStream);
                    return string.IsNullOrEmpty(error);
                }
            }
        }

        /// <summary>
        /// Writes the committed root as PAML into the caller's stream, starting at position 0; the
        /// caller keeps ownership of the stream. Unlike Validate and UpdatePreview, it always uses
        /// Entity, so uncommitted edits are not written. Throws ArgumentNullException on null.
        /// </summary>
        public void LoadMainPamlFromDesigner(Stream mainStream)
        {
            if (mainStream is null)
            {
                throw new ArgumentNullException(nameof(mainStream));
            }
            mainStream.Position = 0;
            ModelToPamlTransformationManager.Transform(Entity.RootElement, mainStream);
        }

        #endregion Save

    }
}
