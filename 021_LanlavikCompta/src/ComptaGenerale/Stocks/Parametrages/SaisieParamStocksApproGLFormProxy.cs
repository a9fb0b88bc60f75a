/*
 * Proxy for SaisieParamStocksApproGLForm that passes the base class the module string and full
 * type name, and adds no calls.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    public class SaisieParamStocksApproGLFormProxy : UIFormProxy<SaisieParamStocksApproGLFormProxy>
    {
        public SaisieParamStocksApproGLFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGLForm")
        {
        }
    }
}
