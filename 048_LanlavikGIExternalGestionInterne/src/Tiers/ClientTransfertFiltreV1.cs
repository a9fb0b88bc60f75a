using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Transfert du Filtre Client V1
    /// </summary>
    [DataContract]
    public class ClientTransfertFiltreV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant collaborateur d'entrée
        /// </summary>
        [DataMember]
        public string CollaborateurEntreeCode { get; set; }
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
        public string ResponsableCode { get; set; }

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
    }
}
