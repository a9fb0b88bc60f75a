/*
 * Describes a collaborative user for data-contract serialization. Every property is a
 * [DataMember], so each is exchanged under its own name.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
    [DataContract]
    public class UtilisateurCollaboratif
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public String Login { get; set; }

        [DataMember]
        public String Nom { get; set; }

        [DataMember]
        public String Prenom { get; set; }

        [DataMember]
        public String Email { get; set; }

        [DataMember]
        public String Telephone { get; set; }

        [DataMember]
        public String Civilite { get; set; }

        [DataMember]
        public Boolean EstCollaborteur { get; set; }

        /// <summary>
        /// This is nullable, unlike the same property on the preference class, so a user record can
        /// carry no chart type at all.
        /// </summary>
        [DataMember]
        public Nullable<Enumerations.TypeGraphiqueAccueil> TypeGraphiqueAccueil { get; set; }
    }
}
