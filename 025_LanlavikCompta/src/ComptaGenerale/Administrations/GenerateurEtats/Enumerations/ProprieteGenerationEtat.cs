/*
 * Names the generation settings of a state, with implicit values 0 to 27 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Caractéristiques de génération d'un état.
    /// </summary>
    public enum ProprieteGenerationEtat
    {
        EstMultidestinataire,
        CopiePdfId,
        EstExtraComptable,
        EstFichierExcelModifiable,
        EstNecessiteVisa,
        GenerationAtelierId,
        QualiteDefautId,
        ClasseEcriId,
        FichierExcel,
        PdfGedFichier,
        PdfGedRepertoire,
        EnteteEtatPdfExcel,
        NomFichierPDFAGenerer,
        PiedEtatPdfExcel,
        AfficherLaPagination,
        Bac,
        ClasseEcritureGeneration,
        Classeur,
        DefinirCommeMemoireDansSession,
        /// <summary>
        /// Value 19, one more than ProprieteCaracteristiqueEtat.DonneeImpl, because the members
        /// before it differ in number.
        /// </summary>
        DonneeImpl,
        ModeCalculSolde,
        ModeEcriture,
        Multi,
        /// <summary>
        /// A member of this enum, not the QualiteImpression type, whose own values are print
        /// qualities such as Brouillon.
        /// </summary>
        QualiteImpression,
        ReprendreGenerationEtatInProgress,
        UniquementGenerationReprise,
        eCategorie_EditionALaDemande,
        eCategorie_FonctionnaliteDedie
    }
}
