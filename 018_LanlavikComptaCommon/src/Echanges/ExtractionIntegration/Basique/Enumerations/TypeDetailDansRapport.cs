using System;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.Enumerations
{
    /// <summary>
    /// Enumération des types des détails dans le rapport d'extraction /intégration
    /// </summary>
    [Flags]
    public enum TypeDetailDansRapport
    {
        /// <summary>
        /// Aucun is bit 1, not zero, so default(TypeDetailDansRapport) matches none of the named
        /// members. Combined flags add up, for example Compteur | LibelleDetail = 2 + 4 = 6.
        /// </summary>
        Aucun           = 1 << 0,
        Compteur        = 1 << 1,
        LibelleDetail   = 1 << 2,
        ElementsTraites = 1 << 3,
        Limite          = 1 << 4,
        ResultatIntegration = 1 << 5,
    }
}
