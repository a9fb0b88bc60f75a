/*
 * Serializable description of a feature, identified by its application code, module code and own
 * code, with a label and the EstSurchargeUtilisateur flag.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Droits
{
    [DataContract]
    public class Fonctionnalite
    {
        [DataMember]
        public string ApplicationCode { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string ModuleApplicatifCode { get; set; }

        [DataMember]
        public bool EstSurchargeUtilisateur { get; set; }
    }
}
