// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1), an outside library that no package
// registry serves: the kind of depreciation.

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1
{
    /// <summary>
    /// Types d'amortissement, tels que l'API les nomme.
    /// </summary>
    public enum DepreciationTypeImportDto
    {
        Inconnu,
        Fiscal,
        Comptable,
        Gestion,
        FiscalComptable,
        FiscalGestion
    }
}
