/*
 * Response message contract that returns the domain number, the Guid interface id and the file
 * name as headers, alongside the members inherited from StreamResponse. It matches the headers of
 * ParamEnregistrerFichier.
 */
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;

    [MessageContract]
    public class RetourChargerFichier : StreamResponse
    {
        [MessageHeader]
        public Int32 DomaineId { get; set; }

        [MessageHeader]
        public Guid InterfaceId { get; set; }

        [MessageHeader]
        public String NomFichier { get; set; }
    }
}
