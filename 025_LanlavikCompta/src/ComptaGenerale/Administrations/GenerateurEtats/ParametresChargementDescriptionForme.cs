/*
 * Request for loading a form description, identified by perimeter, form type, code and version
 * number, plus a test folder flag. Each property is both a WCF message header and a data member,
 * so it is carried by either serializer.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [MessageContract]
    [DataContract]
    public class ParametresChargementDescriptionForme : ParametersBase
    {
        [MessageHeader]
        [DataMember]
        public Guid PerimetreId { get; set; }

        [MessageHeader]
        [DataMember]
        public TypeForme TypeForme { get; set; }

        [MessageHeader]
        [DataMember]
        public string FormeCode { get; set; }

        [MessageHeader]
        [DataMember]
        public string NumeroVersion { get; set; }

        [MessageHeader]
        [DataMember]
        public bool EstDossierTest { get; set; }
    }
}
