namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Viewer Rotate Mode for shortcut of document rotation
    /// </summary>
    public enum ViewerRotateMode
    {
        /// <summary>
        /// rotate left
        /// </summary>
        Left = 0,

        /// <summary>
        /// Rotate Right
        /// </summary>
        Right = 1
    }
}
