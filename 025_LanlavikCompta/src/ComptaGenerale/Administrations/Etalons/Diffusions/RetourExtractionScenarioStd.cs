/*
 * Scenario extraction response: StreamResponse content plus an EstTraite flag sent as a message
 * header.
 */
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Diffusions
{
    [MessageContract()]
    public class RetourExtractionScenarioStd : StreamResponse
    {

        [MessageHeader]
        public bool EstTraite { get; set; }
    }
}
