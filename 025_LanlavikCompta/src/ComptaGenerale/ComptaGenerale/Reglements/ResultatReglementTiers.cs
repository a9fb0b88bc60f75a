/*
 * Streamed message response for third-party payment results, adding nothing to StreamResponse.
 */
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    [MessageContract]
    public class ResultatReglementTiers : StreamResponse
    {

    }
}
