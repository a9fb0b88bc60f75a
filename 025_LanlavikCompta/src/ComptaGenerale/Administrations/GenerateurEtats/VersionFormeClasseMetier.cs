/*
 * One business class table of a form version, identified by its own Key-marked Guid, naming the
 * class and flagging whether it iterates and whether it iterates over several periods.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class VersionFormeClasseMetier
    {
        [DataMember]
		[Key]
        public Guid Id { get; set; }

        [DataMember]
        public string ClasseMetier { get; set; }

        [DataMember]
        public bool EstIterable { get; set; }

        [DataMember]
        public bool EstIterableMultiPeriode { get; set; }
    }
}
