namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Information résumées sur un Client
    /// </summary>
    [DataContract]
    public class ClientRapportTraitementV1
    {
        /// <summary>
        /// Code Client
        /// </summary>
        [DataMember]
        public string CodeClient
        {
            // Like CollaborateurV1, no member sets a Name, so each property name is also the
            // element name.
            get;
            set;
        }

        /// <summary>
        /// Code Site
        /// </summary>
        [DataMember]
        public string CodeSite
        {
            get;
            set;
        }

        /// <summary>
        /// Code Secteur
        /// </summary>
        [DataMember]
        public string CodeSecteur
        {
            get;
            set;
        }

        /// <summary>
        /// Code Groupe
        /// </summary>
        [DataMember]
        public string CodeGroupe
        {
            get;
            set;
        }

        
        /// <summary>
        /// Libellé dossier comptable
        /// </summary>
        [DataMember]
        public string LibelleDossierComptable
        {
            get;
            set;
        }


        /// <summary>
        /// Id du Collaborateur référent du client
        /// </summary>
        [DataMember]
        public Guid IdCollaborateurResponsable
        {
            // Non-nullable, so a client with no responsible staff member arrives as Guid.Empty,
            // not null.
            get;
            set;
        }
        
    }
}
