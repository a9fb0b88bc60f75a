namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Document viewer print type
    /// </summary>
    public enum ViewerPrintType
    {
        /// <summary>
        /// Document printed through the shell
        /// </summary>
        Shell,

        /// <summary>
        /// Document printed inside the viewer
        /// </summary>
        Viewer
    }
}
