using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Intermediation-platform settings for an accounting case folder.
    /// </summary>
    [DataContract]
    public class DossierParamPlateformeIntermediation
    {
        /// <summary>
        /// Domaine de l'entreprise d'intermédiation
        /// </summary>
        [DataMember]
        public int? DomainePrestataireId { get; set; }
	
		/// <summary>
        /// Synchronisation autorisée
        /// </summary>
        [DataMember]
        public bool EstSynchoActive { get; set; }

		/// <summary>
		/// Option pour vérifier si il y a une synchro en attente lors de l'ouverture d'un dossier comptable
		/// </summary>
		[DataMember]
		public bool EstProposerSynchroEntreeDossier { get; set; }

        /// <summary>
        /// Le fichier de transition de PI a-t-il été envoyé ?
        /// </summary>
        [DataMember]
        public bool EstFichierTransitionPIEnvoye { get; set; }

        /// <summary>
        /// Clé de confiance
        /// </summary>
        [DataMember]
        public string CleConfiance { get; set; }

        /// <summary>
        /// Clé de confiance du domaine du prestataire
        /// </summary>
        [DataMember]
        public string CleConfiancePrestataire { get; set; }

        /// <summary>
        /// Chemin de la plate forme
        /// </summary>
        [DataMember]
        public string Url { get; set; }

    }
}
