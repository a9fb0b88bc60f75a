using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.AuditeurClient
{
    /// <summary>
    /// Données de l'audit d'un poste client
    /// </summary>
    [DataContract]
    public class AuditeV1
    {
        /// <summary>
        /// Identifiant du client
        /// </summary>
        [DataMember]
        public string ClientId { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public string DomaineId { get; set; }

        /// <summary>
        /// Produit audité
        /// </summary>
        [DataMember]
        public string Produit { get; set; }

        /// <summary>
        /// Version du produit
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Protection du poste
        /// </summary>
        [DataMember]
        public TypeProtectionV1 Protection { get; set; }

        /// <summary>
        /// Qualifications relevées
        /// </summary>
        [DataMember]
        public QualificationV1[] Qualifs { get; set; }
    }
}
