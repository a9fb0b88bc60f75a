/*
 * Closes the generic service helper over the credit-note contract, adding no members.
 */
using Lanlavik.CFGIP.General.Production.Avoirs;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public class AvoirServiceProxy : ServiceModel.ServiceProviderHelper<Production.Avoirs.IAvoirService>
    {
    }
}
