namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Contient tous les paramètres demandés par l'écran choix d'une entreprise
    /// </summary>
    [DataContract]
    public class ChoixEntrepriseFiltre
    {
        #region Variables locales

        /// <summary>
        /// The backing fields hold the filter values exactly as the screen sets them.
        /// </summary>
        private ChoixEntrepriseVisible _visibiliteEntreprises;
        private string _nom;
        private string _code;
        private string _codePostal;
        private string _ville;
        private Nullable<Guid> _collaResp;
        private bool _voirEntreprisesMasquees;
        private bool _voirUniquementEtalons;
        private List<Guid> _listeAExclure;
        private TypeDossierChoixEntreprise _typeDossierACharger;
        private bool _filtresASauvegarder;
        /// <summary>
        /// Starts at true, so by default only dossiers present at the client are listed unless a
        /// caller turns it off.
        /// </summary>
        private bool _UniquementDossiersPresents = true;
        private bool _AfficherUniquementOriginal;
        private bool _AfficherUniquementCopie;
        private bool _ExclureListeSociete;
        private bool _UniquementEntreprisesTenuesSurTortalia;
        #endregion

        #region Propriétés

        /// <summary>
        /// Type de visibilité des entreprises
        /// </summary>
        [DataMember]
        public ChoixEntrepriseVisible VisibiliteEntreprises
        {
            get { return _visibiliteEntreprises; }
            set { _visibiliteEntreprises = value; }
        }

        /// <summary>
        /// Valeur pour le filtre nom
        /// </summary>
        [DataMember]
        public string Nom
        {
            // A null filter value travels as null; how an empty or null filter is read is left to
            // the search.
            get { return _nom; }
            set { _nom = value; }
        }

        /// <summary>
        /// Valeur pour le filtre code
        /// </summary>
        [DataMember]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Valeur pour le filtre code postal
        /// </summary>
        [DataMember]
        public string CodePostal
        {
            get { return _codePostal; }
            set { _codePostal = value; }
        }

        /// <summary>
        /// Valeur pour la ville
        /// </summary>
        [DataMember]
        public string Ville
        {
            get { return _ville; }
            set { _ville = value; }
        }

        /// <summary>
        /// Valeur pour le collaborateur responsable
        /// </summary>
        [DataMember]
        public Nullable<Guid> CollaResp
        {
            get { return _collaResp; }
            set { _collaResp = value; }
        }

        /// <summary>
        /// Valeur pour le filtre entreprise masquées
        /// </summary>
        [DataMember]
        public bool VoirEntreprisesMasquees
        {
            get { return _voirEntreprisesMasquees; }
            set { _voirEntreprisesMasquees = value; }
        }

        /// <summary>
        /// Valeur pour le filtre uniquement les étalons
        /// </summary>
        [DataMember]
        public bool VoirUniquementEtalons
        {
            get { return _voirUniquementEtalons; }
            set { _voirUniquementEtalons = value; }
        }        

        /// <summary>
        /// Type de dossier à charger : A, P ou les deux
        /// </summary>
        [DataMember]
        public TypeDossierChoixEntreprise TypeDossierACharger
        {
            // Defaults to the enum's zero value when the caller does not set it.
            get { return _typeDossierACharger; }
            set { _typeDossierACharger = value; }
        }

        /// <summary>
        /// Liste des id à exclure de la recherche
        /// </summary>
        public List<Guid> ListeAExclure
        {
            // No DataMember here, so the exclusion list is not sent over the data contract and is
            // null on the receiving side.
            get { return _listeAExclure; }
            set { _listeAExclure = value; }
        }

        /// <summary>
        /// Les filtres du choix entreprise sont ils à sauvegarder dans les préférences
        /// </summary>
        [DataMember]
        public bool FiltresASauvegarder
        {
            // Only a flag; saving the filters to preferences is done by whoever reads it.
            get { return _filtresASauvegarder; }
            set { _filtresASauvegarder = value; }
        }

        /// <summary>
        /// Affiche les sociétés avec le rôle principal?
        /// </summary>
        [DataMember]
        public bool AfficherUniquementOriginal
        {
            // AfficherUniquementOriginal and AfficherUniquementCopie are separate flags and
            // nothing here stops both from being true.
            get { return _AfficherUniquementOriginal; }
            set { _AfficherUniquementOriginal = value; }
        }

        /// <summary>
        /// Affiche les sociétés avec le rôle secondaire?
        /// </summary>
        [DataMember]
        public bool AfficherUniquementCopie
        {
            get { return _AfficherUniquementCopie; }
            set { _AfficherUniquementCopie = value; }
        }

        /// <summary>
        /// Exclure liste société ALL?
        /// </summary>
        [DataMember]
        public bool ExclureListeSociete
        {
            get { return _ExclureListeSociete; }
            set { _ExclureListeSociete = value; }
        }

        /// <summary>
        /// Uniquement les entreprises tenus sur Tortalia ?
        /// </summary>
        [DataMember]
        public bool UniquementEntreprisesTenuesSurTortalia
        {
            get { return _UniquementEntreprisesTenuesSurTortalia; }
            set { _UniquementEntreprisesTenuesSurTortalia = value; }
        }

        /// <summary>
        /// Affiche la colonne version du dossier 
        /// </summary>
        [DataMember]
        public bool AfficherColonneVersion { get; set; }

        /// <summary>
        /// Affiche le bouton excel
        /// </summary>
        [DataMember]
        public bool AfficherCopieVersExcel { get; set; }

        /// <summary>
        /// Autorise la sélection externe.
        /// </summary>
        [DataMember]
        public bool AutoriserSelectionExterne { get; set; }

        /// <summary>
        /// Gérer la pagination
        /// </summary>
        [DataMember]
        public bool GererPagination { get; set; }
        /// <summary>
        /// Uniquement les dossiers présent chez le client
        /// </summary>
        [DataMember]
        public bool UniquementDossiersPresents
        {
            // The initialiser on the field takes effect only through a constructor;
            // DataContractSerializer does not run it, so a deserialised copy whose message leaves
            // the member out gets false.
            get { return _UniquementDossiersPresents; }
            set { _UniquementDossiersPresents = value; }
        }

        /// <summary>
        /// /Outrepasser la gestion des droits d'accès
        /// </summary>
        [DataMember]
        public bool OutrepasserGestionDroits { get; set; }

        /// <summary>
        /// Uniquement les entreprises liées au collaboratif.
        /// </summary>
        [DataMember]
        public bool UniquementDossierLieesAuCollaboratif { get; set; }

        /// <summary>
        /// /Afficher le filtre "Dossiers liés au collaboratif".
        /// </summary>
        [DataMember]
        public bool AfficherFiltreDossierLieesAuCollaboratif { get; set; }

        /// <summary>
        /// Verrouiller le filtre "Dossiers Etalons" à "Non" ET "Dossiers liés au collaboratif" à "Oui".
        /// </summary>
        [DataMember]
        public bool VerrouillerFiltreEtalonEtCollaboratif { get; set; }

        /// <summary>
        /// Affiche seulement les dossiers qui ne sont pas utilisés dans ImmoWeb
        /// </summary>
        [DataMember]
        public bool BloquerDossiersImmoWeb { get; set; }

        /// <summary>
        /// Identifiants des utilisateurs authentifiés dont le collaborateur nommé filtre les entreprises
        /// </summary>
        [DataMember]
        public List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentifiantsUtilisateurAuthentifie> IdentifiantsUtilisateurAuthentifie { get; set; }


        #endregion
    }
}
