/*
 * Binds this form to a module built by a factory and forwards window events to it: activation
 * processes received messages, closing removes the module's notification, and a grid double-click
 * runs the default-choice command when allowed. A notification handler closes the form,
 * unsubscribes itself and shows the proxy's instance when the manager's SaveExecutedDefault check
 * returns true for the sender.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public partial class ConsultationExercicesForm : UIForm
    {
        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<ConsultationExercicesModule>();
        }

        public ConsultationExercicesModule Module
        {
            get
            {
                // The cast throws InvalidCastException if the base property holds a module of
                // another type.
                return (ConsultationExercicesModule)(base.InternalModule);
            }
            set
            {
                base.InternalModule = ((IUIModule)(value));
            }
        }

        public ConsultationExercicesForm()
        {
            this.InitializeComponent();
            // The module is created before any handler is attached, since every handler reads
            // Module.
            this.InitializeModule();
            this.Activated += new EventHandler(this.ConsultationExercicesForm_Activated);
            this.Closed += new EventHandler(this.ConsultationExercicesForm_Closed);
        }

        private void ConsultationExercicesForm_Activated(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }

        private void ConsultationExercicesForm_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }

        private void ExtendedDataGrid_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Checking CanExecute first makes a double-click do nothing while the command is
            // disabled.
            if (this.Module.ChoisirExerciceParDefautCommand.CanExecute(this))
            {
                this.Module.ChoisirExerciceParDefautCommand.Execute(this);
            }
        }

        public void ConsultationExercicesFormNotified(object sender, EventArgs e)
        {
            if (Module.Manager.SaveExecutedDefault(sender))
            {                
                this.Close();

                // Detaching here stops later notifications from reaching this closed form.
                this.Module.InstanceFor<UINotifier<EventArgs>>(OuvertureParamProgTravailUINotifier.OuvertureParametrageNotifierDescription).Notified -= ConsultationExercicesFormNotified;

                ConsultationExercicesFormProxy.Instance.Show();
            }
        }
    }
}
