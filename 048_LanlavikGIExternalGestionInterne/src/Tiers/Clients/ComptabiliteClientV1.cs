namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Informations complémentaires relatives à la comptabilité
    /// </summary>
    [DataContract]
    public class ComptabiliteClientV1
    {
        /// <summary>
        /// Catégorie du service
        /// </summary>
        [DataMember(Name = "A")]
        public string CategorieService
        {
            // Wire letters skip D, H and O. Keep the existing letters when adding members.
            get; set;
        }

        /// <summary>
        /// Assistant rapprochement bancaire
        /// </summary>
        [DataMember(Name = "B")]
        public bool AssistantRapprochementBancaire
        {
            // The plain bool members (B, I, K, P) read as false when missing, while the bool?
            // members keep null as "unknown".
            get; set;
        }

        /// <summary>
        /// Transférable poste serveur
        /// </summary>
        [DataMember(Name = "C")]
        public bool? TransferablePosteServeur
        {
            get; set;
        }

        /// <summary>
        /// Tenu Tortalia
        /// </summary>
        [DataMember(Name = "E")]
        public bool? TenuTortalia
        {
            get; set;
        }

        /// <summary>
        /// Libellé du dossier comptable
        /// </summary>
        [DataMember(Name = "F")]
        public string LibelleDossierComptable
        {
            get; set;
        }

        /// <summary>
        /// Blocage des accès Tortalia
        /// </summary>
        [DataMember(Name = "G")]
        public bool? BlocageAccesTortalia
        {
            get; set;
        }

        /// <summary>
        /// Dossier initialisable
        /// </summary>
        [DataMember(Name = "I")]
        public bool DossierInitialisable
        {
            get; set;
        }

        /// <summary>
        /// Dossier général
        /// </summary>
        [DataMember(Name = "J")]
        public bool? EstDossierGeneral
        {
            get; set;
        }

        /// <summary>
        /// Dossier présent
        /// </summary>
        [DataMember(Name = "K")]
        public bool DossierPresent
        {
            get; set;
        }

        /// <summary>
        /// Reprise balance
        /// </summary>
        [DataMember(Name = "L")]
        public bool? DossierRepriseBalance
        {
            get; set;
        }

        /// <summary>
        /// Dossier de test
        /// </summary>
        [DataMember(Name = "M")]
        public bool? DossierDeTestParametrage
        {
            get; set;
        }

        /// <summary>
        /// Est tenue comptabilité trésorerie
        /// </summary>
        [DataMember(Name = "N")]
        public bool? EstTenueComptabiliteTresorerie
        {
            get; set;
        }

        /// <summary>
        /// Est en gestion de devise
        /// </summary>
        [DataMember(Name = "P")]
        public bool EstGestionDevise
        {
            get; set;
        }
    }
}
