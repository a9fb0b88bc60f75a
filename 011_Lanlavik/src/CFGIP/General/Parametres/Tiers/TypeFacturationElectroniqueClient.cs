using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de facturation électronique d'un client
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeFacturationElectroniqueClient")]
    public enum TypeFacturationElectroniqueClient
    {
        /// <summary>
        /// Néant
        /// </summary>
        [EnumValueDescription("Neant", 0)]
        Neant = 0,

         /// <summary>  
        /// E-Facture
        /// </summary>
        [EnumValueDescription("EFacture", 1)]
        EFacture = 1
    }
}
