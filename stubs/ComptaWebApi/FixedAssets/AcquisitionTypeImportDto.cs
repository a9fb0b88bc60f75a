// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1), an outside library that no package
// registry serves: the way of acquisition.

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1
{
    /// <summary>
    /// Modes d'acquisition, tels que l'API les nomme.
    /// </summary>
    public enum AcquisitionTypeImportDto
    {
        Inconnu,
        AchatNeuf,
        Production,
        Echange,
        Donation
    }
}
