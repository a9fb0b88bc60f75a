/*
 * Turns responses from the customer API into business data. A failed HTTP response becomes a
 * business result carrying one error key, and a customer record becomes a distributor.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
  using System.Linq;
  using System.Net;

  using Lanlavik.CFGIP.Common;
  using Lanlavik.Data;

  public static class DistributeurRules
  {
    public static BusinessResult DonnerErreurAPICustomer(System.Net.Http.HttpResponseMessage response)
    {
      var result = new BusinessResult();

      // Only 400, 401 and 500 get their own message key. Every other status, success codes
      // included, adds the generic API error.
      switch (response.StatusCode)
      {
        case HttpStatusCode.BadRequest:
          result.AddError(BusinessErrorKindsCFGIP.ApiErreur, "CFGIP.General.Tiers.Distributeur.ErreurApi400");
          break;

        case HttpStatusCode.Unauthorized:
          result.AddError(BusinessErrorKindsCFGIP.ApiErreur, "CFGIP.General.Tiers.Distributeur.ErreurApi401");
          break;

        case HttpStatusCode.InternalServerError:
          result.AddError(BusinessErrorKindsCFGIP.ApiErreur, "CFGIP.General.Tiers.Distributeur.ErreurApi500");
          break;

        default:
          result.AddError(BusinessErrorKindsCFGIP.ApiErreur, "CFGIP.General.Tiers.Distributeur.ErreurApi");
          break;
      }

      return result;
    }

    /// <summary>
    /// A null or empty distributor list leaves the label and the client code list null.
    /// </summary>
    public static Distributeur ConvertirCustomerDtoEnDistributeur(CustomerDto dto)
    {
      // Only the first distributor entry is used. When the flag is missing the customer is treated
      // as a Lanlavik distributor.
      var result = new Distributeur
      {
        EstDistributeurLANLAVIK = dto.EstDistributeurLanlavik ?? true,
        LibelleDistributeur = dto.Distributeur?.FirstOrDefault()?.Libelle,
        ListeCodeClientDistributeur = dto.Distributeur?.FirstOrDefault()?.listeCodeClientDistributeur,
        IdClient = dto.ClientId
      };
      return result;
    }
  }
}
