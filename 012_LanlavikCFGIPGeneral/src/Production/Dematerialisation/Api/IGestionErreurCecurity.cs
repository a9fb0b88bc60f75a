/*
 * Declares conversion of an API-side EInvoicingError into a BusinessResult.
 */
using Lanlavik.EInvoicing.Entities.API;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    public interface IGestionErreurCecurity
    {
        BusinessResult TransformerApiErrorEnBusinessResult(EInvoicingError erreur);

    }
}
