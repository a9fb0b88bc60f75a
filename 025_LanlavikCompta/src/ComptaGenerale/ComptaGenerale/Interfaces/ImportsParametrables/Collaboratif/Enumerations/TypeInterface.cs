/*
 * Names the kinds of import or export interface, each numbered by its position from 0 to 14.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Type d'interface d'import ou d'export.
    /// </summary>
    public enum TypeInterface
    {
        /// <summary>
        /// Equals 0, so it is the value of any unset field of this type.
        /// </summary>
        INTERFACEJOURNAUX,
        ImportStandard,
        JOURNAL,
        ImportLettrageAuto,
        Collaboratif_DUA,
        DonneesCollaboratif,
        AUXILIAIRE_CLIENT,
        AUXILIAIRE_FOURNISSEUR,
        /// <summary>
        /// BALANCE (8), INTERFACEBALANCE (10) and eInterfaceImportBalance (13) are three distinct
        /// values.
        /// </summary>
        BALANCE,
        ExportLettragesProgresssifs,
        INTERFACEBALANCE,
        INTERFACEPLANCOMPTABLE,
        /// <summary>
        /// PLAN_COMPTABLE (12) and INTERFACEPLANCOMPTABLE (11) are separate values.
        /// </summary>
        PLAN_COMPTABLE,
        eInterfaceImportBalance,
        eInterfaceUIClient
    }
}
