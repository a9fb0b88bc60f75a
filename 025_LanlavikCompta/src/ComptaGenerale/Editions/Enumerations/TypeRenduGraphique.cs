/*
 * Lists an edition's graphic rendering modes. Values are implicit, so Exporter is 0 and the
 * default, and RendreParIwPrintDocument is 17. Inserting a member renumbers every later one.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Mode de rendu graphique d'une édition.
    /// </summary>
    public enum TypeRenduGraphique
    {
        Exporter,
        Imprimer,
        Affichage,
        EnModale,
        Générer_VisualiserSurDemande,
        Imprimante,
        PourExportation,
        PourImpression,
        PourVisualisation,
        Prévisualiser,
        WPF,
        Draft,
        Export,
        GenérationSeule,
        Impression,
        Nd,
        RendreParFichier,
        RendreParIwPrintDocument
    }
}
