using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public partial class ControlsPreLoader : Window
    {
        /// <summary>
        /// Constructing the window loads its XAML.
        /// </summary>
        public ControlsPreLoader()
        {
            InitializeComponent();
        }
    }
}
