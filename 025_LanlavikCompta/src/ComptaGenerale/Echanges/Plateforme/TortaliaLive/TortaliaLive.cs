namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Résultat d'une demande de publication vers Tortalia Live
    /// </summary>
    public class ResultatPublicationTortaliaLive
    {
        /// <summary>
        /// Token généré pour la connexion via Tortalia Live
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// Date fin de validité du token
        /// </summary>
        public System.DateTime DatePeremption { get; set; }
        /// <summary>
        /// Nom du compte parent.
        /// </summary>
        public string NomCompteParent { get; set; }
        /// <summary>
        /// Siren de l'entreprise du dossier publié.
        /// </summary>
        public string Siren { get; set; }
        /// <summary>
        /// Code du dossier publié.
        /// </summary>
        public string CodeDossier { get; set; }
    }

    /// <summary>
    /// Information pour la génération d'un token pour la VisBellatro Live.
    /// </summary>
    public class TokenTortaliaLive
    {
        /// <summary>
        /// Id du domaine
        /// </summary>
        public int DomaineId { set; get; }

        /// <summary>
        /// Id du dossier
        /// </summary>
        public System.Guid DossierId { get; set; }

        /// <summary>
        /// Le code du dossier
        /// </summary>
        public string CodeDossier { get; set; }
        /// <summary>
        /// La clef de confiance du dossier créé dans la « Sécurité » (génère par la plateforme)
        /// </summary>
        public string CleConfiance { get; set; }
        /// <summary>
        /// Le Libéllé du dossier (ex: le nom du cabinet)
        /// </summary>
        public string LibelleDossier { get; set; }
        /// <summary>
        /// La date de péremption du token généré
        /// </summary>
        public System.DateTime? DatePeremption { get; set; }
    }
}
