/*
 * Declares no members, so everything it offers is inherited from ServiceProviderHelper bound to
 * ICecurityCreationCompteService.
 */
namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
  public class CecurityCreationCompteServiceProxy :global::Lanlavik.ServiceModel.ServiceProviderHelper<global:: Lanlavik.EInvoicing.Contracts.Cecurity.ICecurityCreationCompteService>
  {

  }

}
