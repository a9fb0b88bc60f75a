using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des différents types de stock
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeStock")]
    public enum TypeStock
    {
        /// <summary>
        /// Type de stock fond initial
        /// </summary>
        [EnumValueDescription("FondInitial", 0)]
        FondInitial = 1,
        /// <summary>
        /// Type de Stock fond final
        /// </summary>
        [EnumValueDescription("FondFinal", 1)]
        FondFinal = 2
    }
}
