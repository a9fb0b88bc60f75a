/*
 * Makes the xActivite data grid copy boolean cells to the clipboard as localized yes/no text. The
 * constructor builds the XAML content and then attaches the copy handler, which rewrites each
 * copied cell value.
 */
using Lanlavik.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.UIControls
{
    [ComponentModel.UIFormProxyOpenerCategory(ComponentModel.UIFormProxyOpenerCategory.Ignored, "probleme de fermeture: herite de UIControl")]
    public partial class EntrepriseCoordonneesBancairesControl : UIControl
    {
        public EntrepriseCoordonneesBancairesControl()
        {
            InitializeComponent();

            // xActivite is created by InitializeComponent, so the handler can only be attached
            // after that call.
            this.xActivite.CopyingCellClipboardContent += new System.EventHandler<Microsoft.Windows.Controls.DataGridCellClipboardEventArgs>(xActivite_CopyingCellClipboardContent);
        }

        void xActivite_CopyingCellClipboardContent(object sender, Microsoft.Windows.Controls.DataGridCellClipboardEventArgs e)
        {
            // Null and non-boolean content is copied unchanged. For example, true becomes the
            // Common.Booleen.Oui resource string and false becomes Common.Booleen.Non.
            if (e.Content != null && e.Content is bool)
            {
                if ((bool)e.Content)
                {
                    e.Content = ApplicationResources.Instance.GetString("Common.Booleen.Oui");
                }
                else
                {
                    e.Content = ApplicationResources.Instance.GetString("Common.Booleen.Non");
                }
            }
        }
    }
}
