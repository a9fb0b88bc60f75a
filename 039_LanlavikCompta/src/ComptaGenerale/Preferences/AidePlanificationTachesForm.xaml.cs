/*
 * Form exposing a routed command whose handler starts a new process on Taskschd.msc, opening the
 * Windows Task Scheduler console.
 */
#region namespace

using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Progiciel.Windows;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public partial class AidePlanificationTachesForm : UIForm
    {
        public static readonly RoutedCommand AidePlanificationCommand = new RoutedCommand("AidePlanificationCommand", typeof(System.Action));

        public AidePlanificationTachesForm()
        {
            InitializeComponent();
        }

        private void AidePlanificationCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Process p = new Process();
            p.StartInfo.FileName = "Taskschd.msc";
            p.Start();
            // Close only releases this Process object's resources; the launched console keeps
            // running on its own.
            p.Close();
        }
    }
}
