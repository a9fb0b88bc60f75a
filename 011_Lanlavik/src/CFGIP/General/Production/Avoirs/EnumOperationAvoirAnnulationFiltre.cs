using System;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Types de filtre d'annulation d'une opération d'avoir
    /// </summary>
    [Flags]
    public enum EnumOperationAvoirAnnulationFiltre
    {
        /// <summary>
        /// Pas de filtre
        /// </summary>
        PasDeFiltre = 0,

        /// <summary>
        /// Annulé
        /// </summary>
        Annule = 1 << 0,

        /// <summary>
        /// Non annulé
        /// </summary>
        NonAnnule = 1 << 1,

        /// <summary>
        /// Annulation
        /// </summary>
        Annulation = 1 << 2,

        /// <summary>
        /// Tous les filtres
        /// </summary>
        Tous = Annule | NonAnnule | Annulation
    }
}
