/*
 * Read-only UI module that holds a ViewerContext and a FileName view value copied from it.
 * Assigning a context runs a static Changed handler, which stores a clone of the context and
 * copies its FileName through InitializeContext. The form also calls InitializeContext after each
 * parameter change. While the owning form is shown as a dialog, window states loaded from saved
 * formats are replaced by Normal.
 */
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Objet module du visualiseur de documents
    /// </summary>
    public class ViewerModule : UICustomModule<ViewerEntity>
    {
        static private readonly UIContextValueProperty<ViewerEntity, ViewerModule, ViewerContext> ViewerContextProperty = new UIContextValueProperty<ViewerEntity, ViewerModule, ViewerContext>("ViewerContext");
        static private readonly ViewerModule.ViewValueProperty<ViewerModule, string> FileNameProperty = new ViewerModule.ViewValueProperty<ViewerModule, string>("FileName");

        /// <summary>
        /// Indique si le <see cref="ViewerContext"/> est associé ou pas
        /// </summary>
        public ViewerContext ViewerContext
        {
            get { return GetValue(ViewerContextProperty); }
            set { SetValue(ViewerContextProperty, value); }
        }

        /// <summary>
        /// Chemin du fichier à afficher
        /// </summary>
        public string FileName
        {
            get { return GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        #region Constructor, Initialization

        static ViewerModule()
        {
            // Subscribed once, in the static constructor, so one handler serves every module
            // instance and finds the module through e.EntityView.
            ViewerContextProperty.Changed += ViewerContextProperty_Changed;
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        internal ViewerModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
            Manager.LoadFormatState += new System.EventHandler<FormatStateEventArgs>(Manager_LoadFormatState);
        }

        private void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            if (!(sender is UIFormBase))
            {
                // The handler needs a form sender to learn whether a dialog is showing; any other
                // sender throws InvalidCastException.
                throw new System.InvalidCastException("sender must implement a UIFormBase");
            }
            UIFormBase form = (UIFormBase)sender;
            // Only for dialogs: each form format state loaded here gets Normal, so a saved
            // maximized or minimized state is not reused.
            if (form.IsDialogShowing)
            {
                foreach (FormatStateElementBase element in e.MainFormatState.FormatStates)
                {
                    if (element is UIFormFormatState uiElement)
                    {
                        uiElement.WindowState = UIFormFormatState.WindowStateEnum.Normal;
                    }
                }
            }
        }

        private static void ViewerContextProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ViewerEntity, ViewerModule, ViewerContext> e)
        {
            // Stores a clone of e.CurrentValue rather than the assigned object itself, refreshes
            // FileName from it and marks the change handled.
            e.EntityView.ViewerContext = e.CurrentValue.Clone();
            e.EntityView.InitializeContext();
            e.Handled = true;
        }

        internal void InitializeContext()
        {
            // ViewerContext must be set before this runs; a null context makes reading its
            // FileName throw.
            FileName = ViewerContext.FileName;
        }
        #endregion
    }
}
