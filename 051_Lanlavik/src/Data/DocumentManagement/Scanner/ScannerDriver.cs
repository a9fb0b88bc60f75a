namespace Lanlavik.Data.DocumentManagement.Scanner
{
    /// <summary>
    /// Pilote d'un scanner.
    /// </summary>
    public enum ScannerDriver
    {
        /// <summary>
        /// Pilote TWAIN.
        /// </summary>
        Twain,

        /// <summary>
        /// Pilote WIA (Windows Image Acquisition).
        /// </summary>
        WIA
    }
}
