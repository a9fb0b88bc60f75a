/*
 * Has an empty body; all behavior is inherited from ServiceProviderHelper over
 * ICecurityUserService.
 */
namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
  public class CecurityUserServiceProxy :global::Lanlavik.ServiceModel.ServiceProviderHelper<    global:: Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityUserService>
  {

  }
}
