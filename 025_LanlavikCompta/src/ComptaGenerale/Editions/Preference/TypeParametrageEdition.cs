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
        ActiverCompressionPDF,
        AffichageEtatsAtelier,
        DateDerniereTransferee,
        EditionsActivationFormatEtatsAtelier,
        EditionsIdQualiteImpressionPDF,
        NomFichierArchivagePDFConformiteLegale,
        NomFichierPullPDFGED,
        NomFichierPullPDFReorganisation,
        QualiteFichiersPDFA,
        QualitePDFaUtiliserParDefaut,
        RepertoireFichiersArchivagePDFConformiteLegale,
        RepertoireFichiersPullPDFGED,
        RepertoireFichiersPullPDFReorganisation
    }
}
