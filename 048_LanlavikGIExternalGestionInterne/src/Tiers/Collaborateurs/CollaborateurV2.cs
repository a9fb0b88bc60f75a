using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{

    /// <summary>
    ///   Représente un collaborateur de l'application GI.
    /// </summary>
    [DataContract]
    public class CollaborateurV2
    {
        /// <summary>
        ///   Obtient ou définit l'identifiant du collaborateur.
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        ///   Obtient ou définit les données de l'identification du collaborateur.
        /// </summary>
        [DataMember(Name = "B")]
        public IdentitificationCollaborateurV1 Identification { get; set; }

        /// <summary>
        ///   Obtient ou définit les données de l'authentification du collaborateur.
        /// </summary>
        [DataMember(Name = "C")]
        public AuthentificationCollaborateurV1 Authentification { get; set; }

        /// <summary>
        ///   Obtient ou définit les droits collaboratifs du collaborateur.
        /// </summary>
        [DataMember(Name = "D")]
        public RolesCollaboratifsV1 RolesCollaboratifs { get; set; }

        /// <summary>
        ///   Obtient ou définit la liste des rôles du collaborateur.
        /// </summary>
        [DataMember(Name = "E")]
        public List<RoleV1> ListeRoles { get; set; }

        /// <summary>
        ///   Obtient ou définit la liste des objectifs du collaborateur.
        /// </summary>
        [DataMember(Name = "F")]
        public List<ObjectifCollaborateurV1> ListeObjectifs { get; set; }

        /// <summary>
        ///   Obtient ou définit la liste des dossiers clients du collaborateur.
        /// </summary>
        [DataMember(Name = "G")]
        public List<DossierCollaborateurV1> ListeDossierCollaborateur { get; set; }

        /// <summary>
        ///   Obtient ou définit les coordonnées du collaborateurs.
        /// </summary>
        [DataMember(Name = "H")]
        public CoordonneesCollaborateurV1 CoordonneesPersonnelles { get; set; }

        /// <summary>
        ///   Obtient ou définit les paramétrages de messagerie du collaborateur.
        /// </summary>
        [DataMember(Name = "I")]
        public ParametresMessagerieCollaborateurV1 Messagerie { get; set; }

        /// <summary>
        ///   Obtient ou définit quand le flag "GestionInterne" est activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "J")]
        public bool GestionInterne { get; set; }

        /// <summary>
        ///   Obtient ou définit quand le flag "ProductionComptable" est activé pour l'utilisateur
        /// </summary>
        [DataMember(Name = "K")]
        public bool ProductionComptable { get; set; }

        /// <summary>
        ///   Obtient ou définit  quand le flag "ProdcutionSociale" est activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "L")]
        public bool ProductionSociale { get; set; }

        /// <summary>
        ///   Obtient ou définit  quand le flag "VisibiliteDossiers" est activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "M")]
        public int VisibiliteDossiers { get; set; }

        /// <summary>
        ///   Obtient ou définit quand le flag "MasquerDossiersNonRattachesSocieteEntree" est activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "N")]
        public bool MasquerDossiersNonRattachesSocieteEntree { get; set; }

        /// <summary>
        ///   Obtient ou définit le niveau d'accès à isarévisé.
        /// </summary>
        [DataMember(Name = "O")]
        public int? NiveauAccesIsarevise { get; set; }

        /// <summary>
        ///   Obtient ou définit quand le flag "EstAdmin" est activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "P")]
        public bool EstAdmin { get; set; }

        /// <summary>
        ///   Obtient ou définit quand le flag "RevisionComptable" e activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "Q")]
        public bool RevisionComptable { get; set; }

        /// <summary>
        ///   Obtient ou définit quand le flag "FonctionnalitesAgricoles" est activé pour l'utilisateur.
        /// </summary>
        [DataMember(Name = "R")]
        public bool FonctionnalitesAgricoles { get; set; }

        /// <summary>
        ///   Obtient ou définit la compétence compta de l'utilisateur.
        /// </summary>
        [DataMember(Name = "S")]
        public int? NiveauCompetenceCompta { get; set; }

        /// <summary>
        ///   Obtient ou définit les coordonnées professionnelles du collaborateur.
        /// </summary>
        [DataMember(Name = "T")]
        public CoordonneesCollaborateurV1 CoordonneesProfessionnelles { get; set; }

        /// <summary>
        ///   Obtient ou définit l'adresse personnelle.
        /// </summary>
        [DataMember(Name = "U")]
        public AdresseV2 AdressePersonnelle { get; set; }

        /// <summary>
        ///   Obtient ou définit l'adresse professionnelle.
        /// </summary>
        [DataMember(Name = "V")]
        public AdresseV2 AdresseProfessionnelle { get; set; }

        /// <summary>
        ///   Obtient ou définit les données de la localisation du collaborateur.
        /// </summary>
        [DataMember(Name = "W")]
        public LocalisationCollaborateurV1 Localisation { get; set; }
    }
}
