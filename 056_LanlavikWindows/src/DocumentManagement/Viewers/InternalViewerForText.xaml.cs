/*
 * Shows a file as plain text: opening reads the whole file into the text control, and closing
 * empties it.
 */
using Lanlavik.Windows.Controls;
namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	public partial class InternalViewerForText : InternalViewerBase
	{
		public InternalViewerForText() : base()
		{
			this.InitializeComponent();
		}
		protected override void OpenFile(string newFileName)
		{
			this.xNativeViewer.Text = System.IO.File.ReadAllText(newFileName);
		}
		protected override void CloseFile(string oldFileName)
		{
			this.xNativeViewer.Text = null;
		}
	}
}
