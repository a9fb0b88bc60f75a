using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Modifications faites par un utilisateur collaboratif sur son compte (mot de passe, téléphone fixe).
    /// </summary>
    [DataContract]
    public class ModifsUtilisateurCollaboratifV2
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
