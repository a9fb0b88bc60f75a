/*
 * Names the assembly and form for a screen as two plain strings, with no key of their own.
 */
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamEcranDev
    {
        [DataMember]
        public string Assembly { get; set; }
        [DataMember]
        public string NomForm { get; set; }
    }
}
