namespace Lanlavik.Data.DocumentManagement.Scanner
{
    /// <summary>
    /// Type de pixel d'une numérisation.
    /// </summary>
    public enum ScannerPixelType
    {
        /// <summary>
        /// Couleur.
        /// </summary>
        Color
    }
}
