namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    
    /// <summary>
    /// Generic stub
    /// </summary>

    public class StocksService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IStocksService>, IStocksServiceDynamic_ForWCF
    {
        #region IStocksService Members
        #endregion
    }
}
