/*
 * Lists where an edition's result is stored. Values are implicit: XMLAndPDF, the twenty-third
 * member, is 22.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Stockage du résultat d'une édition.
    /// </summary>
    public enum StockageEdition
    {
        /// <summary>
        /// Being 0, this is the default of any unset StockageEdition value.
        /// </summary>
        FichierAutreEmplacement,
        DocumentsMetier,
        PublierAppli,
        Spool,
        Archivages,
        Archiver,
        ArchivesComptables,
        Aucun,
        AutreEmplacement,
        EmailPdf,
        Excel,
        ExportationMail,
        GED,
        Global,
        PDF,
        PréRéférence,
        Publication,
        Publications,
        Publier,
        SansStockage,
        SousRéférence,
        XML,
        XMLAndPDF
    }
}
