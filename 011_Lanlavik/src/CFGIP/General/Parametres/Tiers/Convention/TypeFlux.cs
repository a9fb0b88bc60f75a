using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Convention
{
    /// <summary>
    /// Type de flux
    /// </summary>
    [Lanlavik.Data.EnumDescription("IXLEFEN.General.Parametres.Tiers.Convention.TypeFlux")]
    public enum TypeFlux
    {
        /// <summary>
        /// Réception EDI
        /// </summary>
        [Lanlavik.Data.EnumValueDescription("ReceptionEDI", 0)]
        ReceptionEDI = 0,

        /// <summary>
        /// Envoi EDI
        /// </summary>
        [Lanlavik.Data.EnumValueDescription("EnvoiEDI", 1)]
        EnvoiEDI = 1,

        /// <summary>
        /// Pas de flux
        /// </summary>
        [Lanlavik.Data.EnumValueDescription("Aucun", 2)]
        Aucun = 2,

        /// <summary>
        /// Echanges de données informatisées (conventions des déclarations télétransmises).
        /// </summary>
        [Lanlavik.Data.EnumValueDescription("EchangesDonneesInformatisee", 3)]
        EchangesDonneesInformatisee = 3,
    }
}
