/*
 * Closes the generic service helper over the credit-note transaction contract, adding no members.
 */
using Lanlavik.CFGIP.General.Production.Avoirs;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public class TransactionAvoirServiceProxy : ServiceModel.ServiceProviderHelper<Production.Avoirs.ITransactionAvoirService>
    {
    }
}
