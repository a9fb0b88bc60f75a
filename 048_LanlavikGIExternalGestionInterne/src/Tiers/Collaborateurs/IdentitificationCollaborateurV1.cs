using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Représente les données relatives à l'identification du collaborateur.
    /// </summary>
    [DataContract]
    public class IdentitificationCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit le code du collaborateur.
        /// </summary>
        [DataMember(Name = "A")]
        [Key(KeyUsage.Read)]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit le nom du collaborateur.
        /// </summary>
        [DataMember(Name = "B")]
        public string Nom { get; set; }

        /// <summary>
        /// Obtient ou définit le prénom du collaborateur.
        /// </summary>
        [DataMember(Name = "C")]
        public string Prenom { get; set; }

        /// <summary>
        /// Obtient ou définit le titre du collaborateur.
        /// </summary>
        [DataMember(Name = "D")]
        public string Titre { get; set; }

        /// <summary>
        /// Obtient ou définit quand le flag "VisibleDansListe" est activé.
        /// </summary>
        [DataMember(Name = "E")]
        public bool VisibleDansListe { get; set; }

        /// <summary>
        /// Obtient ou définit la date de mise à jour des informations du collaborateur.
        /// </summary>
        [DataMember(Name = "F")]
        public DateTime? DateDerniereModification { get; set; }

        /// <summary>
        /// Obtient ou définit quand le flag "Photo" existe pour le collaborateur.
        /// </summary>
        [DataMember(Name = "H")]
        public bool? PhotoExiste { get; set; }

        /// <summary>
        /// Obtient ou définit la date de mise à jour des informations du compte collaborateur.
        /// </summary>
        [DataMember(Name = "I")]
        public DateTime? DateDescription { get; set; }
    }
}
