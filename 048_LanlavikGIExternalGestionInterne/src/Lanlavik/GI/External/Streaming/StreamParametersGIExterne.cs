/*
 * Adds a Stream as the only body member. WCF then requires every other member, including inherited
 * ones, to travel as a header.
 */
using System.IO;
using System.ServiceModel;

namespace Lanlavik.GI.External.Streaming
{
    [MessageContract]
    public class StreamParametersGIExterne : ParametersGIBaseExterne
    {
        [MessageBodyMember]
        public Stream InStream { get; set; }
    }
}
