/*
 * Enum of roles an account of the reference file can hold: client, supplier, bank category and VAT
 * accounts.
 */
namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Rôle d'un compte du dossier étalon
    /// </summary>
    public enum RoleEtalonV1
    {
        /// <summary>
        /// With no explicit values, ClientDft is 0 and each later member counts up by one, so
        /// inserting or reordering shifts stored numbers.
        /// </summary>
        ClientDft,
        FournisseurDft,
        CodeCategorieBanque,
        TVAComptableCommunautaire,
        TVAComptableHorsCommunautaire,
        TVADeductibleCommunautaire,
        TVADeductibleHorsCommunautaire,
        TvaAutoliquidation,
        TvaSurColPart,
        TvaSurIntelligence,
        TvaSurSalaire
    }
}
