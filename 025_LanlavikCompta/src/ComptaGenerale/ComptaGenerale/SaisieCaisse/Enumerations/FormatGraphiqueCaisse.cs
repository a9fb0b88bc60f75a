using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des différents types de graph disponibles
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeFormatGraphCaisse")]
    public enum FormatGraphiqueCaisse
    {
        /// <summary>
        /// Format Histogramme
        /// </summary>
        [EnumValueDescription("Histogramme", 0)]
        Histogramme = 0,
        /// <summary>
        /// Format Barre
        /// </summary>
        [EnumValueDescription("Barre", 1)]
        Barre = 1,
        /// <summary>
        /// Format Texte
        /// </summary>
        [EnumValueDescription("Texte", 2)]
        Texte = 2,
        /// <summary>
        /// Format Courbe
        /// </summary>
        [EnumValueDescription("Courbe", 3)]
        Courbe = 3,
        /// <summary>
        /// Format Cumulatif
        /// </summary>
        [EnumValueDescription("Cumulatif", 4)]
        Cumulatif = 4
    }
}
