using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de facturation d'un client
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeFacturationClient")]
    public enum TypeFacturationClient
    {
        /// <summary>
        /// Néant
        /// </summary>
        [EnumValueDescription("Neant", 0)]
        Neant = 0,

        /// <summary>  
        /// Cynebex free
        /// </summary>
        [EnumValueDescription("CynebexFactFree", 1)]
        CynebexFactFree = 1,

        /// <summary>  
        /// Cynebex fact
        /// </summary>
        [EnumValueDescription("CynebexFactMini", 2)]
        CynebexFactMini = 2,

        /// <summary>  
        /// Cynebex expresse
        /// </summary>
        [EnumValueDescription("CynebexFactExpress", 3)]
        CynebexFactExpress = 3,

        /// <summary>  
        /// Cynebex fact precompta
        /// </summary>
        [EnumValueDescription("CynebexFactMiniPrecompta", 4)]
        CynebexFactMiniPrecompta = 4,

        /// <summary>  
        /// Cynebex expresse precompta
        /// </summary>
        [EnumValueDescription("CynebexFactExpressPrecompta", 5)]
        CynebexFactExpressPrecompta = 5,

		/// <summary>
		/// Facture sur PC
		/// </summary>
		[EnumValueDescription("FactureSurPC", 6)]
		FactureSurPC = 6,

        /// <summary>
        /// Autre logiciel
        /// </summary>
        [EnumValueDescription("AutreLogiciel", 7)]
        AutreLogiciel = 7,

        [EnumValueDescription("Normal", 8)]
        Normal = 8,

        [EnumValueDescription("FranchiseEnBase", 9)]
        FranchiseEnBase = 9,

        [EnumValueDescription("Regime", 10)]
        Regime = 10,

        [EnumValueDescription("Casus", 11)]
        Casus = 11,

        [EnumValueDescription("Special", 12)]
        Special = 12
    }
}
