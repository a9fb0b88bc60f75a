// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1), an outside library that no package
// registry serves: the type of disposal.

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1
{
    /// <summary>
    /// Types de sortie d'un élément, tels que l'API les nomme.
    /// </summary>
    public enum DisposalTypeDto
    {
        Cession,
        CessionApresDecompte,
        MiseAuRebutApresDecompte,
        Inconnu,
        MiseAuRebut,
        Vol,
        Donation,
        SuppressionHorsBilanOrigine,
        SuppressionHorsBilanSortie,
        Echange
    }
}
