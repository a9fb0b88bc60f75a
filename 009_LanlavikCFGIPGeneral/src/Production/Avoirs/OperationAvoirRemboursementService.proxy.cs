/*
 * Closes the generic service helper over the credit-note refund operation contract, with nothing
 * added.
 */
using Lanlavik.CFGIP.General.Production.Avoirs;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public class OperationAvoirRemboursementServiceProxy : ServiceModel.ServiceProviderHelper<Production.Avoirs.IOperationAvoirRemboursementService>
    {
    }
}
