using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.GI.External.GestionInterne.Tiers.Associes;
using Lanlavik.GI.External.GestionInterne.Tiers.Contacts;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs
{
    /// <summary>
    /// Représente les données des interlocuteurs
    /// </summary>
    [DataContract]
    public class InterlocuteurV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant de l'interlocuteur
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit les données de l'identification de l'interlocuteur
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public IdentificationInterlocuteurV1 IdentificationInterlocuteur { get; set; }

        /// <summary>
        /// Obtient ou définit les données de l'adresse d'un interlocuteur
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public AdresseV2 AdresseInterlocuteur { get; set; }

        /// <summary>
        /// Obtient ou définit les données des coordonnées de l'interlocuteur
        /// </summary>
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public CoordonneesV1 CoordonneesInterlocuteur { get; set; }

        /// <summary>
        /// Obtient ou définit le type de l'interlocuteur
        /// </summary>
        [DataMember(Name = "E")]
        public int TypeInterlocuteur { get; set; }

        /// <summary>
        /// Obtient ou définit le code client concerné.
        /// </summary>
        [DataMember(Name = "F")]
        public string CodeClient { get; set; }

        /// <summary>
        /// Obtient ou définit la qualité de l'interlocuteur par rapport au dossier
        /// </summary>
        [DataMember(Name = "G")]
        public int QualificationClient { get; set; }
        
        /// <summary>
        /// Obtient ou définit l'état civil de l'interlocuteur
        /// </summary>
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public EtatCivilTiersV1 EtatCivil { get; set; }

        /// <summary>
        /// Obtient ou définit le contact collaborateur
        /// </summary>
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public ContactV1 Contact { get; set; }

        /// <summary>
        /// Obtient ou définit l'associé
        /// </summary>
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public AssocieV1 Associe { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des rôles de l'interlocuteur.
        /// </summary>
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public List<int> ListeRolesInterlocuteur { get; set; }

        /// <summary>
        ///   Obtient ou définit la date de mise à jour des informations de l'interlocuteur.
        /// </summary>
        [DataMember(Name = "M")]
        public DateTime DateDescription { get; set; }

        /// <summary>
        /// Obtient ou définit les données relatives au collaboratif de l'interlocuteur
        /// </summary>
        [DataMember(Name = "N", EmitDefaultValue = false)]
        public CollaboratifInterlocuteurV1 CollaboratifInterlocuteur
        {
            // When this value is null, nothing is written under the wire name "N", because
            // EmitDefaultValue is false. A reader must therefore treat an absent "N" and a null
            // value the same way. The short wire name, not the property name, is what the other
            // side matches on, so renaming the property is harmless but changing "N" breaks the
            // exchange.
            get;
            // The data contract serializer assigns this setter when it reads a message, so it must
            // stay public and writable. Removing it or making it read-only would leave the
            // property unset after deserialization. Because the default is null, a message without
            // "N" leaves this property null rather than holding an empty object.
            set;
        }

        /// <summary>
        /// Obtient ou définit la participation d'un associé
        /// </summary>
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public DPParticipationV1 Participation { get; set; }
    }
}
