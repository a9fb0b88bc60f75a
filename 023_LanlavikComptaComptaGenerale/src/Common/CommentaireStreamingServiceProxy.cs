/*
 * Binds ICommentaireStreamingService through ServiceProviderHelper; the parameterless constructor
 * just calls the base constructor.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class CommentaireStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ICommentaireStreamingService>
    {
        public CommentaireStreamingServiceProxy() : base()
        {
        }
    }
}
