/*
 * Closes the generic service helper over the metatable-reading contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Production
{
    public class MetabaseServiceProxy : ServiceModel.ServiceProviderHelper<Production.IMetaBaseService>
    {
    }
}
