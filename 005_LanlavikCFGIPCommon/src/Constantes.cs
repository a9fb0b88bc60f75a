using System;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Classe contenant les constantes suivantes:
    /// # Les caractères autorisés pour les codes à 3 positions
    /// et, la cohérence pour avoir l'adresse normalisée
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalAutre = 1;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalAutoEntrepreneur = 2;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalDeclarationControlee = 3;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalForfait = 4;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalMicroEntreprise = 5;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalReelNormal = 6;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalReelSimplifie = 7;

        /// <summary>
        /// Valeur fixe du régime fiscal
        /// </summary>
        public const Int16 RegimeFiscalTransitoire = 8;

        /// <summary>
        /// Caractères autorisés dans le code tiers ou l'adresse normalisée
        /// </summary>
        public const string CaracteresAutorisesCode = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";

        /// <summary>
        /// Caractères autorisés dans un numéro de téléphone
        /// </summary>
        public const string CaracteresAutorisesTelephone = "0123456789";

        /// <summary>
        /// Les caractères autorisés pour certains attributs d'une adresse postale.
        /// </summary>
        public const string Adresse_CaracteresAutorises = CaracteresAutorisesCode;

        /// <summary>
        /// Les caractères autorisés pour le code INSEE.
        /// </summary>
        public const string Adresse_CaracteresAutorises_CodeInsee = "0123456789AB";

        /// <summary>
        /// Longueur maximale autorisée sur le code postal.
        /// </summary>
        public const int Adresse_LongueurCodePostal = 8;

        /// <summary>
        /// Longeur maximale autorisée sur la ville (incluant le complément de la commune)
        /// </summary>
        public const int Adresse_LongueurVille = 30;

        /// <summary>
        /// Taille du numéro de TVA sans le pays
        /// </summary>
        public const int Numero_Tva_Taille = 20;

        /// <summary>
        /// Longueur du siret contrôlable pour du valide specs
        /// </summary>
        public const int Entreprise_LongueurSiretValide = 14;

        /// <summary>
        /// Longueur du siren contrôlable pour du valide specs
        /// </summary>
        public const int Entreprise_LongueurSirenValide = 9;

        /// <summary>
        /// Longueur du RM code contrôlable pour du valide specs
        /// </summary>
        public const int Entreprise_LongueurLieuRMCode = 3;

        /// <summary>
        /// Longueur du TVAIntracomm
        /// </summary>
        public const int Entreprise_LongueurTVAIntracommValide = 13;

        /// <summary>
        /// Longueur du nic contrôlable pour du valide specs
        /// </summary>
        public const int Etablissement_LongueurNicValide = 5;

        /// <summary>
        /// Longueur du sie contrôlable (DDFIP, Frankiz) par CFGIP et DDFIP
        /// </summary>
        public const int EntrepriseInfosFiscales_LongueurSIEValide = 7;

        /// <summary>
        /// Longueur du numéro de dossier contrôlable (DDFIP, Frankiz) par CFGIP et DDFIP
        /// </summary>
        public const int EntrepriseInfosFiscales_LongueurNumeroDossierValide = 6;

        /// <summary>
        /// Longueur de la clé contrôlable (DDFIP, Frankiz) par CFGIP et DDFIP
        /// </summary>
        public const int EntrepriseInfosFiscales_LongueurCleValide = 2;

        /// <summary>
        /// Longueur du CDI contrôlable (DDFIP, Frankiz) par CFGIP et DDFIP
        /// </summary>
        public const int EntrepriseInfosFiscales_LongueurCDIValide = 2;

        /// <summary>
        /// Longueur du code service contrôlable (DDFIP, Frankiz) par CFGIP et DDFIP
        /// </summary>
        public const int EntrepriseInfosFiscales_LongueurCodeServiceValide = 3;

        #region SDD

        /// <summary>
        /// Code premier paiement d'une série
        /// </summary>
        public const string RUM_PremierSerie = "FRST";

        /// <summary>
        /// Code dernier paiement d'une série
        /// </summary>
        public const string RUM_DernierSerie = "FNAL";

        /// <summary>
        /// Code paiement occuent
        /// </summary>
        public const string RUM_Occurence = "RCUR";

        /// <summary>
        /// Code paiement ponctuel
        /// </summary>
        public const string RUM_Ponctuel = "OOFF";

        #endregion SDD

        /// <summary>
        /// Extension OFFICIELLE pour les fichiers d'updates
        /// </summary>
        public const string ExtensionFichierUpdater = ".dplx";

        /// <summary>
        /// Extension des fichiers contenants les listes paramétrage
        /// </summary>
        public const string ExtensionFichierListeParametrage = ".zip";

        /// <summary>
        /// Extension des fichiers de communes ou de codes postaux
        /// </summary>
        public static readonly string ExtensionFichierCSV = ".csv";

        /// <summary>
        /// Représentation pour une sauvegarde zippée d'une base CFGIP (.bak)
        /// </summary>
        public static readonly string ExtensionFichierBAK = ".bak";

        /// <summary>
        /// Représentation pour une mise à jour du schéma de type SchemaDiff() (.idc)
        /// </summary>
        public static readonly string ExtensionFichierIDC = ".idc";

        /// <summary>
        /// Représentation pour une mise à jour des listes de référence schemaLST (.lref)
        /// </summary>
        public static readonly string ExtensionMajListeRef = ".lref";

        /// <summary>
        /// Défini le délimiteur de champ dans les fichiers CSV
        /// </summary>
        public static readonly char SeparateurChampsCSV = ';';

        /// <summary>
        /// Le nom du fichier contenant les changements de noms des communes
        /// </summary>
        public static readonly string NomFichierModificationCommunes = "Changement_Noms_Communes.csv";

        /// <summary>
        /// Le nom du fichier contenant les changements de codes postaux
        /// </summary>
        public static readonly string NomFichierModificationCodePostaux = "Changement_CodesPostaux.csv";

        /// <summary>
        /// Taille maxi d'un mot de passe (portail Web)
        /// </summary>
        public static readonly int TailleMotDePasseMax = 30;

        /// <summary>
        /// Définit le nom de la colonne domaine
        /// </summary>
        public static readonly string NomColonneDomaineId = "DomaineId";

        /// <summary>
        /// Définit le nom de la table donnant le n° de version à laquelle se positionner pour mettre à jour
        /// les descriptions correspondantes des listes de références
        /// </summary>
        public static readonly string NomTableIdcEnteteMajListesRef = "CFGIP.MajListesRef.idc";

        /// <summary>
        /// Définit le nom de la table donnant la description des nouvelles versions de listes de références à
        /// mettre à jour
        /// </summary>
        public static readonly string NomTableIdcMajListesRef = "CFGIP.MajListesRefDescription.idc";

        /// <summary>
        /// le nom du dossier contenant les extractions de listes <i>Extraction</i>
        /// </summary>
        public static readonly string NomDossierPourExtraction = "Extraction";

        /// <summary>
        /// Constante du nombre de jours fixé pour la vérification de l'intégration des listes de références
        /// </summary>
        public static readonly int Nombre_Jours_Pour_Verification_Integration_MAJ_ListesREF = 7;

        /// <summary>
        /// Constante définissant la version minimum de la base de données CFGIP de l'entreprise pour pouvoir
        /// lancer une mise à jour des listes de références
        /// </summary>
        public static readonly string VersionMinimumBddCFGIPPourMiseAJourListeRef = "13.99.023";

        /// <summary>
        /// Constante définissant le nom de la colonne correspondant au nom du schéma dans
        /// CFGIP.MajListesRefDescription.idc
        /// </summary>
        public static readonly string NomChampNomSchemaTableMajListesRef = "NomSchema";

        /// <summary>
        /// Constante définissant le nom de la colonne correspondant au numéro de version de la liste de
        /// référence dans CFGIP.MajListesRefDescription.idc
        /// </summary>
        public static readonly string NomChampNrVersionListeRefTableMajListesRef = "NrVersionListeRef";

        /// <summary>
        /// Taille maximale du libellé pour le payeur dans le mandat SEPA
        /// </summary>
        public static readonly int TailleMaxLibellePayeur = 30;
    }
}
