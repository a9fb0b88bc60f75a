/*
 * Links one enterprise tiers id to a list of role ids, serialized under the short names A and B.
 */
using System;

using System.Collections.Generic;

using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    [DataContract]
    public class RoleEntreprise
    {
        [DataMember(Name="A")]
        public Guid EntrepriseTiersId { get; set; }

        [DataMember(Name="B")]
        public List<Guid> Roles { get; set; }
    }
}
