/*
 * WPF window code-behind that creates its module through a factory, hands the module delegates
 * that run work on this window's dispatcher, and relays window and command events to it. The
 * constructor order matters: the context check and XAML components come first, then the module,
 * because every later line reads Module. Activation processes received messages and closing
 * removes the module's notification.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour ListeVersionsForm.xaml
    /// </summary>
    public partial class ListeVersionsForm : UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ListeVersionsModule>();
        }

        /// <summary>
        /// Hides the base Module with a typed view; the explicit cast throws if InternalModule
        /// holds another module type.
        /// </summary>
        public new ListeVersionsModule Module
        {
            get { return (ListeVersionsModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public ListeVersionsForm()
        {
            ApplicationParametreeUIContext.CheckContext();
            InitializeComponent();
            // Must precede the next lines, since Module would otherwise return null.
            InitializeModule();
            this.Module.DispatchedAction = DispatchedAction;
            // The same method group fills both properties; each property's delegate type selects
            // the matching overload.
            this.Module.DispatcherActionPriority = DispatchedAction;
            this.Module.RafraichirRapport = () => this.xListeRapport.Module.LancerRenseignerCurrentItemsAsync();

            this.PrepareParamChanged += ListeVersionsForm_PrepareParamChanged;
            this.Module.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            this.xTbxMillesimeDeBase.MaxLength = GeneralesRules.MillesimeAnneeCaractereMax;
            xTbxMillesimeDeBase.SpinButtonsMinValue = GeneralesRules.MillesimeAnneeMin;

            // Only on this kind of post are the two delivery toolbar entries given a Visible
            // override; elsewhere their visibility is left unchanged.
            if (ApplicationParametreeUIContext.DefaultContext.EstPosteReseauLanlavik)
            {
                FunctionManager.SetOverrideVisibility(xToolbarLivrerVersion, Visibility.Visible);
                FunctionManager.SetOverrideVisibility(xToolbarCreerLivrerVersion, Visibility.Visible);
            }

            this.Activated += ListeVersionsForm_Activated;
            this.Closed += ListeVersionsForm_Closed;
        }

        private void ListeVersionsForm_Activated(object sender, EventArgs e)
        {
            this.Module.TraiterMessagesRecus();
        }

        private void ListeVersionsForm_Closed(object sender, EventArgs e)
        {
            this.Module.NotificationManager.RetirerNotification();
        }

        private void Manager_PreviewCommandExecuted(object sender, Lanlavik.Windows.Data.PreviewCommandEventArgs e)
        {
            // For an append, the first tab is selected and the header list is focused in a second
            // queued step at Loaded priority, so the tab content can load before Focus runs.
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.x_iExtendedTabControl_1.SelectedItem = this.x_iExtendedTabItem_1;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.xListeEntete.Focus();
                    }), DispatcherPriority.Loaded);

                }), DispatcherPriority.Loaded);
            }
        }

        private void ListeVersionsForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            this.Module.Initialiser(false);
        }

        private void DispatchedAction(Action action)
        {
            // Invoke blocks the caller until the action has run on the UI thread.
            this.Dispatcher.Invoke(action);
        }

        private void DispatchedAction(Action action, DispatcherPriority priority)
        {
            // Unlike the overload above, this queues the action and returns at once.
            this.Dispatcher.BeginInvoke(action, priority);
        }
    }
}
