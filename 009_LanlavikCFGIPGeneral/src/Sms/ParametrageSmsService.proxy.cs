/*
 * Closes the generic service helper over the SMS-settings contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Sms
{
    public class ParametrageSmsServiceProxy : ServiceModel.ServiceProviderHelper<Sms.IParametrageSmsService>
    {
    }
}
