/*
 * Has an empty body; all behavior is inherited from ServiceProviderHelper over IResellerService.
 */
namespace Lanlavik.EInvoicing.Contracts.Reseller
{
  public class ResellerServiceProxy :global::Lanlavik.ServiceModel.ServiceProviderHelper<global:: Lanlavik.EInvoicing.Contracts.Reseller.IResellerService>
  {
    
  }
}
