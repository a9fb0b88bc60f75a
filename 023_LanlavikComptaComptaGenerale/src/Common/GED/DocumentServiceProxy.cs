/*
 * Binds IDocumentService for the GED namespace; the constructor only forwards to the base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    public class DocumentServiceProxy : ServiceModel.ServiceProviderHelper<IDocumentService>
    {
        public DocumentServiceProxy() : base()
        {
        }
    }
}
