using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    /// <summary>
    /// Turns an error sent by the platform into a business result for callers.
    /// </summary>
    public interface IGestionErreurCecurity
    {
        BusinessResult TransformerApiErrorEnBusinessResult(ApiError erreur);

    }
}
