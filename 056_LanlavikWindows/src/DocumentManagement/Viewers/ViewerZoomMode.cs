namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Viewer Zoom Mode for shortcut of document zoom
    /// </summary>
    public enum ViewerZoomMode
    {
        /// <summary>
        /// fit to fill all the page
        /// </summary>
        Fit = 0,

        /// <summary>
        /// fit to fill all the page in full screen without toolbars
        /// </summary>
        FullScreen = 1,

        /// <summary>
        /// zoom with the width of the page
        /// </summary>
        FullWidth = 2,

        /// <summary>
        /// zoom in
        /// </summary>
        In = 3,

        /// <summary>
        /// zoom out
        /// </summary>
        Out = 4,

        /// <summary>
        /// zoom with the original width of the page
        /// </summary>
        RealWidth = 5,

        /// <summary>
        /// zoom with the top of the page
        /// </summary>
        Top = 6,

        /// <summary>
        /// zoom with the bottom of the page
        /// </summary>
        Bottom = 7,

        /// <summary>
        /// zoom with the top left of the page
        /// </summary>
        TopLeft = 8,

        /// <summary>
        /// zoom with the bottom left of the page
        /// </summary>
        BottomLeft = 9,

        /// <summary>
        /// zoom with the top right of the page
        /// </summary>
        TopRight = 10,

        /// <summary>
        /// zoom with the bottom right of the page
        /// </summary>
        BottomRight = 11,

        /// <summary>
        /// no zoom
        /// </summary>
        None
    }
}
