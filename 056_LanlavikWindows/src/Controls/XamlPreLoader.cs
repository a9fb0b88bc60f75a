/*
 * Load queues work at application-idle priority that creates a ControlsPreLoader window, sets its
 * title and closes it without showing it.
 */
using System;
using System.Windows.Threading;
using System.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Windows.Controls
{
    public static class XamlPreLoader
    {
        public static void Load()
        {
            ApplicationBase.Current.Dispatcher.BeginInvoke( new Action( () =>
            {
                Window window = new ControlsPreLoader();
                window.Title = "PreLoader";
                window.Close();
            } ), DispatcherPriority.ApplicationIdle );
        }
    }
}
