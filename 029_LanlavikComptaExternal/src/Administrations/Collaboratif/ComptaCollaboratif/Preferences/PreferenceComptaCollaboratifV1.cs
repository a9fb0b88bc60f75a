using System.Runtime.Serialization;
using Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Préférence de compta collaborative au sens externe
    /// </summary>
    [DataContract]
    public class PreferenceComptaCollaboratifV1
    {
        /// <summary>
        /// Afficher le numéro de compte
        /// </summary>
        [DataMember]
        public bool? AfficherNumeroCompte { get; set; }

        /// <summary>
        /// Indique si la valeur afficher le numéro de compte est imposée
        /// </summary>
        [DataMember]
        public bool EstAfficherNumeroCompteObligatoire { get; set; }

        /// <summary>
        /// Inverser les montants débit et crédit
        /// </summary>
        [DataMember]
        public bool? InverserMontantDebitCredit { get; set; }

        /// <summary>
        /// Indique si la valeur inverser les montants débit et crédit est imposée
        /// </summary>
        [DataMember]
        public bool EstInverserMontantDebitCreditObligatoire { get; set; }

        /// <summary>
        /// Afficher le numéro de pièce
        /// </summary>
        [DataMember]
        public bool? AfficherNumeroPiece { get; set; }

        /// <summary>
        /// Indique si la valeur afficher le numéro de pièce est imposée
        /// </summary>
        [DataMember]
        public bool EstAfficherNumeroPieceObligatoire { get; set; }

        /// <summary>
        /// Afficher la date de facture
        /// </summary>
        [DataMember]
        public bool? AfficherDateFacture { get; set; }

        /// <summary>
        /// Indique si la valeur afficher la date de facture est imposée
        /// </summary>
        [DataMember]
        public bool EstAfficherDateFactureObligatoire { get; set; }

        /// <summary>
        /// Afficher le numéro de facture
        /// </summary>
        [DataMember]
        public bool? AfficherNumeroFacture { get; set; }

        /// <summary>
        /// Indique si la valeur afficher le numéro de facture est imposée
        /// </summary>
        [DataMember]
        public bool EstAfficherNumeroFactureObligatoire { get; set; }

        /// <summary>
        /// Mode de qualification
        /// </summary>
        [DataMember]
        public TypeModeDeQualificationV1? ModeQualificationId { get; set; }

        /// <summary>
        /// Indique si la valeur mode de qualification est imposée
        /// </summary>
        [DataMember]
        public bool EstModeQualificationIdObligatoire { get; set; }

        /// <summary>
        /// Nombre maximum de lignes en consultation de la balance
        /// </summary>
        [DataMember]
        public int? NbMaxLigneConsultationBalance { get; set; }

        /// <summary>
        /// Indique si la valeur nombre maximum de lignes en consultation de la balance est imposée
        /// </summary>
        [DataMember]
        public bool EstNbMaxLigneConsultationBalanceObligatoire { get; set; }

        /// <summary>
        /// Nombre maximum de lignes en consultation du grand livre
        /// </summary>
        [DataMember]
        public int? NbMaxLigneConsultationGL { get; set; }

        /// <summary>
        /// Indique si la valeur nombre maximum de lignes en consultation du grand livre est imposée
        /// </summary>
        [DataMember]
        public bool EstNbMaxLigneConsultationGLObligatoire { get; set; }

        /// <summary>
        /// Autoriser la vente à crédit
        /// </summary>
        [DataMember]
        public bool? AutoriserVenteCredit { get; set; }

        /// <summary>
        /// Indique si la valeur autoriser la vente à crédit est imposée
        /// </summary>
        [DataMember]
        public bool EstAutoriserVenteCreditObligatoire { get; set; }

        /// <summary>
        /// Détailler les crédits
        /// </summary>
        [DataMember]
        public bool? DetaillerCredits { get; set; }

        /// <summary>
        /// Indique si la valeur détailler les crédits est imposée
        /// </summary>
        [DataMember]
        public bool EstDetaillerCreditsObligatoire { get; set; }

        /// <summary>
        /// Compte d'écart en moins
        /// </summary>
        [DataMember]
        public string CompteEcartMoins { get; set; }

        /// <summary>
        /// Indique si la valeur compte d'écart en moins est imposée
        /// </summary>
        [DataMember]
        public bool EstCompteEcartMoinsObligatoire { get; set; }

        /// <summary>
        /// Compte d'écart en plus
        /// </summary>
        [DataMember]
        public string CompteEcartPlus { get; set; }

        /// <summary>
        /// Indique si la valeur compte d'écart en plus est imposée
        /// </summary>
        [DataMember]
        public bool EstCompteEcartPlusObligatoire { get; set; }

        /// <summary>
        /// Compte de crédit
        /// </summary>
        [DataMember]
        public string CompteCredit { get; set; }

        /// <summary>
        /// Indique si la valeur compte de crédit est imposée
        /// </summary>
        [DataMember]
        public bool EstCompteCreditObligatoire { get; set; }

        /// <summary>
        /// Gérer les avances sur crédit
        /// </summary>
        [DataMember]
        public bool? GererAvanceCredit { get; set; }

        /// <summary>
        /// Indique si la valeur gérer les avances sur crédit est imposée
        /// </summary>
        [DataMember]
        public bool EstGererAvanceCreditObligatoire { get; set; }

        /// <summary>
        /// Afficher le compte client des crédits
        /// </summary>
        [DataMember]
        public bool? AfficherCompteClientCredit { get; set; }

        /// <summary>
        /// Indique si la valeur afficher le compte client des crédits est imposée
        /// </summary>
        [DataMember]
        public bool EstAfficherCompteClientCreditObligatoire { get; set; }

        /// <summary>
        /// Gérer les statistiques client
        /// </summary>
        [DataMember]
        public bool? GererStatistiquesClient { get; set; }

        /// <summary>
        /// Indique si la valeur gérer les statistiques client est imposée
        /// </summary>
        [DataMember]
        public bool EstGererStatistiquesClientObligatoire { get; set; }

        /// <summary>
        /// Type de contrôle de caisse
        /// </summary>
        [DataMember]
        public TypeControleCaisseV1? TypeControleCaisse { get; set; }

        /// <summary>
        /// Indique si la valeur type de contrôle de caisse est imposée
        /// </summary>
        [DataMember]
        public bool EstTypeControleCaisseObligatoire { get; set; }

        /// <summary>
        /// Mode d'utilisation
        /// </summary>
        [DataMember]
        public ModeUtilisationV1 ModeUtilisation { get; set; }

        /// <summary>
        /// Montant utilisé pour le calcul des graphiques
        /// </summary>
        [DataMember]
        public TypeMontantUtiliseV1? MontantCalculGraphique { get; set; }

        /// <summary>
        /// Indique si la valeur montant utilisé pour le calcul des graphiques est imposée
        /// </summary>
        [DataMember]
        public bool EstMontantCalculGraphiqueObligatoire { get; set; }

        /// <summary>
        /// Gérer le fond de caisse
        /// </summary>
        [DataMember]
        public bool? GererFondCaisse { get; set; }

        /// <summary>
        /// Indique si la valeur gérer le fond de caisse est imposée
        /// </summary>
        [DataMember]
        public bool EstGererFondCaisseObligatoire { get; set; }

        /// <summary>
        /// Valeur du fond de caisse
        /// </summary>
        [DataMember]
        public decimal? ValeurFondCaisse { get; set; }

        /// <summary>
        /// Indique si la valeur valeur du fond de caisse est imposée
        /// </summary>
        [DataMember]
        public bool EstValeurFondCaisseObligatoire { get; set; }

        /// <summary>
        /// Bloquer le fond de caisse
        /// </summary>
        [DataMember]
        public bool? BloquerFondCaisse { get; set; }

        /// <summary>
        /// Indique si la valeur bloquer le fond de caisse est imposée
        /// </summary>
        [DataMember]
        public bool EstBloquerFondCaisseObligatoire { get; set; }

        /// <summary>
        /// Autoriser l'ajout d'interface au dossier
        /// </summary>
        [DataMember]
        public bool? AutoriserAjoutInterfaceAuDossier { get; set; }

        /// <summary>
        /// Indique si la valeur autoriser l'ajout d'interface au dossier est imposée
        /// </summary>
        [DataMember]
        public bool EstAutoriserAjoutInterfaceAuDossierObligatoire { get; set; }
    }
}
