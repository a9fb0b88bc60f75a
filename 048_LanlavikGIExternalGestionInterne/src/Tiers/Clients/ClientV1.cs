namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Information résumées sur un Client
    /// </summary>
    [DataContract]
    public class ClientV1
    {
        /// <summary>
        /// id du client
        /// </summary>
        [DataMember]
        public Guid Id
        {
            // The property names are the wire names, so renaming one changes the contract.
            get;
            set;

        }

        /// <summary>
        /// Code client
        /// </summary>
        [DataMember]
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Nom complet du client
        /// </summary>
        [DataMember]
        public String NomComplet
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
            // Holds the same person as CodeCollaborateurResponsable, one by Guid and one by code;
            // nothing here keeps the two in step.
            get;
            set;
        }

        /// <summary>
        /// Code du Collaborateur référent du client
        /// </summary>
        [DataMember]
        public String CodeCollaborateurResponsable
        {
            get;
            set;
        }
    }
}
