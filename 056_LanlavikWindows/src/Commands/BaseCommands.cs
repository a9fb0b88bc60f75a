/*
 * Static set of commands for the host's menus and ribbons. Each public field pairs a named command
 * object with private handlers. These handlers act on UIManager's current form, start external
 * processes or forward to ApplicationBase.Current. The close commands' can-execute handlers read
 * UIManager.Instance.CurrentForm each time they are queried, so their availability follows
 * whichever form is current. The remaining commands are built from an execute handler only.
 */
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Scaling;

namespace Lanlavik.Windows.Commands
{
    public static class BaseCommands
    {
        #region Private functions

        private static void CloseActiveFormCommand_Executed(object parameter)
        {
            // Nothing happens when no form is current, or when the current form is not a
            // UIFormBase.
            if (UIManager.Instance.CurrentForm != null)
            {
                UIFormBase uiForm = UIManager.Instance.CurrentForm as UIFormBase;
                if (uiForm != null)
                    uiForm.Close();
            }
        }

        private static bool CloseActiveFormCommand_CanExecute(object parameter)
        {
            if (UIManager.Instance.CurrentForm == null)
                return false;
            return true;
        }

        private static void CloseAllFormButActiveFormCommand_Executed(object parameter)
        {
            // The current form is checked again here, because Execute can be called without a
            // prior CanExecute query.
            if (UIManager.Instance.CurrentForm != null)
                UIManager.CloseAllButCurrentForm();
        }

        private static bool CloseAllFormButActiveFormCommand_CanExecute(object parameter)
        {
            // Disabled when no form is current or DefaultPresenter.Count is exactly 1. For
            // example, Count 3 with a current form enables it, while Count 1 disables it even with
            // a current form.
            if (UIManager.Instance.CurrentForm == null || UIManager.DefaultPresenter.Count == 1)
                return false;
            return true;
        }

        private static void CalcCommandExecute(object parameter)
        {
            // Starts the system calculator by name, leaving Process.Start to resolve "calc"
            // through the usual executable search. A failure surfaces as an exception from
            // Process.Start.
            Process.Start("calc");
        }

        private static void CloseAllFormCommand_Executed(object parameter)
        {
            // Unlike the other two close commands, execution does not check for a current form
            // first.
            UIManager.CloseAll();
        }

        private static bool CloseAllFormCommand_CanExecute(object parameter)
        {
            if (UIManager.Instance.CurrentForm == null)
                return false;
            return true;
        }

        private static void ShowScalingOptions_Executed(object parameter)
        {
            ScreenSizeUserControl.Instance.ShowDialog(false);
        }

        private static void OnVideoCommandExecuted(string parameter)
        {
            // A null or empty file name is ignored without any trace.
            if (!string.IsNullOrEmpty(parameter))
            {
                // The video is looked up in the Videos folder under the program path. For
                // "intro.wmv" the path becomes ProgramPath\Videos\intro.wmv.
                string fileName = Path.Combine(Path.Combine(ApplicationBase.Current.ProgramPath, "Videos"), parameter);

                if (File.Exists(fileName))
                {
                    // Starting the file path itself lets the shell open it with the program
                    // associated with its extension.
                    Process.Start(fileName);
                }
                else
                {
                    // A missing video is only traced at Error level with its full path, and no
                    // exception reaches the caller.
                    Lanlavik.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Vidéo introuvable : {0}", fileName),
                                                       Lanlavik.Diagnostics.TraceLevel.Error);
                }
            }
        }

        private static void CallApplicationNextSwapperModeExecute(object parameter)
        {
            ApplicationBase.Current.CallNextSwapperModeCommand();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Ferme la form active
        /// </summary>
        public static readonly UIDelegateCommand CloseActiveFormCommand = new UIDelegateCommand("CloseActiveFormCommand",
                                                                                                typeof(BaseCommands), CloseActiveFormCommand_Executed,
                                                                                                CloseActiveFormCommand_CanExecute);

        /// <summary>
        /// Ferme les form de la liste, à l'exception de celle courante qui devient la seule form de la liste
        /// </summary>
        public static readonly UIDelegateCommand CloseAllFormButActiveFormCommand = new UIDelegateCommand("CloseAllFormButActiveFormCommand",
                                                                                                          typeof(BaseCommands), CloseAllFormButActiveFormCommand_Executed,
                                                                                                          CloseAllFormButActiveFormCommand_CanExecute);

        /// <summary>
        /// Ouvre la calculatrice du système
        /// </summary>
        public static readonly DelegateCommand CalcCommand = new DelegateCommand("CalcCommand", typeof(BaseCommands),
                                                                                 CalcCommandExecute);

        /// <summary>
        /// Ferme toutes les forms
        /// </summary>
        public static readonly UIDelegateCommand CloseAllFormCommand = new UIDelegateCommand(
            "CloseAllFormCommand", typeof(BaseCommands),
            CloseAllFormCommand_Executed,
            CloseAllFormCommand_CanExecute);

        public static readonly DelegateCommand ShowScalingOptionsCommand = new DelegateCommand("ShowScalingOptionsCommand",
                                                                                               typeof(BaseCommands), ShowScalingOptions_Executed);

        /// <summary>
        /// Permet de lancer une vidéo de l'application
        /// </summary>
        public static readonly DelegateCommand<string> VideoCommand = new DelegateCommand<string>("VideoCommand", typeof(BaseCommands), OnVideoCommandExecuted);

        /// <summary>
        /// FloatingHost binds this command to Ctrl+Alt+D.
        /// </summary>
        public static readonly UIDelegateCommand CallApplicationNextSwapperModeCommand = new UIDelegateCommand("CallApplicationNextSwapperModeCommand",
                                                                                                               typeof(BaseCommands),
                                                                                                               CallApplicationNextSwapperModeExecute);

        #region SwappSelector Command

        public static void SwapSelectorCommandExecute(object parameter)
        {
            // A parameter that is not a Selector, null included, is passed on as null.
            ApplicationBase.Current.SwapSelectorCommandExecute(parameter as Selector);
        }

        /// <summary>
        /// Declared as ICommand, so callers see only the interface members.
        /// </summary>
        public static readonly System.Windows.Input.ICommand SwapSelectorCommand = new UIDelegateCommand("SwapSelectorCommand", typeof(BaseCommands),
                                                                                                          SwapSelectorCommandExecute);

        #endregion

        #endregion
    }
}
