/*
 * Dialog that lets the user choose a stored message model and returns it to the caller. ShowDialog
 * adds a Load button and a Cancel button, then passes the caller's context to the base dialog
 * inside a MessageModelParameters. When those parameters arrive, PrepareParamChanged picks the
 * module and loads its list before the dialog is shown. After the dialog closes, the entity of the
 * current list item is returned, but only when Load was pressed.
 */
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Interaction logic for MessageModelForm.xaml
    /// </summary>
    internal partial class MessageModelForm : UIFormBase
    {
        #region Constructor

        public MessageModelForm()
        {
            InitializeComponent();
            // The handler runs before the form is displayed and assigns InternalModule, so Module
            // is only usable after parameters have been prepared.
            PrepareParamChanged += MessageModelForm_PrepareParamChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Vue de module actuel
        /// </summary>
        public MessageModelModule Module
        {
            get
            {
                // The cast fails with an exception if InternalModule holds another module type,
                // and yields null before any module has been assigned.
                return (MessageModelModule)InternalModule;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Initialise le module à afficher dans cette fenêtre
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<MessageModelModule>();
        }

        private void MessageModelForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            MessageModelParameters parameters = e.Param as MessageModelParameters;
            if (parameters != null)
            {
                // Takes the module instance registered under MessageModelModule.Description in the
                // caller's context.
                InternalModule = parameters.Context.InstanceFor<MessageModelModule>(MessageModelModule.Description);
            }
            else
            {
                // Without MessageModelParameters, the factory creates a module instead.
                InitializeModule();
            }

            // This must come after the module is assigned: Module reads InternalModule, and the
            // load fills the list through Manager_LoadExecuted.
            Module.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Méthode de récupération du modèle de message choisi.
        /// </summary>
        /// <returns></returns>
        public MessageModel ShowDialog(IObjectProvider contexte)
        {
            // WindowDialogResult is true, so closing with Load counts as a positive dialog result;
            // the caller checks for Custom1 below.
            this.SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Custom1,
                Content = FrameworkResources.Instance.GetString("Messaging.MessageModelForm.LoadButton"),
                WindowDialogResult = true,
            });

            this.SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Cancel,
            });

            MessageModelParameters parameters = new MessageModelParameters();
            parameters.Context = contexte;
            DialogResult dialogResult = base.ShowDialog(parameters, DialogHostButton.Specific);
            // Pressing Load is not enough on its own. If the list is empty, CurrentItem is null
            // and the method returns null, just as it does on Cancel.
            if (dialogResult == DialogResult.Custom1 && this.Module.CurrentItems.CurrentItem != null)
            {
                return this.Module.CurrentItems.CurrentItem.UpdatingEntity;
            }
            else
            {
                return null;
            }
        }


        #endregion
    }
}
