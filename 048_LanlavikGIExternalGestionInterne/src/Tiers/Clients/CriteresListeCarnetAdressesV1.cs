namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Structure des critères de recherche pour le carnet d'adresses
    /// </summary>
    [DataContract]
    public class CriteresListeCarnetAdressesV1
    {
        /// <summary>
        /// Identifiant du collaborateur de connexion
        /// </summary>
        [DataMember]
        public Guid CollaborateurEntree
        {
            // Non-nullable; an absent value arrives as Guid.Empty.
            get; set;
        }

        /// <summary>
        /// Adresse email de recherche (joker % autorisé) /!\Attention, le joker % n'est pas possible à chaque début de mots
        /// </summary>
        [DataMember]
        public string Email
        {
            // The % wildcard is allowed, but the summary says it cannot be used at the start of
            // every word.
            get; set;
        }

        /// <summary>
        /// Liste d'identifiants de tiers
        /// </summary>
        [DataMember]
        public List<Guid> ListeTiers
        {
            // A null list and an empty list can both be sent; this contract gives no rule for
            // either.
            get; set;
        }

        /// <summary>
        /// Nom de recherche (joker % autorisé) /!\Attention, le joker % n'est pas possible à chaque début de mots
        /// </summary>
        [DataMember]
        public string Nom
        {
            get; set;
        }

        /// <summary>
        /// Numéro de téléphone de recherche (joker % autorisé) /!\Attention, le joker % n'est pas possible à chaque début de mots
        /// </summary>
        [DataMember]
        public string Telephone
        {
            get; set;
        }

        /// <summary>
        /// Affiche les contacts des clients  
        /// </summary>
        [DataMember]
        public bool VoirClients
        {
            // The three Voir flags read as false when absent, so a caller that omits them asks for
            // no category.
            get; set;
        }

        /// <summary>
        /// Affiche les contacts des collaborateurs  
        /// </summary>
        [DataMember]
        public bool VoirColla
        {
            get; set;
        }

        /// <summary>
        /// Affiche les contacts des tiers  
        /// </summary>
        [DataMember]
        public bool VoirTiers
        {
            get; set;
        }
    }
}
