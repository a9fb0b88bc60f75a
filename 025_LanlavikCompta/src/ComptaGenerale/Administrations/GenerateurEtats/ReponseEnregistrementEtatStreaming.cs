/*
 * Streaming response to a state save. On top of StreamResponse it adds the save date as both a
 * message header and a data member.
 */
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [MessageContract]
    [DataContract]
    public class ReponseEnregistrementEtatStreaming : StreamResponse
    {
        [MessageHeader]
        [DataMember]
        public DateTime DateEnregistrement { get; set; }
    }
}
