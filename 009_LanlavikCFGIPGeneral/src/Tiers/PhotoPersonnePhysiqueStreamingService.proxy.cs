/*
 * Closes the generic helper over the natural-person photo streaming contract, adding nothing.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class PhotoPersonnePhysiqueStreamingServiceProxy : ServiceModel.ServiceProviderHelper<IPhotoPersonnePhysiqueStreamingService>
    {
    }
}
