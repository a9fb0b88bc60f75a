/*
 * Closes the generic service helper over the CTI contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.CTI
{
    public class CTIServiceProxy : ServiceModel.ServiceProviderHelper<ICTIService>
    {
    }
}
