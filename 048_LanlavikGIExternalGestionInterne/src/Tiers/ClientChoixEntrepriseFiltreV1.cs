using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant un filtre de clients pour la synchronisation des données en mode Repli Saas
    /// </summary>
    [DataContract]
    public class ClientChoixEntrepriseFiltreV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant collaborateur d'entrée
        /// </summary>
        [DataMember]
        public Guid CollaborateurEntree { get; set; }
        /// <summary>
        /// Obtient ou définit la date d'entree
        /// </summary>
        [DataMember]
        public DateTime? DateEntree { get; set; }
        /// <summary>
        /// Obtient ou définit la visibilité
        /// </summary>
        [DataMember]
        public ChoixEntrepriseVisibleV1 Visibilite { get; set; }


        /// <summary>
        /// Obtient ou définit le code client
        /// </summary>
        [DataMember]
        public string CodeClient { get; set; }

        /// <summary>
        /// Obtient ou définit le nom du client
        /// </summary>
        [DataMember]
        public string NomClient { get; set; }

        /// <summary>
        /// Obtient ou définit le code postal
        /// </summary>
        [DataMember]
        public string CodePostal { get; set; }

        /// <summary>
        /// Obtient ou définit la commune
        /// </summary>
        [DataMember]
        public string Commune { get; set; }

        /// <summary>
        /// Obtient ou définit l'id responsable
        /// </summary>
        [DataMember]
        public Guid? ResponsableId { get; set; }

        /// <summary>
        /// Obtient ou définit si les entreprises masquées doivent être retournées
        /// </summary>
        [DataMember]
        public bool VoirEntreprisesMasquees { get; set; }

        /// <summary>
        /// Obtient ou définit si seulement les entreprises dont le dossier est transférable côté serveur doivent être retournées
        /// </summary>
        [DataMember]
        public bool UniquementEntreprisesTransferablePosteServeur { get; set; }

        /// <summary>
        /// Obtient ou définit si seulement les entreprises dossiers Tortalia doivent être rentournées
        /// </summary>
        [DataMember]
        public bool UniquementEntreprisesTenuesSurTortalia { get; set; }

        /// <summary>
        /// Obtient ou définit le site
        /// </summary>
        [DataMember]
        public string Site { get; set; }

        /// <summary>
        /// Obtient ou définit le groupe
        /// </summary>
        [DataMember]
        public string Groupe { get; set; }

        /// <summary>
        /// Obtient ou définit le secteur
        /// </summary>
        [DataMember]
        public string Secteur { get; set; }

        /// <summary>
        /// Obtient ou définit si on prend les sociétés à exclure
        /// </summary>
        [DataMember]
        public bool SocietesAExclure { get; set; }
        /// <summary>
        /// Obtient ou définit si on prend tous les dossiers qui sont actuellement fait en collaboratif
        /// </summary>
        [DataMember]
        public bool VoirTousDossiersPresents { get; set; }

        /// <summary>
        /// Obtient ou définit si on outrepasse la gestion des droits
        /// </summary>
        [DataMember]
        public bool OutrepasserGestionDroits { get; set; }

        /// <summary>
        /// Obtient ou définit si on récupère uniquement les dossiers liés à la récupération des relevés bancaires
        /// </summary>
        [DataMember]
        public bool UniquementEntrepriseQualifRelevesBancaires { get; set; }
    }
}
