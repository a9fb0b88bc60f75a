/*
 * Viewer for a missing file; it adds only its XAML and a description id to the base.
 */
namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	public sealed partial class InternalViewerForFileNotFound : InternalViewerBase
	{
		public const string DescriptionId = "FILENOTFOUND";
		public InternalViewerForFileNotFound() : base()
		{
			this.InitializeComponent();
		}
	}
}
