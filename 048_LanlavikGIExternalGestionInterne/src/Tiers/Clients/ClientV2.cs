namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
    using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;

    /// <summary>
    /// Structure de l'objet client hors approvisionnements
    /// </summary>
    [DataContract]
    public class ClientV2
    {
        /// <summary>
        /// Id du client
        /// </summary>        
        [DataMember]
        public Guid Id
        {
            // Most members use their property names on the wire, but Affectations is named "Y" and
            // ListeExercices "F". Renaming those two properties is safe; changing their letters is
            // not.
            get;
            set;
        }

        /// <summary>        
        /// Date de dernière modification du client
        /// </summary>        
        [DataMember]
        public DateTime? DateDerniereModification
        {
            // Nullable, so a client that has never been modified can be sent with no date.
            get;
            set;
        }

        /// <summary>
        /// Informations centrées sur les coordonnées de l'entreprise
        /// </summary>
        [DataMember]
        public CoordonneeClientV1 Coordonnee
        {
            get;
            set;
        }

        /// <summary>
        /// Informations centrées sur les informations d'identification de l'entreprise
        /// </summary>
        [DataMember]
        public IdentificationClientV1 Identification
        {
            get;
            set;
        }

        /// <summary>
        /// Informations centrées sur les informations d'identification de l'entreprise (Cette partie est également disponible dans le document de première instance)
        /// </summary>
        [DataMember]
        public ImmatriculationClientV1 Immatriculation
        {
            get;
            set;
        }

        /// <summary>
        /// Informations centrées sur les informations fiscales de l'entreprise
        /// </summary>
        [DataMember]
        public FiscalClientV1 Fiscal
        {
            get;
            set;
        }

        /// <summary>
        /// Informations centrées sur les informations comptables de l'entreprise
        /// </summary>
        [DataMember]
        public ComptabiliteClientV1 Comptabilite
        {
            get;
            set;
        }

        /// <summary>
        /// Informations centrées sur les informations relatives de l'entreprise
        /// </summary>
        [DataMember]
        public JuridiqueClientV1 Juridique
        {
            get;
            set;
        }

        /// <summary>
        /// Declarations de TVA
        /// </summary>        
        [DataMember]
        public InformationsTvaV1 InformationsTva
        {
            get;
            set;
        }

        /// <summary>
        /// Affections d'un Client
        /// </summary>
        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public List<AffectationClientV1> Affectations
        {
            // Omitted when null because of EmitDefaultValue false, while the other lists are
            // always written, even when null.
            get;
            set;
        }

        /// <summary>
        /// Collaborateurs supplémentaires
        /// </summary>
        [DataMember]
        public List<CollaborateurSupplementaireV1> CollaborateursSupplementaires
        {
            get;
            set;
        }

        /// <summary>
        /// Collaborateurs temporaires
        /// </summary>
        [DataMember]
        public List<CollaborateurTemporaireV1> CollaborateursTemporaires
        {
            get;
            set;
        }

        /// <summary>
        /// Informations des interlocuteurs
        /// </summary>
        [DataMember]
        public List<InterlocuteurV1> ListeInterlocuteur
        {
            get;
            set;
        }

        /// <summary>
        /// Informations concernant les outils collaboratifs
        /// </summary>
        [DataMember]
        public OutilsCollaboratifsClientV1 OutilsCollaboratifs
        {
            get;
            set;
        }

        /// <summary>
        /// Informations sur les clients direct et indirect
        /// </summary>
        [DataMember]
        public List<ClientV1> ArbreClientsRattaches
        {
            // Holds ClientV1 summaries rather than ClientV2, which keeps the tree from nesting
            // full client records.
            get;
            set;
        }

        /// <summary>
        /// Liste de tous les exercices
        /// </summary>
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public List<ExerciceV2> ListeExercices
        {
            // Like Affectations, omitted from the output when null.
            get;
            set;
        }

        /// <summary>
        /// Code du groupe
        /// </summary>
        [DataMember]
        public string CodeGroupe
        {
            get;
            set;
        }

        /// <summary>
        /// Identifiant du site client
        /// </summary>
        [DataMember]
        public Guid Site
        {
            // Non-nullable, so an unassigned site arrives as Guid.Empty. CodeSite carries the code
            // separately.
            get;
            set;
        }

        /// <summary>
        /// Code du site client
        /// </summary>
        [DataMember]
        public string CodeSite
        {
            get;
            set;
        }


        /// <summary>
        /// Code du secteur
        /// </summary>
        [DataMember]
        public string CodeSecteur
        {
            get;
            set;
        }

        /// <summary>
        /// Indique s'il s'agit d'un dossier client original
        /// </summary>
        [DataMember]
        public bool EstDossierClientOriginal
        {
            // A missing element reads as false.
            get;
            set;
        }

        /// <summary>
        /// Liste des coordonnées bancaires d'un client
        /// </summary>
        [DataMember]
        public List<CoordonneesBancairesV1> CoordonneesBancaires
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des établissements secondaires d'un client
        /// </summary>
        [DataMember]
        public List<EtablissementClientV1> ListeEtablissements
        {
            // Each item embeds its own CoordonneeClientV1, separate from the client-level
            // Coordonnee.
            get;
            set;
        }
    }
}
