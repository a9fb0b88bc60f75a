/*
 * Message contract that uploads a stream, with its file name carried as a message header.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.StreamingSQL
{
    [MessageContract]
    public class ParameterSendFileStream : StreamParameters
    {
        [MessageHeader]
        public string FileName { get; set; }       
    }
}
