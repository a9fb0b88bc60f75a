using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Input;

using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// This class presents the form and use a window to do it.
    /// </summary>
    public class UIBasicPresenter : UIPresenterBase
    {
        /// <summary>
        /// Set while a close is running, so the Closing handler and InternalClose do not call each
        /// other again when Close fires Closing.
        /// </summary>
        private bool _closing = false;

        public override DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons)
        {
            // Instantiate the host window
            DialogHost host = new DialogHost();

            // Set the content
            host.Content = userControl;

            // The form is added to UserControlList before it is shown; InternalClose removes it.
            host.DialogHostButton = buttons;

            // Ajoute la form dans la collection des forms
            UserControlList.Add(userControl);

            // If the Form subclass uses our form base class, we can add a
            // few niceties, like a proper modal window that ends with the appropriate DialogResult.
            UIFormBase dynamicForm = userControl as UIFormBase;

            if (dynamicForm != null)
            {
                // Informe le manager que le courrant change
                UIManager.Instance.OnCurrentFormChanged(GetCurrentForm(), dynamicForm);

                // Set form parameter
                dynamicForm.SetParam(param);

                // Set dialog options
                host.DialogHostWithBorder = dynamicForm.DialogHostWithBorder;

                // Set the close button state
                host.SetValue(DialogHostOptions.HideCloseButtonProperty, dynamicForm.HideCloseButton);

                // Sets the default result
                host.DefaultResult = dynamicForm.DefaultResult;

                // Update context menu binding
                dynamicForm.UpdateContextMenuBinding();
            }

            // Keyboard navigation works a lot better when the window has an owner
            WindowInteropHelper helper = new WindowInteropHelper(host);
            // Without an owner the dialog can open behind other windows, and keyboard focus does
            // not return to the right place.
            Process currentProcess = Process.GetCurrentProcess();

            // Compare the main window's title with the hard-coded splash screen title.
            if (currentProcess.MainWindowTitle != "SplashScreenIsLoading")
            {
                // The main window handle of the process becomes the owner, which ties the dialog
                // to the application's main window.
                helper.Owner = currentProcess.MainWindowHandle;
            }
            else
            {
                // While the splash screen is showing, the dialog has no owner, so it is given a
                // taskbar entry where the user can still find it.
                host.ShowInTaskbar = true;
            }


            // Show the window and, when dynamic form is finished, return the
            // DialogResult they selected.
            DialogResult dynamicResult = base.InternalShowDialogWithOpacity(host);
            return dynamicResult;
        }

        protected override bool InternalShow(UserControl userControl, object param)
        {
            // Create a host
            if (userControl.Parent is null)
            {
                // A new window is created only for a form that has no parent yet; a form already
                // shown is brought back to the front instead.
                AllRenderedWindowWithTitle windowHost = new AllRenderedWindowWithTitle();
                windowHost.SetBinding(System.Windows.Window.TitleProperty, new System.Windows.Data.Binding { Path = new PropertyPath(UIManager.TitleProperty), Source = userControl });

                windowHost.Content = userControl;

                // Center the windowHost on screen
                // Unless the window already has a position manually specified.
                if (double.IsNaN(windowHost.Top) && double.IsNaN(windowHost.Left))
                {
                    windowHost.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                else
                {
                    windowHost.WindowStartupLocation = WindowStartupLocation.Manual;
                }

                windowHost.Closing += new System.ComponentModel.CancelEventHandler(windowHost_Closing);

                // Show the window
                windowHost.Show();
            }
            else
            {
                // Retrieve the parent window
                System.Windows.Window parentWindow = (System.Windows.Window)userControl.Parent;

                // Restores a minimised window before Activate, so it becomes visible to the user.
                parentWindow.WindowState = WindowState.Normal;
                parentWindow.Activate();
            }

            return true;
        }

        private void windowHost_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Window w = sender as System.Windows.Window;

            // The window closes only when the form agrees; if form.Close returns false, the close
            // is cancelled.
            UIFormBase form = w.Content as UIFormBase;
            if (form != null && !_closing)
            {
                _closing = true;

                try
                {
                    if (!form.Close())
                    {
                        e.Cancel = true;
                    }
                }
                finally
                {
                    _closing = false;
                }
            }
        }

        protected override bool InternalClose(UserControl userControl)
        {
            // Retrieve the parent window
            DialogHost dialogHost = System.Windows.Window.GetWindow(userControl) as DialogHost;

            if (dialogHost != null)
            {
                UserControlList.Remove(userControl);

                // Clear the content because for the moment,
                // the window stay by the user
                dialogHost.Content = null;

                // Setting DialogResult on a modal window closes it, so a result set earlier is
                // kept and only a missing one is set to true.
                if (dialogHost.DialogResult is null)
                {
                    // Always set the dialog result
                    dialogHost.DialogResult = true;
                }
            }

            // Retrieve the parent window
            System.Windows.Window parentWindow = System.Windows.Window.GetWindow(userControl);

            if (parentWindow != null && !_closing)
            {
                _closing = true;

                try
                {
                    UserControlList.Remove(userControl);
                    parentWindow.Close();
                }
                finally
                {
                    _closing = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Null tells the manager that this presenter tracks no current form.
        /// </summary>
        protected override UIFormBase GetCurrentForm() => null;

        /// <summary>
        /// No current form is tracked here, so nothing is kept.
        /// </summary>
        protected override void SetCurrentForm(UIFormBase form)
        {
        }

        /// <summary>
        /// A form is showing while it stands in the list of the forms this presenter shows.
        /// </summary>
        public override bool IsShowing(UIFormBase form)
        {
            return UserControlList.Contains(form);
        }

        // La mÊcanique UIManagerBase ne fonctionne pas avec la fenetre modale
        public override bool IsDialogShowing(UIFormBase form)
        {
            // Always true, so every form counts as shown in a dialog.
            return true;
        }
    }
}
