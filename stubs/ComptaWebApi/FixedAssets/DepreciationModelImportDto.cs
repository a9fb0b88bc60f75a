// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1), an outside library that no package
// registry serves: the depreciation method.

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1
{
    /// <summary>
    /// Modes d'amortissement, tels que l'API les nomme.
    /// </summary>
    public enum DepreciationModelImportDto
    {
        Absence,
        Lineaire,
        Degressif,
        UniteProduction
    }
}
