using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Représente les coordonnées téléphoniques d'un collaborateur
    /// </summary>
    [DataContract]
    public class CoordonneesCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit  le numéro de téléphone fixe du collaborateur.
        /// </summary>
        [DataMember(Name = "B")]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de téléphone portable du collaborateur.
        /// </summary>
        [DataMember(Name = "C")]
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de fax du collaborateur.
        /// </summary>
        [DataMember(Name = "D")]
        public string Fax { get; set; }

        /// <summary>
        /// Obtient ou définit l'adresse électronique du collaborateur.
        /// </summary>
        [DataMember(Name = "E")]
        public string Email { get; set; }
    }
}
