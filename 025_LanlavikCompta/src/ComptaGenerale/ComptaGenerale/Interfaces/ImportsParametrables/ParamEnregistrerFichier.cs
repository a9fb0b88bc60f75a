/*
 * Request message contract that adds a domain number, a Guid interface id and a file name as
 * message headers to the members it inherits from StreamParameters.
 */
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    [MessageContract]
    public class ParamEnregistrerFichier : StreamParameters
    {
        [MessageHeader]
        public int DomaineId { get; set; }

        [MessageHeader]
        public System.Guid InterfaceId { get; set; }

        [MessageHeader]
        public string NomFichier { get; set; }
    }
}
