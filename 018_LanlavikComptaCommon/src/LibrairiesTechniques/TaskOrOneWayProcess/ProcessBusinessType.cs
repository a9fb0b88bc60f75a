/*
 * Business process kinds with explicit values from 0 to 12; the last two members are numbered
 * implicitly.
 */
namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Ceci pour surement faire des enums custom pour chque process sans modifier CE.Common
    /// </summary>
    public enum ProcessBusinessType
    {
        ImportRelevesBancairesSycomore = 0,
        ImportRelevesBancairesJeDeclare = 1,
        ImportRelevesBancairesLocal = 2,
        DemandeRelevesBancairesDossier = 3,
        ReconnaissanceAutomatique2 = 4,
        ImportParametrableJournal = 5,
        PublicationFichiers = 6,
        ImportRelevesBancairesPlateforme = 7,
        SynchroCollaboratif = 8,
        ImportRelevesBancairesSycomoreReleves = 9,
        PublicationParametrageVersElreNex = 10,
        MigrationGEF = 11,
        IntegrationParametrages = 12,
        /// <summary>
        /// TransfertDossiersVersElreNex takes 13 and SuppresionExercicesClos takes 14, so a member
        /// inserted above them would shift both numbers.
        /// </summary>
        TransfertDossiersVersElreNex,
        SuppresionExercicesClos
    }
}
