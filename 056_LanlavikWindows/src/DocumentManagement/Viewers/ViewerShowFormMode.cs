namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Viewer Show Mode for document viewer interface
    /// </summary>
    public enum ViewerShowFormMode
    {
        /// <summary>
        /// Use document viewer as component
        /// </summary>
        None,

        /// <summary>
        /// Use document viewer using show mode
        /// </summary>
        Show,

        /// <summary>
        /// Use document viewer using showdialog mode
        /// </summary>
        ShowDialog
    }
}
