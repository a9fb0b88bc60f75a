namespace Lanlavik.Windows.DocumentManagement.Pdf
{
    using Lanlavik.Data;

    /// <summary>
    /// Document Management Pdf Service interface
    /// </summary>
    internal interface IGDPicturePdfService
    {
        /// <summary>
        /// Prints the file at filePath with the given printer settings and returns the outcome as a
        /// business result.
        /// </summary>
        BusinessResult Print(string filePath, string documentName, System.Drawing.Printing.PrinterSettings printerSettings);
    }
}
