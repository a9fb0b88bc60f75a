/*
 * Closes the generic service helper over the mail-migration contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class MoulinetteParametrageMailServiceProxy : ServiceModel.ServiceProviderHelper<Parametres.Internet.IMoulinetteParametrageMailService>
    {
    }
}
