/*
 * Screen information: an optional logo id, whose Guid type matches ParamLogo.Id, and a free
 * information text.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamEcranInfo
    {
        [DataMember]
        public Guid? LogoId { get; set; }
        [DataMember]
        public string ZoneInformation { get; set; }
    }
}
