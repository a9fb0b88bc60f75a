/*
 * Maps an HTTP status code and response body from the e-invoicing API to a BusinessResult of error
 * kinds with localized message keys. ConvertirHttpStatusCode is the entry point and parses the
 * body only for BadRequest. It does so through ConvertirSerializedContent, which deserializes a
 * JSON array of error responses and hands it to ConvertirEInvoicingErrorResponse to map each API
 * error code. Every other status adds a single fixed error.
 */
using System.Net;

using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.API;

using Newtonsoft.Json;

namespace Lanlavik.EInvoicing.Rules.Reseller
{
    public static class ResellerApiRules
    {
        #region constantes privées

        /// <summary>
        /// These API error codes are matched exactly and case-sensitively against
        /// EInvoicingErrorResponse.Code by the switch in ConvertirEInvoicingErrorResponse.
        /// </summary>
        private const string RESELLER_ALREADY_EXISTS = "RESELLER_ALREADY_EXISTS";
        private const string GET_RESELLER_CECURITY = "GET_RESELLER_CECURITY";

        #endregion
        #region méthodes métiers

        public static BusinessResult ConvertirHttpStatusCode(HttpStatusCode statusCode, string serializedContent)
        {
            BusinessResult result = new BusinessResult();
            switch (statusCode)
            {
                case HttpStatusCode.BadRequest:
                    // some {request code: xxx }
                    result.Merge(ConvertirSerializedContent(serializedContent));
                    break;
                case HttpStatusCode.Unauthorized:
                    // {request code: 401}
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurApiTechniqueUnauthorized, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError401");
                    break;
                case HttpStatusCode.NotFound:
                    // {request code: 404}
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurApiTechniqueNotFound, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError404");
                    break;
                case HttpStatusCode.InternalServerError:
                    // AEI – Erreur technique | Code {request error: 500}
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueInternalServerError, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError500");
                    break;
                // Any status without its own case, success codes included, lands here with the
                // Autre kind but reuses the 500 message key.
                default:
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueAutre, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError500");
                    break;
            }

            return result;
        }

        #endregion

        #region méthodes privées

        private static BusinessResult ConvertirSerializedContent(string serializedContent)

        {
            BusinessResult result = new BusinessResult();

            try
            {
                // The body must be a JSON array. A body that deserializes to null, such as the
                // literal null, still yields the generic 400 error.
                var errorResponses = JsonConvert.DeserializeObject<EInvoicingErrorResponse[]>(serializedContent);
                if (errorResponses == null)
                    result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequest, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError400");
                else
                    result.Merge(ConvertirEInvoicingErrorResponse(errorResponses));
            }
            catch (JsonException e)
            {
                // Malformed JSON does not propagate; it is reported as a JSON error carrying the
                // parser's message.
                result.AddError(BusinessErrorKindsEInvoicing.ErreurJSON, "EInvoicing.Erreur.EInvoicingApiResponses.ErreurDeserialisationJSON", e.Message);
            }
            return result;
        }

        private static BusinessResult ConvertirEInvoicingErrorResponse(EInvoicingErrorResponse[] errorResponses)
        {
            BusinessResult result = new BusinessResult();

            // One error is added per array entry, so two entries with the same unknown code give
            // two generic 400 errors. An empty array adds none.
            foreach (var apierror in errorResponses)
            {
                switch (apierror.Code)
                {
                    case RESELLER_ALREADY_EXISTS:
                        result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequestResellerAlreadyExist, "EInvoicing.Erreur.EInvoicingApiResponses.GetResellerAlreadyExist");
                        break;
                    case GET_RESELLER_CECURITY:
                        result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequestResellerNotFound, "EInvoicing.Erreur.EInvoicingApiResponses.GetReseller404");
                        break;
                    default:
                        result.AddError(BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequest, "EInvoicing.Erreur.EInvoicingApiResponses.AeiError400");
                        break;
                }

            }

            return result;
        }

        #endregion
    }
}
