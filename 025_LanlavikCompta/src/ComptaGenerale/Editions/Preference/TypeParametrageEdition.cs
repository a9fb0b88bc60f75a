/*
 * Lists the edition preference settings as implicit values 0 to 10 in declaration order;
 * CO_PrefDomaineEdition ties each of its properties to one member through
 * ParametrageEditionPrefAttribute.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Preference
{
    /// <summary>
    /// Paramétrages des préférences d'édition.
    /// </summary>
    public enum TypeParametrageEdition
    {
        EditionsCompressionPDF,
        EditionsIdQualifiantPDF,
        EditionsNomFichierPDFGED,
        EditionsRepertoirePDFGED,
        EditionsNomExportArchive,
        EditionsNomExportPublication,
        EditionsRepertoireArchive,
        EditionsRepertoirePublication,
        /// <summary>
        /// No property of CO_PrefDomaineEdition carries this member.
        /// </summary>
        DateDerniereTransferee,
        EditionsActivationFormatEtatsAtelier,
        EditionsIdQualiteImpressionPDF
    }
}
