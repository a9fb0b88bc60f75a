using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Collection of wizard descriptions
    /// </summary>
    public class WizardPageCollection : ObservableCollection<WizardPage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WizardPageCollection"/> class.
        /// </summary>
        public WizardPageCollection()
        {

        }
    }
}
