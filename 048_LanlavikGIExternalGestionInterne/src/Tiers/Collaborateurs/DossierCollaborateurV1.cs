using System;
using System.Runtime.Serialization;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    ///   Représente les dossiers collaborateurs
    /// </summary>
    [DataContract]
    public class DossierCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant du dossier concerné.
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Client { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur responsable.
        /// </summary>
        [DataMember(Name = "B")]
        public Guid CollaborateurResponsable { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 1.
        /// </summary>
        [DataMember(Name = "C")]
        public Guid? Colla1 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 2.
        /// </summary>
        [DataMember(Name = "D")]
        public Guid? Colla2 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 3.
        /// </summary>
        [DataMember(Name = "E")]
        public Guid? Colla3 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 4.
        /// </summary>
        [DataMember(Name = "F")]
        public Guid? Colla4 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 5.
        /// </summary>
        [DataMember(Name = "G")]
        public Guid? Colla5 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 6.
        /// </summary>
        [DataMember(Name = "H")]
        public Guid? Colla6 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 7.
        /// </summary>
        [DataMember(Name = "I")]
        public Guid? Colla7 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 8.
        /// </summary>
        [DataMember(Name = "J")]
        public Guid? Colla8 { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du collaborateur supplémentaire 9.
        /// </summary>
        [DataMember(Name = "K")]
        public Guid? Colla9 { get; set; }

        /// <summary>
        /// Obtient ou définit la date de fin d'intervention temporaire du client sur le dossier.
        /// </summary>
        [DataMember(Name = "L")]
        public DateTime? CollaTemp { get; set; }

        /// <summary>
        /// Obtient ou définit si le flag "Reaffectation" est activé.
        /// </summary>
        [DataMember(Name = "M")]
        public bool? Reaffectation { get; set; }

        /// <summary>
        /// Obtient ou définit si le flag "EstQualificationClient" est activé.
        /// </summary>
        [DataMember(Name = "N")]
        public bool EstQualificationClient { get; set; }
    }
}
