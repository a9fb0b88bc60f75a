/*
 * Message contract that requests a file by name, sent as a header with the base parameters.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.StreamingSQL
{
    [MessageContract]
    public class ParameterReceiveFileStream : ParametersBase
    {
        [MessageHeader]
        public string FileName { get; set; }
    }
}
