/*
 * Mirrors MouvementStockApproStreamingServiceDynamic_ForWCF_Adapter in the opposite direction: it
 * implements IMouvementStockApproStreamingServiceDynamic_ForWCF and hands each call to the
 * IMouvementStockApproStreamingService that StandardServiceStubBase holds as InnerInterface. No
 * constructor is declared, so the compiler-provided one calls the base's parameterless
 * constructor.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    
    /// <summary>
    /// Generic stub
    /// </summary>

    public class MouvementStockApproStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IMouvementStockApproStreamingService>, IMouvementStockApproStreamingServiceDynamic_ForWCF
    {
        #region IMouvementStockApproStreamingService Members

        /// <copydoc cref="IMouvementStockApproStreamingService.ChargerListeMvtStockAppro"/>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeMvtStockAppro(FiltreMvtTransfertStock filtreMvtTransfertStock)
        {
            BeforeCall("ChargerListeMvtStockAppro");
            try
            {
                // The retry shape matches the proxies. The counter starts at 0, and only
                // OnExceptionCall's answer stops the retries, never the loop header. AfterCall
                // runs once however many passes are made.
                for (int nbPassage = 0; ; )
                {
                    try
                    {
                        return InnerInterface.ChargerListeMvtStockAppro(filtreMvtTransfertStock);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, nbPassage))
                        {
                            nbPassage += 1;
                        }
                        else
                            throw;
                    }
                }
            }
            finally { AfterCall("ChargerListeMvtStockAppro"); }
        }

        #endregion
    }
}
