namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
    using Lanlavik.CFGIP.General.Tiers;

    /// <summary>
    /// Collection de paramètres servant à personnaliser les contenus des mails de transfert effectué par l'assisant d'initialisation des dossiers.
    /// </summary>
    public class ParamContenuMailInitialisationDossier
    {
        /// <summary>
        /// Id du domaine (application) utilisé par Solritixte
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Id du user Solritixte
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Id du compte de l'utilisateur dans la base du fournisseur
        /// </summary>
        public string ProviderClientId { get; set; }

        /// <summary>
        /// L'entreprise sélectionnée
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise Entreprise { get; set; }

        /// <summary>
        /// Le type de fonctionnalité d'entreprise sélectionnée dans l'assistant Initialisation Dossiers (Établissement ou Exercice Social ou Groupe d'établissements)
        /// </summary>
        public TypeFonctionnaliteEntreprise TypeFonctionnaliteEntreprise { get; set; }

        /// <summary>
        /// L'activite licence globale comptable
        /// </summary>
        public TypeActiviteLicenceGC TypeActiviteLicenceGC { get; set; }

        /// <summary>
        /// Le mainteneur qui a paramétré le fournisseur du site
        /// </summary>
        public TiersMainteneur TiersMainteneur { get; set; }

        /// <summary>
        /// Le distributeur du site
        /// </summary>
        public Distributeur Distributeur { get; set; }
    }
}
