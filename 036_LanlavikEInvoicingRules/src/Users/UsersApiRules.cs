/*
 * Maps an HTTP status code to a BusinessResult carrying exactly one error kind and message key.
 * Unlike the reseller mapping, it reads no response body, and NotFound has no case of its own.
 */
using System.Net;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities;

namespace Lanlavik.EInvoicing.Rules.Users
{
    public static class UsersApiRules
    {


        #region définition des méthodes 

        #region méthodes métier

        public static BusinessResult ConvertirHttpStatusCode(HttpStatusCode statusCode)
        {
            BusinessResult result = new BusinessResult();

            switch (statusCode)
            {
                // A 400 is reported with the generic bad-request kind, since no body is available
                // to find a more precise error code.
                case HttpStatusCode.BadRequest:
                    // {request code: 400}
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequest, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError400");
                    break;
                case HttpStatusCode.Unauthorized:
                    // {request code: 401}
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurApiTechniqueUnauthorized, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError401");
                    break;
                case HttpStatusCode.InternalServerError:
                    // AEI – Erreur technique | Code {request error: 500}
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueInternalServerError, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError500");
                    break;
                // Every status without a case, including NotFound and success codes, gets the
                // Autre kind with the 500 message key.
                default:
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueAutre, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError500");
                    break;
            }

            return result;
        }

        #endregion
        #endregion
    }
}
