using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public partial class ControlsPreLoader : Window
    {
        /// <summary>
        /// Constructing the empty window loads its XAML.
        /// </summary>
        public ControlsPreLoader()
        {
            InitializeComponent();
        }
    }
}
