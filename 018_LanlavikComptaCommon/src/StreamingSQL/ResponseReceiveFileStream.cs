/*
 * Stream response for receiving a file; it adds nothing to StreamResponse.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.StreamingSQL
{
    [MessageContract]
    public class ResponseReceiveFileStream : StreamResponse
    {
    }
}
