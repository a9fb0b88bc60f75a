/*
 * Message contract for sending a file as a stream. The calling module and the treatment identifier
 * travel as message headers alongside the inherited stream parameters.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    [MessageContract]
    public class ParametresEnvoiFichierStream : StreamParameters
    {
        [MessageHeader]
        public TypeModule ModuleAppelant { get; set; }

        [MessageHeader]
        public Guid IdentifiantTraitement { get; set; }
    }
}
