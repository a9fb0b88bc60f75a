/*
 * Lists an edition's export formats. PDF is 0 and the default, and MultiFormat, the twelfth
 * member, is 11.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Format d'exportation d'une édition.
    /// </summary>
    public enum TypeExportationEdition
    {
        PDF,
        Excel,
        RTF,
        TXT,
        XML,
        AucuneExportation,
        Export,
        ExportMail,
        FichierExportation,
        Impression,
        ImpressionExportMail,
        MultiFormat
    }
}
