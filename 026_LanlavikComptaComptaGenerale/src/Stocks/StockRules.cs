using Lanlavik.Compta.Common.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// Classe contenant les règles qui s'appliquent à tout ce qui concerne les stocks
    /// </summary>
    public static class StockRules
    {
        /// <summary>
        /// Test si le stock est accessible
        /// </summary>
        /// <param name="modeFonctionnement">Le mode de fonctionnement de l'application</param>
        /// <param name="estModeFAH">Vrai si le mode de fonctionnement est FAH</param>
        /// <returns>Si le stock est accessible ou non</returns>
        public static bool EstStockAccessible(ModeFonctionnementApplication modeFonctionnement, bool estModeFAH)
        {
            // The stock is hidden only when accounting mode and FAH mode are both on; management
            // mode always has access.
            return !object.Equals(modeFonctionnement, ModeFonctionnementApplication.Comptabilite) || estModeFAH == false;
        }
    }
}
