/*
 * Declares no members, so everything it offers is inherited from ServiceProviderHelper bound to
 * IPlateformeInfosEntrepriseService.
 */
namespace Lanlavik.EInvoicing.Contracts
{
  public class PlateformeInfosEntrepriseProxy :
    global::Lanlavik.ServiceModel.ServiceProviderHelper<global:: Lanlavik.EInvoicing.Contracts.IPlateformeInfosEntrepriseService>
  {
    
  }
}
