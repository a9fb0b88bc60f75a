using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations
{
    /// <summary>
    /// Type de donnée de préférence
    /// </summary>
    [DataContract]
    [EnumDescription("")]
    public enum TypeDonneePreference
    {
        /// <summary>
        /// Binaire
        /// </summary>
        [EnumValueDescription("Binaire", 0)]
        [EnumMember]
        Binaire = 0,

        /// <summary>
        /// Chaîne de caractère
        /// </summary>
        [EnumValueDescription("Chaîne de caractère", 1)]
        [EnumMember]
        Chaine = 1,

        /// <summary>
        /// Montant
        /// </summary>
        [EnumValueDescription("Montant", 2)]
        [EnumMember]
        Montant = 2,

        /// <summary>
        /// Journal
        /// </summary>
        [EnumValueDescription("Journal", 3)]
        [EnumMember]
        Journal = 3,

        /// <summary>
        /// Compte
        /// </summary>
        [EnumValueDescription("Compte", 4)]
        [EnumMember]
        Compte = 4,

        /// <summary>
        /// Mode de remboursement emprunt
        /// </summary>
        [EnumValueDescription("Mode remboursement emprunt", 5)]
        [EnumMember]
        ModeRembEmprunt = 5,


        /// <summary>
        /// Catégorie d'emprunt
        /// </summary>
        [EnumValueDescription("Catégorie emprunt", 6)]
        [EnumMember]
        CategorieEmprunt = 6,

        /// <summary>
        /// Type de controle
        /// </summary>
        [EnumValueDescription("Type de contrôle", 7)]
        [EnumMember]
        TypeControle = 7,

        /// <summary>
        /// Rad non controlé
        /// </summary>
        [EnumValueDescription("RAD non controlé", 8)]
        [EnumMember]
        RadNonControle = 8,

        /// <summary>
        /// Mode de comptabilisation d'emprunt
        /// </summary>
        [EnumValueDescription("Mode compta emprunt", 9)]
        [EnumMember]
        ModeComptaEmprunt = 9,

        /// <summary>
        /// Type d'arrondis
        /// </summary>
        [EnumValueDescription("Type arrondis", 10)]
        [EnumMember]
        TypeArrondis = 10,

        /// <summary>
        /// Chaîne de caractère et Joker
        /// </summary>
        [EnumValueDescription("Chaîne de caractère et Joker", 11)]
        [EnumMember]
        ChaineEtJoker = 11,

        /// <summary>
        /// Curseur
        /// </summary>
        [EnumValueDescription("Curseur", 12)]
        [EnumMember]
        Curseur = 12,

        /// <summary>
        /// Permanence
        /// </summary>
        [EnumValueDescription("Permanence", 13)]
        [EnumMember]
        Permanence = 13,

        /// <summary>
        /// Entier
        /// </summary>
        [EnumValueDescription("Entier", 14)]
        [EnumMember]
        Entier = 14,

        /// <summary>
        /// Type d'incrémentation automatique de pièce
        /// </summary>
        [EnumValueDescription("Type Incrémentation automatique de pièce", 15)]
        [EnumMember]
        TypeIncrementAutoNoPiece = 15,

        /// <summary>
        /// Mode d'affichage de journal
        /// </summary>
        [EnumValueDescription("Mode d'affichage de journal", 16)]
        [EnumMember]
        ModeAffichageJournal = 16,

        /// <summary>
        /// Type de journal
        /// </summary>
        [EnumValueDescription("Type de journal", 17)]
        [EnumMember]
        TypeJournal = 17,

        /// <summary>
        /// Mode d'alimentation du Libellé de saisie
        /// </summary>
        [EnumValueDescription("Mode d'alimentation du Libellé de saisie", 18)]
        [EnumMember]
        ModeAlimentationLibelleSaisie = 18,

        /// <summary>
        /// Masque de saisie d'écriture
        /// </summary>
        [EnumValueDescription("Masque de saisie d'écriture", 19)]
        [EnumMember]
        MasqueSaisieEcriture = 19,

        /// <summary>
        /// TVA
        /// </summary>
        [EnumValueDescription("TVA", 20)]
        [EnumMember]
        TVA = 20,

        /// <summary>
        /// Type d'impression
        /// </summary>
        [EnumValueDescription("Type d'impression", 21)]
        [EnumMember]
        TypeImpression = 21,

        /// <summary>
        /// Etat de Grand Livre
        /// </summary>
        [EnumValueDescription("Etat de Grand-Livre", 22)]
        [EnumMember]
        EtatGL = 22,

        /// <summary>
        /// Etat de Journal
        /// </summary>
        [EnumValueDescription("Etat de Journal", 23)]
        [EnumMember]
        EtatJNL = 23,

        /// <summary>
        /// Etat de Bilan annuel
        /// </summary>
        [EnumValueDescription("Etat de Bilan annuel", 24)]
        [EnumMember]
        EtatBAL = 24,

        /// <summary>
        /// Présentation des montants Débit et Crédit
        /// </summary>
        [EnumValueDescription("Présentation des montants Débit et Crédit", 25)]
        [EnumMember]
        PresentationMontantsDebitCredit = 25,

        /// <summary>
        /// Intervalle de comptes
        /// </summary>
        [EnumValueDescription("Intervalle de compte", 26)]
        [EnumMember]
        IntervalleCompte = 26,

        /// <summary>
        /// Type de saisie
        /// </summary>
        [EnumValueDescription("Type de saisie", 27)]
        [EnumMember]
        TypeSaisie = 27,

        /// <summary>
        /// Every member carries its number twice, in the attribute and in the assignment, and the
        /// two must stay equal. The members are EnumMember contracts, so renumbering breaks data
        /// exchanged over WCF.
        /// </summary>
        [EnumValueDescription("Type de sous répertoire", 28)]
        [EnumMember]
        TypeSousRepertoire = 28,

        /// <summary>
        /// TypeDossier is 29. Insert new members only at the end, so that existing serialized
        /// values keep their meaning.
        /// </summary>
        [EnumValueDescription("Type de dossier", 29)]
        [EnumMember]
        TypeDossier = 29,

        /// <summary>
        /// Condition de sauvegarde
        /// </summary>
        [EnumValueDescription("Condition de sauvegarde", 30)]
        [EnumMember]
        ConditionSauvegarde = 30,

        /// <summary>
        /// Type de postes
        /// </summary>
        [EnumValueDescription("Type de poste", 31)]
        [EnumMember]
        TypePoste = 31,

        /// <summary>
        /// Mode de transfert
        /// </summary>
        [EnumValueDescription("Mode de transfert", 32)]
        [EnumMember]
        ModeTransfert = 32,

        /// <summary>
        /// Type d'envoi
        /// </summary>
        [EnumValueDescription("Type d'envoi", 33)]
        [EnumMember]
        TypeEnvoi = 33,

        /// <summary>
        /// Lieu de sauvegarde
        /// </summary>
        [EnumValueDescription("Lieu de sauvegarde", 34)]
        [EnumMember]
        LieuSauvegarde = 34,

        /// <summary>
        /// Type de travaux
        /// </summary>
        [EnumValueDescription("Type de tavaux", 35)]
        [EnumMember]
        TypeTravaux = 35,

        /// <summary>
        /// Dictionnaires
        /// </summary>
        [EnumValueDescription("dictionnaire", 36)]
        [EnumMember]
        Dictionnaires = 36,

        /// <summary>
        /// Exécutable
        /// </summary>
        [EnumValueDescription("exécutable", 37)]
        [EnumMember]
        Executable = 37,

        /// <summary>
        /// Répertoire
        /// </summary>
        [EnumValueDescription("Répertoire", 38)]
        [EnumMember]
        Repertoire = 38,

        /// <summary>
        /// Type de serveur
        /// </summary>
        [EnumValueDescription("Type de serveur", 39)]
        [EnumMember]
        TypeServeur = 39,

        /// <summary>
        /// MotDePasse, value 40, only tags a preference's data type. This enumeration holds no
        /// value of its own.
        /// </summary>
        [EnumValueDescription("Mot de passe", 40)]
        [EnumMember]
        MotDePasse = 40,

        /// <summary>
        /// Type de destinataire
        /// </summary>
        [EnumValueDescription("Type de destinataire", 41)]
        [EnumMember]
        TypeDestinataire = 41,

        /// <summary>
        /// Site
        /// </summary>
        [EnumValueDescription("Site", 42)]
        [EnumMember]
        Site = 42,

        /// <summary>
        /// ModeEnvoi, 43, is distinct from ModeEnvoiPossible, 44. The two must keep separate
        /// numbers.
        /// </summary>
        [EnumValueDescription("Mode d'envoi", 43)]
        [EnumMember]
        ModeEnvoi = 43,

        /// <summary>
        /// Mode d'envoi possible
        /// </summary>
        [EnumValueDescription("Mode d'envoi possible", 44)]
        [EnumMember]
        ModeEnvoiPossible = 44,

        /// <summary>
        /// Collaborateur
        /// </summary>
        [EnumValueDescription("Collaborateur", 45)]
        [EnumMember]
        Colla = 45,

        /// <summary>
        /// Compte de transfert général externe
        /// </summary>
        [EnumValueDescription("Compte de transfert général externe", 46)]
        [EnumMember]
        CptTransfGenExt = 46,

        /// <summary>
        /// Chaîne de caractères, Joker et Chemin
        /// </summary>
        [EnumValueDescription("Chaîne de caractère, Joker et Chemin", 47)]
        [EnumMember]
        ChaineJokerChemin = 47,

        /// <summary>
        /// Mode de régularisation d'encaissement
        /// </summary>
        [EnumValueDescription("Mode de régulation d'encaissement", 48)]
        [EnumMember]
        ModeRegulEncais = 48,

        /// <summary>
        /// Mode général de numero de piece
        /// </summary>
        [EnumValueDescription("Mode général de numéro de pièce", 49)]
        [EnumMember]
        ModeGenNoPiece = 49,

        /// <summary>
        /// Mode général de date de piece
        /// </summary>
        [EnumValueDescription("Mode général de date de pièce", 50)]
        [EnumMember]
        ModeGenDtPiece = 50,

        /// <summary>
        /// Chemin, 51, is separate from ChaineJokerChemin, 47, which combines string, joker and
        /// path.
        /// </summary>
        [EnumValueDescription("Chemin", 51)]
        [EnumMember]
        Chemin = 51,

        /// <summary>
        /// Mode d'alimentation du libellé SEPA
        /// </summary>
        [EnumValueDescription("Mode d'alimentation du libellé SEPA", 52)]
        [EnumMember]
        ModeAlimLibSEPA = 52,

        /// <summary>
        /// EtatRF takes 53 in the sequence. Its number is part of the data contract.
        /// </summary>
        [EnumValueDescription("Etat RF", 53)]
        [EnumMember]
        EtatRF = 53,

        /// <summary>
        /// CodeExportPrestataire is 54. Do not move it, because values are persisted by number.
        /// </summary>
        [EnumValueDescription("Code Export Prestataire", 54)]
        [EnumMember]
        CodeExportPrestataire = 54,

        /// <summary>
        /// Type taux de change
        /// </summary>
        [EnumValueDescription("Type de taux de change", 55)]
        [EnumMember]
        TypeTauxChange = 55,
        /// <summary>
        /// Liste des modes de calcul déclaration de TVA
        /// </summary>
        [EnumValueDescription("Liste Modes Calcul DeclTVA", 56)]
        [EnumMember]
        ModesCalculDeclTVA = 56,

        /// <summary>
        /// ModeStockageCollaborateur is 57. It follows ModesCalculDeclTVA, 56.
        /// </summary>
        [EnumValueDescription("Mode de stockage Collaborateur", 57)]
        [EnumMember]
        ModeStockageCollaborateur = 57,

        /// <summary>
        /// TypeControleCaisse is 58. Its description names a cash-box control level, which differs
        /// from TypeControle, 7.
        /// </summary>
        [EnumValueDescription("Niveau de contrôle de la caisse", 58)]
        [EnumMember]
        TypeControleCaisse = 58,

        /// <summary>
        /// Remonter les documents
        /// </summary>
        [EnumValueDescription("Remonter documents", 59)]
        [EnumMember]
        RemonterDocuments = 59,

        /// <summary>
        /// Sauvegarder les documents
        /// </summary>
        [EnumValueDescription("Sauvegarde documents", 60)]
        [EnumMember]
        SauvegardeDocuments = 60,

        /// <summary>
        /// ModeDeQualification is 61. Its description text is the member name itself.
        /// </summary>
        [EnumValueDescription("ModeDeQualification", 61)]
        [EnumMember]
        ModeDeQualification = 61,

        /// <summary>
        /// Reception des releves bancaires
        /// </summary>
        [EnumValueDescription("Réception des relevés bancaires à l'ouverture du dossier", 62)]
        [EnumMember]
        ReceptionReleveBancaireOuvertureDossier = 62,

        /// <summary>
        /// FormatAffichageLibelle is 63 and FormatAffichageNombre is 64. These two display formats
        /// must keep their order.
        /// </summary>
        [EnumValueDescription("Format d'affichage des libellés", 63)]
        [EnumMember]
        FormatAffichageLibelle = 63,
        [EnumValueDescription("Format d'affichage des nombres", 64)]
        [EnumMember]
        FormatAffichageNombre = 64,

        /// <summary>
        /// QualiteImpressionParDefaut is 65 and QualiteFichierPDF is 66.
        /// </summary>
        [EnumValueDescription("Qualité d'impression par défaut", 65)]
        [EnumMember]
        QualiteImpressionParDefaut = 65,

        [EnumValueDescription("Qualité des fichiers PDF", 66)]
        [EnumMember]
        QualiteFichierPDF = 66,

        /// <summary>
        /// Type de libellés pour une reconnaissance auto
        /// </summary>
        [EnumValueDescription("Libellé utilisé après une reconnaissance auto", 67)]
        [EnumMember]
        TypeLibelleRecoAuto = 67,

        /// <summary>
        /// Style d'impression des emprunts
        /// </summary>
        [EnumValueDescription("Style d'impression", 68)]
        [EnumMember]
        StyleImpression = 68,

        /// <summary>
        /// Mode d'utilisation des dossiers
        /// </summary>
        [EnumValueDescription("Mode d'utilisation", 69)]
        [EnumMember]
        ModeUtilisation = 69,

        /// <summary>
        /// ModePresentationGLAna is 70. Any new member goes after TypeCompteCynebexFact, 72, and
        /// takes 73.
        /// </summary>
        [EnumValueDescription("Présentation GL Analytique", 70)]
        [EnumMember]
        ModePresentationGLAna = 70,
        /// <summary>
        /// Type Montant utilisé
        /// </summary>
        [EnumValueDescription("Type Montant Utilise", 71)]
        [EnumMember]
        TypeMontantUtilise = 71,

        /// <summary>
        /// Type de compte Cynebex Fact
        /// </summary>
        [EnumValueDescription("Type de compte pour le paramétrage Cynebex Fact", 72)]
        [EnumMember]
        TypeCompteCynebexFact = 72,

        /// <summary>
        /// Délai de purge des rapports de traitement
        /// </summary>
        [EnumValueDescription("Délai de purge des rapports de traitement", 73)]
        [EnumMember]
        DelaisPurgeRapportTraitement = 73,

        /// <summary>
        /// Image désignée par une URL
        /// </summary>
        [EnumValueDescription("Image désignée par une URL", 74)]
        [EnumMember]
        ImageURL = 74,

        /// <summary>
        /// Image désignée par un fichier
        /// </summary>
        [EnumValueDescription("Image désignée par un fichier", 75)]
        [EnumMember]
        ImageFichier = 75,

        /// <summary>
        /// Format de saisie partielle des quantités
        /// </summary>
        [EnumValueDescription("Format de saisie partielle des quantités", 76)]
        [EnumMember]
        FormatSaisiePartielleQte = 76,

        /// <summary>
        /// Condition de sauvegarde
        /// </summary>
        [EnumValueDescription("Condition de sauvegarde", 77)]
        [EnumMember]
        ConditionSvg = 77,

        /// <summary>
        /// Masque d'export
        /// </summary>
        [EnumValueDescription("Masque d'export", 78)]
        [EnumMember]
        EnumMasqueExport = 78,

        /// <summary>
        /// Masque d'import
        /// </summary>
        [EnumValueDescription("Masque d'import", 79)]
        [EnumMember]
        EnumMasqueImport = 79,

        /// <summary>
        /// Mode de qualification
        /// </summary>
        [EnumValueDescription("Mode de qualification", 80)]
        [EnumMember]
        TypeModeQualification = 80,

        /// <summary>
        /// Intervalle de comptes permis
        /// </summary>
        [EnumValueDescription("Intervalle de comptes permis", 81)]
        [EnumMember]
        TypeCompteIntervallePermis = 81,

        /// <summary>
        /// Mode d'utilisation
        /// </summary>
        [EnumValueDescription("Mode d'utilisation", 82)]
        [EnumMember]
        TypeModeUtilisation = 82,

        /// <summary>
        /// Type de montant de caisse
        /// </summary>
        [EnumValueDescription("Type de montant de caisse", 83)]
        [EnumMember]
        TypeMontantCaisse = 83,

        /// <summary>
        /// Type de compte de facturation permis
        /// </summary>
        [EnumValueDescription("Type de compte de facturation permis", 84)]
        [EnumMember]
        TypeCompteCynebexFactPermis = 84,

        /// <summary>
        /// Intervalle de codes TVA permis
        /// </summary>
        [EnumValueDescription("Intervalle de codes TVA permis", 85)]
        [EnumMember]
        TypeTVAIntervallePermis = 85,

        /// <summary>
        /// Intervalle de journaux permis
        /// </summary>
        [EnumValueDescription("Intervalle de journaux permis", 86)]
        [EnumMember]
        TypeJournalIntervallePermis = 86,

        /// <summary>
        /// Type de pause du curseur
        /// </summary>
        [EnumValueDescription("Type de pause du curseur", 87)]
        [EnumMember]
        TypePauseCurseur = 87,

        /// <summary>
        /// Intervalle de comptes
        /// </summary>
        [EnumValueDescription("Intervalle de comptes", 88)]
        [EnumMember]
        CompteIntervalle = 88,

        /// <summary>
        /// Masque de compte
        /// </summary>
        [EnumValueDescription("Masque de compte", 89)]
        [EnumMember]
        MasqueCompte = 89,

        /// <summary>
        /// Liste de valeurs
        /// </summary>
        [EnumValueDescription("Liste de valeurs", 90)]
        [EnumMember]
        Liste = 90,

        /// <summary>
        /// Liste des masques de saisie
        /// </summary>
        [EnumValueDescription("Liste des masques de saisie", 91)]
        [EnumMember]
        ListeMasqueSaisie = 91,

        /// <summary>
        /// Mode d'alimentation du libellé
        /// </summary>
        [EnumValueDescription("Mode d'alimentation du libellé", 92)]
        [EnumMember]
        EnumLibelle = 92,

        /// <summary>
        /// Intervalle de journaux (formule de journaux saisie dans une préférence)
        /// </summary>
        [EnumValueDescription("Intervalle de journaux", 93)]
        [EnumMember]
        JournalIntervalle = 93,

        /// <summary>
        /// Noms que les préférences des contrats donnent aux types de donnée qu'elles saisissent
        /// par un lookup (mêmes numéros : binaire 0, journal 3, compte 4, type de contrôle 7,
        /// RAD non contrôlé 8, type d'arrondis 10, chaîne et joker 11).
        /// </summary>
        EnumBooleenLookupCombo = Binaire,
        JournalExterne = Journal,
        CompteExterne = Compte,
        TypeControleEcartLookUpCombo = TypeControle,
        SaisieTableauExterne = RadNonControle,
        TypeArrondiLookUpCombo = TypeArrondis,
        PreferenceJokerExterne = ChaineEtJoker,
        /// <summary>
        /// Booléen choisi dans une liste Oui/Non (préférences des emprunts et de la clôture) : même valeur que Binaire.
        /// </summary>
        EnumBooleen = Binaire,
        /// <summary>
        /// Chaîne avec jokers (préférences des emprunts) : même valeur que ChaineEtJoker.
        /// </summary>
        JokerType = ChaineEtJoker,
        /// <summary>
        /// Comptes (préférences des emprunts) : même valeur que Compte.
        /// </summary>
        TypeComptes = Compte,
        /// <summary>
        /// Journaux (préférences des emprunts) : même valeur que Journal.
        /// </summary>
        TypeJournaux = Journal,
        /// <summary>
        /// Mode de remboursement (préférences des emprunts) : même valeur que ModeRembEmprunt.
        /// </summary>
        ModeRemboursement = ModeRembEmprunt,
        /// <summary>
        /// Type d'arrondi (préférences des emprunts) : même valeur que TypeArrondis.
        /// </summary>
        TypeArrondi = TypeArrondis,
        /// <summary>
        /// Type de contrôle d'écart (préférences des emprunts) : même valeur que TypeControle.
        /// </summary>
        TypeControleEcart = TypeControle,
        /// <summary>
        /// Saisie en tableau (préférences des emprunts) : même valeur que RadNonControle.
        /// </summary>
        SaisieTableau = RadNonControle,
        /// <summary>
        /// Comptes de transfert saisis dans la fenêtre des comptes à transformer (préférences de clôture) : même valeur que CptTransfGenExt.
        /// </summary>
        CompteOuTiersOuChantierLibre = CptTransfGenExt,

        /// <summary>
        /// Types de dossiers à sauvegarder
        /// </summary>
        [EnumValueDescription("Types de dossiers à sauvegarder", 94)]
        [EnumMember]
        TypeDossierSvg = 94,

        /// <summary>
        /// Emplacement de sauvegarde locale
        /// </summary>
        [EnumValueDescription("Emplacement de sauvegarde locale", 95)]
        [EnumMember]
        EmplacementSvgLocal = 95,

        /// <summary>
        /// Mode de transfert
        /// </summary>
        [EnumValueDescription("Mode de transfert", 96)]
        [EnumMember]
        ModeTransf = 96,

        /// <summary>
        /// Mode d'envoi du transfert
        /// </summary>
        [EnumValueDescription("Mode d'envoi du transfert", 97)]
        [EnumMember]
        ModeEnvoiTransfert = 97,

        /// <summary>
        /// Type de serveur central du poste
        /// </summary>
        [EnumValueDescription("Type de serveur central du poste", 98)]
        [EnumMember]
        TypeServeurCentralPoste = 98,

        /// <summary>
        /// Dictionnaire du serveur de transfert
        /// </summary>
        [EnumValueDescription("Dictionnaire du serveur de transfert", 99)]
        [EnumMember]
        DictionnaireServeurTransfert = 99,

        /// <summary>
        /// Serveur de transfert
        /// </summary>
        [EnumValueDescription("Serveur de transfert", 100)]
        [EnumMember]
        ServeurTransfert = 100,

        /// <summary>
        /// Emplacement de fichier
        /// </summary>
        [EnumValueDescription("Emplacement de fichier", 101)]
        [EnumMember]
        EmplacementFichier = 101,

        /// <summary>
        /// Répertoire de clôture v7
        /// </summary>
        [EnumValueDescription("Répertoire de clôture v7", 102)]
        [EnumMember]
        RepCloture_v7 = 102,

        /// <summary>
        /// Mode de destinataire du transfert
        /// </summary>
        [EnumValueDescription("Mode de destinataire du transfert", 103)]
        [EnumMember]
        modeDestinataireTransfert = 103,

        /// <summary>
        /// Collaborateur responsable
        /// </summary>
        [EnumValueDescription("Collaborateur responsable", 104)]
        [EnumMember]
        CollaborateurResponsable = 104,

        /// <summary>
        /// Choix multiple des modes d'envoi du transfert
        /// </summary>
        [EnumValueDescription("Choix multiple des modes d'envoi du transfert", 105)]
        [EnumMember]
        ChoixModeEnvoiTransfertMulti = 105,

        /// <summary>
        /// Mode d'envoi par défaut
        /// </summary>
        [EnumValueDescription("Mode d'envoi par défaut", 106)]
        [EnumMember]
        ModeEnvoiDefaut = 106,

        /// <summary>
        /// Dictionnaire de la comptabilité
        /// </summary>
        [EnumValueDescription("Dictionnaire de la comptabilité", 107)]
        [EnumMember]
        DictionnaireCompta = 107,

        /// <summary>
        /// Entier positif non nul
        /// </summary>
        [EnumValueDescription("Entier positif non nul", 108)]
        [EnumMember]
        IntegerPositivNonNul = 108,

        /// <summary>
        /// Adresse IP ou nom DNS
        /// </summary>
        [EnumValueDescription("Adresse IP ou nom DNS", 109)]
        [EnumMember]
        IpAdresse_ou_dnsResolution = 109,

        /// <summary>
        /// Port
        /// </summary>
        [EnumValueDescription("Port", 110)]
        [EnumMember]
        Port = 110,

        [EnumValueDescription("Progression", 111)]
        [EnumMember]
        Progress = 111,

        /// <summary>
        /// Chemin saisi comme une chaîne de caractères.
        /// </summary>
        StringPath = Chemin,

        /// <summary>
        /// Qualité d'impression de l'atelier d'éditions.
        /// </summary>
        NomCommunAtelier = QualiteImpressionParDefaut,

        /// <summary>
        /// Qualité des fichiers PDF de l'atelier d'éditions.
        /// </summary>
        NomCommunAtelierEdition2 = QualiteFichierPDF
    }
}
