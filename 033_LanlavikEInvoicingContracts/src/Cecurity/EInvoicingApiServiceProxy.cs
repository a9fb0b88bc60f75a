/*
 * Declares no members, so everything it offers is inherited from ServiceProviderHelper bound to
 * IEInvoicingApiService.
 */
namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
  public class EInvoicingApiServiceProxy :

    global::Lanlavik.ServiceModel.ServiceProviderHelper<    global:: Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService>
  {

  }

}
