/*
 * Base WCF message contracts. Requests send the caller context and an optional collaborator id as
 * SOAP headers. Responses send a business result as a header. This leaves message bodies to
 * derived types.
 */
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Lanlavik.GI.External.Streaming
{
    [MessageContract]
    public class ParametersGIBaseExterne
    {
        [MessageHeader]
        public ExternalContextV1 Context { get; set; }

        [MessageHeader]
        public Guid? CollaborateurId { get; set; }
    }

    [MessageContract]
    public class ResponseGIBaseExterne
    {
        [MessageHeader]
        public Data.SimpleBusinessResultV2 Br { get; set; }
    }
}
