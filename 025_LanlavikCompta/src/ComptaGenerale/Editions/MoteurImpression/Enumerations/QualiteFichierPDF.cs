namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Enumerations
{
    /// <summary>
    /// Qualité (compression des images) des fichiers PDF produits par les éditions.
    /// </summary>
    public enum QualiteFichierPDF
    {
        JpegMinCompression,
        JpegMediumCompression,
        JpegMaxCompression,
        Flate,
        JpegMaxQuality
    }
}
