/*
 * Streamed response that also carries a typed result as a message header; extraction delegates
 * return it.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    [MessageContract]
    public class RetourExtractionStreaming<TResultat> : StreamResponse
    {
        [MessageHeader]
        public TResultat Resultat { get; set; }
    }
}
