using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.GI.External.GestionInterne.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Paramètre fonctionnelle pour lister les entreprises du collaborateur'
    /// </summary>
    [DataContract]
    public class ParamListeEntreprise
    {
        /// <summary>
        /// Identifiant du collaborateur
        /// </summary>
        [DataMember]
        public Guid UtilisateurId { get; set; }

        /// <summary>
        /// Code client des entreprises affichées
        /// </summary>
        [DataMember]
        public string CodeClient { get; set; }

        /// <summary>
        /// Nom du client des entreprises affichées
        /// </summary>
        [DataMember]
        public string NomClient { get; set; }
        /// <summary>
        /// Visibilité de l'entreprise sur les outils Tortalia
        /// </summary>
        [DataMember]
        public ChoixEntrepriseVisibleV1 Visibilite { get; set; }

        /// <summary>
        /// Module de compta collaboratif autorisé par l'utilisateur'
        /// </summary>
        [DataMember]
        public List<int> ListeModuleComptaCollaboratifId { get; set; }
    }
}
