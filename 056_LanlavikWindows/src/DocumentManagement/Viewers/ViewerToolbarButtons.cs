namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Viewer Toolbar Buttons
    /// </summary>
    [Flags]
    public enum ViewerToolbarButtons
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// Open file
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        OpenFile = 1 << 0,

        /// <summary>
        /// Close file
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        CloseFile = 1 << 1,

        /// <summary>
        /// Save file
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        SaveFile = 1 << 2,

        /// <summary>
        /// Open file + Close file + Save file
        /// </summary>
        /// <seealso cref="OpenFile" />
        /// <seealso cref="CloseFile" />
        /// <seealso cref="SaveFile" />
        [EditorBrowsable(EditorBrowsableState.Never)]
        FileButtons = OpenFile | CloseFile | SaveFile,

        /// <summary>
        /// First page
        /// </summary>
        FirstPage = 1 << 4,

        /// <summary>
        /// Previous page
        /// </summary>
        PreviousPage = 1 << 5,

        /// <summary>
        /// Current page
        /// </summary>
        CurrentPage = 1 << 6,

        /// <summary>
        /// Next page
        /// </summary>
        NextPage = 1 << 7,

        /// <summary>
        /// Last page
        /// </summary>
        LastPage = 1 << 8,

        /// <summary>
        /// First page + Previous page + Current page + Next page + Last page
        /// </summary>
        /// <seealso cref="FirstPage" />
        /// <seealso cref="PreviousPage" />
        /// <seealso cref="CurrentPage" />
        /// <seealso cref="NextPage" />
        /// <seealso cref="LastPage" />
        NavigateButtons = FirstPage | PreviousPage | CurrentPage | NextPage | LastPage,

        /// <summary>
        /// Print all pages
        /// </summary>
        PrintAllPages = 1 << 9,

        /// <summary>
        /// Print current page
        /// </summary>
        PrintCurrentPage = 1 << 10,

        /// <summary>
        /// Print all pages + Print current page
        /// </summary>
        /// <seealso cref="PrintAllPages" />
        /// <seealso cref="PrintCurrentPage" />
        PrintButtons = PrintAllPages | PrintCurrentPage,

        /// <summary>
        /// Full screen
        /// </summary>
        FullScreen = 1 << 11,

        /// <summary>
        /// Full width
        /// </summary>
        FullWidth = 1 << 12,

        /// <summary>
        /// Real width
        /// </summary>
        RealWidth = 1 << 13,

        /// <summary>
        /// Fit
        /// </summary>
        Fit = 1 << 14,

        /// <summary>
        /// In
        /// </summary>
        ZoomIn = 1 << 15,

        /// <summary>
        /// Out
        /// </summary>
        ZoomOut = 1 << 16,

        /// <summary>
        /// Top
        /// </summary>
        ZoomTop = 1 << 19,

        /// <summary>
        /// Bottom
        /// </summary>
        ZoomBottom = 1 << 20,

        /// <summary>
        /// Top left
        /// </summary>
        ZoomTopLeft = 1 << 21,

        /// <summary>
        /// Bottom left
        /// </summary>
        ZoomBottomLeft = 1 << 22,

        /// <summary>
        /// Top right
        /// </summary>
        ZoomTopRight = 1 << 23,

        /// <summary>
        /// Bottom right
        /// </summary>
        ZoomBottomRight = 1 << 24,

        /// <summary>
        /// Top + Bottom + Top left + Bottom left + Top right + Bottom right
        /// </summary>
        /// <seealso cref="ZoomTop" />
        /// <seealso cref="ZoomBottom" />
        /// <seealso cref="ZoomTopLeft" />
        /// <seealso cref="ZoomBottomLeft" />
        /// <seealso cref="ZoomTopRight" />
        /// <seealso cref="ZoomBottomRight" />
        ZoomOnSpecificPart = ZoomTop | ZoomBottom | ZoomTopLeft | ZoomBottomLeft | ZoomTopRight | ZoomBottomRight,

        /// <summary>
        /// Fit + Full screen + Full width + Real width + In + Out + Top + Bottom + Top left + Bottom left + Top right + Bottom right
        /// </summary>
        /// <seealso cref="ZoomOnSpecificPart" />
        /// <seealso cref="Fit" />
        /// <seealso cref="FullScreen" />
        /// <seealso cref="FullWidth" />
        /// <seealso cref="RealWidth" />
        /// <seealso cref="ZoomIn" />
        /// <seealso cref="ZoomOut" />
        ZoomButtons = Fit | FullScreen | FullWidth | RealWidth | ZoomIn | ZoomOut | ZoomOnSpecificPart,

        /// <summary>
        /// Rotate left
        /// </summary>
        RotateLeft = 1 << 17,

        /// <summary>
        /// Rotate right
        /// </summary>
        RotateRight = 1 << 18,

        /// <summary>
        /// Rotate left + Rotate right
        /// </summary>
        /// <seealso cref="RotateLeft" />
        /// <seealso cref="RotateRight" />
        RotateButtons = RotateLeft | RotateRight,

        /// <summary>
        /// NavigateButtons + PrintButtons + ZoomButtons + RotateButtons
        /// </summary>
        /// <seealso cref="NavigateButtons" />
        /// <seealso cref="PrintButtons" />
        /// <seealso cref="ZoomButtons" />
        /// <seealso cref="RotateButtons" />
        AllButtons = NavigateButtons | PrintButtons | ZoomButtons | RotateButtons,
        /// <summary>
        /// All buttons without zoom top, zoom bottom, top left, zoom bottom left, zoom top right and zoom bottom right
        /// </summary>
        AllButtonsWithoutSpecificZoom =  AllButtons - ZoomOnSpecificPart,

        /// <summary>
        /// Xps buttons.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        XpsButtons = NavigateButtons | PrintAllPages | FullWidth | RealWidth | Fit | ZoomIn | ZoomOut
    }
}
