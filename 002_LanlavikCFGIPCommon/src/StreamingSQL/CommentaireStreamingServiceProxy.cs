using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ICommentaireStreamingService" />
    /// </summary>
    public class CommentaireStreamingServiceProxy : ServiceProviderHelper<ICommentaireStreamingService>
    {
    }
}
