// Stand-in for the old WPF Ribbon of IW.WPFToolkit (Microsoft.Windows.Controls.Ribbon), which no
// package registry serves: the ribbon's command, which carries the label, images and tool tip that the
// ribbon controls show, and raises its own CanExecute/Executed events wherever it is invoked.
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Microsoft.Windows.Controls.Ribbon
{
    public class RibbonCommand : RoutedUICommand
    {
        private CommandBinding _binding;
        private CanExecuteRoutedEventHandler _canExecute;
        private ExecutedRoutedEventHandler _executed;
        private CanExecuteRoutedEventHandler _previewCanExecute;
        private ExecutedRoutedEventHandler _previewExecuted;

        public string LabelTitle { get; set; }

        public string LabelDescription { get; set; }

        public string ToolTipTitle { get; set; }

        public string ToolTipDescription { get; set; }

        public ImageSource ToolTipImageSource { get; set; }

        public string ToolTipFooterTitle { get; set; }

        public string ToolTipFooterDescription { get; set; }

        public ImageSource ToolTipFooterImageSource { get; set; }

        public ImageSource SmallImageSource { get; set; }

        public ImageSource LargeImageSource { get; set; }

        public event CanExecuteRoutedEventHandler CanExecute
        {
            add { EnsureBinding(); _canExecute += value; }
            remove { _canExecute -= value; }
        }

        public event ExecutedRoutedEventHandler Executed
        {
            add { EnsureBinding(); _executed += value; }
            remove { _executed -= value; }
        }

        public event CanExecuteRoutedEventHandler PreviewCanExecute
        {
            add { EnsureBinding(); _previewCanExecute += value; }
            remove { _previewCanExecute -= value; }
        }

        public event ExecutedRoutedEventHandler PreviewExecuted
        {
            add { EnsureBinding(); _previewExecuted += value; }
            remove { _previewExecuted -= value; }
        }

        /// <summary>
        /// The command's own binding is registered once for every element class, so that the
        /// command is handled by its events at the element it is invoked on.
        /// </summary>
        private void EnsureBinding()
        {
            if (_binding != null)
                return;
            _binding = new CommandBinding(this,
                (sender, e) => _executed?.Invoke(sender, e),
                (sender, e) => _canExecute?.Invoke(sender, e));
            _binding.PreviewExecuted += (sender, e) => _previewExecuted?.Invoke(sender, e);
            _binding.PreviewCanExecute += (sender, e) => _previewCanExecute?.Invoke(sender, e);
            CommandManager.RegisterClassCommandBinding(typeof(UIElement), _binding);
        }
    }
}
