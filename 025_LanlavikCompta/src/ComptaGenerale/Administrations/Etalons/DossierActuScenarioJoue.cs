using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary> 
    /// Cette classe représente les statuts d'actualisations de tous les scénarios d'actualisations dans le Back office
    /// </summary>
    [DataContract]
    public class DossierActuScenarioJoue
    {
        /// <summary>
        /// Identifiant du domaine du périmètre du dossier 
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public int DomaineId { get; set; }

        /// <summary>
        /// Périmètre du dossier 
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public System.Guid DossierId { get; set; }

        /// <summary>
        /// Clé technique de l'enregistrement, pas d'utilité fonctionnelle
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Identifiant du domaine du périmètre du scénario
        /// </summary>
        [DataMember]
        public int DomaineEtalonId { get; set; }

        /// <summary>
        /// Identifiant du périmètre du scénario
        /// </summary>
        [DataMember]
        public System.Guid DossierEtalonId { get; set; }

        /// <summary>
        /// Périmètre du scénario 
        /// </summary>
        [DataMember]
        public System.Guid PerimetreEtalonId { get; set; }

        /// <summary>
        /// Code du scénario d'actualisation. FK
        /// </summary>
        [DataMember]
        public string ScenarioActualisationCode { get; set; }


        /// <summary>
        /// Date du scénario d'actualisation d'en-tête
        /// </summary>
        [DataMember]
        public System.DateTime ScenarioActualisationDate { get; set; }

        /// <summary>
        /// Date d'actualisation du scénario d'en-tête
        /// </summary>
        [DataMember]
        public System.DateTime ActualisationDate { get; set; }

        /// <summary>
        /// Rapport Id
        /// </summary>
        [DataMember]
        public System.Guid RapportId { get; set; }
        /// <summary>
        /// Type de rapport Id
        /// </summary>
        [DataMember]
        public short TypeRapportId { get; set; }
    }
}
