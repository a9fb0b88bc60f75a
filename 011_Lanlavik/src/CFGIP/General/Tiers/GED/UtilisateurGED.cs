using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers.GED
{
    /// <summary>
    /// Utilisateur de la GED
    /// </summary>
    [DataContract]
    public class UtilisateurGED
    {
        /// <summary>
        /// Identifiant de l'utilisateur
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'utilisateur
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Adresse mail
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Mot de passe
        /// </summary>
        [DataMember]
        public string MotDePasse { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }

        /// <summary>
        /// Type du mot de passe
        /// </summary>
        [DataMember]
        public TypeMotDePasseGED TypeMotDePasse { get; set; }

        /// <summary>
        /// Codes des catégories de l'utilisateur
        /// </summary>
        [DataMember]
        public List<string> ListeCodesCategories { get; set; }
    }
}
