/*
 * Code-behind for a XAML control, whose construction only loads the layout defined in its markup.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;

public partial class FiltreConsJnxControl : UIControl
{
    public FiltreConsJnxControl()
    {
        // Named elements from the XAML stay null until this generated call runs.
        InitializeComponent();
    }
}
