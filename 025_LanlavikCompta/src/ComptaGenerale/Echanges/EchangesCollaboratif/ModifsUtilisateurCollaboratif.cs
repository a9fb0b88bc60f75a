/*
 * Carries user changes for the collaborative side. Each value travels with a bool flag that says
 * whether it changed, so an unchanged field stays distinct from one changed to empty.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    [DataContract]
    public class ModifsUtilisateurCollaboratif
    {
        [DataMember]
        public string CodeUtilisateur { get; set; }

        [DataMember]
        public bool EstMotDePasseModifie { get; set; }

        [DataMember]
        public string MotDePasse { get; set; }

        [DataMember]
        public bool EstTelephoneFixeModifie { get; set; }

        [DataMember]
        public string TelephoneFixe { get; set; }
    }
}
