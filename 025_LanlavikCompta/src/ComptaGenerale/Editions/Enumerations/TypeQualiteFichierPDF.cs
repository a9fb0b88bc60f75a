namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Qualité imposée aux fichiers PDF des éditions.
    /// </summary>
    public enum TypeQualiteFichierPDF
    {
        /// <summary>
        /// Qualité du catalogue : celle retenue lorsque la compression des fichiers PDF n'est pas demandée.
        /// </summary>
        Catalogue
    }
}
