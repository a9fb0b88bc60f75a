/*
 * Account range given as a start code and an end code, both plain strings that are not checked
 * here.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    [DataContract]
    public class CtrlTVAIntervalleCompte
    {
        [DataMember]
        public string CompteDebut { get; set; }

        [DataMember]
        public string CompteFin { get; set; }
    }
}
