/*
 * Message contract for asking for a file back. The calling module and treatment identifier are
 * sent as headers, and unlike the send-file contract it derives from ParametersBase rather than
 * StreamParameters.
 */
using System;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    [MessageContract]
    public class ParametresReceptionFichierStream : ParametersBase
    {
        [MessageHeader]
        public TypeModule ModuleAppelant { get; set; }

        [MessageHeader]
        public Guid IdentifiantTraitement { get; set; }
    }
}
