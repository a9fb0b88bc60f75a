namespace Lanlavik.Windows.IO
{
    using System;

    /// <summary>
    /// Windows Image Type
    /// </summary>
    public enum ImageType
    {
        /// <summary>
        /// Windows bitmap (BMP)
        /// </summary>
        Bmp,

        /// <summary>
        /// PNG
        /// </summary>
        Png
    }
}
