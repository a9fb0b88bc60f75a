/*
 * Borderless wait dialog showing the localized WaitDialogText, kept off the taskbar.
 */
using System.Text;
using System.Windows.Forms;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	public partial class WaitForm : Form
	{

		public WaitForm()
		{
			InitializeComponent();
			label1.Text = ResourceHelper.GetString("WaitDialogText");
			ShowInTaskbar = false;
		}
	}
}
