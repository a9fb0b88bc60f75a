/*
 * Lists the kinds of scheduled task, with implicit values 0 to 14 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Type de tâche planifiée.
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// SynchroCollaborateur is 0, the value an unset TaskType holds.
        /// </summary>
        SynchroCollaborateur,
        ImportPointageRepertoire,
        MideVoElreNex,
        MigrationEntreGEF,
        Process,
        PublicationElreNex,
        PublicationFichiers,
        PublicationParametrageElreNex,
        SuiviRN,
        SuppressionDossiersAnciennes,
        SuppressionDossiersGEF_EX_Clos,
        SuppressionExercicesClos,
        SuppressionGEF,
        SynchronisationMemo,
        TransferFactureElreNex
    }
}
