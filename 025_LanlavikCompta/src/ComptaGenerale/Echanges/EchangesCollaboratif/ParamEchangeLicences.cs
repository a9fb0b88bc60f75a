/*
 * Carries licence data as raw bytes: a list for accounting licences and a single GI licence.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    [DataContract]
    public class ParamEchangeLicences
    {
        [DataMember]
        public List<byte[]> ListeLicencesCompta { get; set; }

        [DataMember]
        public byte[] LicenceGI { get; set; }
    }
}
