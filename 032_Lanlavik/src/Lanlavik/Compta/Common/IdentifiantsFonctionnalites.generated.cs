#pragma warning disable

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Ensemble des valeurs des identifiants des fonctionnalités de la base de connaissance.
    /// </summary>
    public static class IdentifiantsFonctionnalites
    {
        /// <summary>
        /// Séquence permettant d'entrer dans le dossier.
        /// </summary>
        public static readonly string EstEntreeDossier = "ESTENTREEDOSSIER";

        /// <summary>
        /// Module générique de l'applicatif - 'GENERAL'
        /// </summary>
        public static readonly string ModuleApplicatifGeneral = "GENERAL";

        /// <summary>
        /// Each code in this class is a `static readonly` field, not a `const`. Callers read the
        /// value at run time, so a changed string reaches them without recompiling. The fields also
        /// cannot serve as `case` labels or attribute arguments. These codes mix names such as
        /// 'APROPOS' with numeric-looking strings such as '00002046'. Both kinds are plain strings
        /// and must match the knowledge base exactly.
        /// </summary>
        public static class Divers
        {
            /// <summary>
            /// Fonctionnalité À propos - 'APROPOS'
            /// </summary>
            public static readonly string Apropos = "APROPOS";
            /// <summary>
            /// Fonctionnalité Configurer une imprimante - '00002023'
            /// </summary>
            public static readonly string ConfigurerImprimante = "CONFIGIMPR";
            /// <summary>
            /// Fonctionnalité Tortalia - 'COMPT'
            /// </summary>
            public static readonly string Tortalia = "COMPT";
            /// <summary>
            /// Fonctionnalité Accéder aux utilitaires de simulation 'UTILSIMUL'
            /// </summary>
            public static readonly string UtilitairesSimulation = "UTILSIMUL";
            /// <summary>
            /// Fonctionnalité Mettre les applicatifs à jour - 'MAJ'
            /// </summary>
            public static readonly string MisesAJour = "MAJ";
            /// <summary>
            /// Fonctionnalité Informations de la bourse aux solutions - '00002046'
            /// </summary>
            public static readonly string InformationsBBS = "00002046";
            /// <summary>
            /// Fonctionnalité Support logiciel - '00002022'
            /// </summary>
            public static readonly string SupportLogiciel = "00002022";
            /// <summary>
            /// Fonctionnalité Aide en ligne - '00000182'
            /// </summary>
            public static readonly string AideEnLigne = "00000182";
            /// <summary>
            /// Fonctionnalité Réaliser un envoi vers le support informatique - 'COSAVD'
            /// </summary>
            public static readonly string Support = "COSAVD";
            /// <summary>
            /// Fonctionnalité Libellé des éditions (copyright) - '00000306'
            /// </summary>
            public static readonly string LibelleEditionsCopyright = "00000306";
            /// <summary>
            /// Fonctionnalité Chat - 'CHAT'
            /// </summary>
            public static readonly string Chat = "CHAT";
            /// <summary>
            /// Fonctionnalité Accès accueil procédure découverte - 'ESPDECOU'
            /// </summary>
            public static readonly string EspaceDecouverte = "ESPDECOU";
        }

        /// <summary>
        /// Several comments in this class quote a mnemonic that differs from the stored value. For
        /// example, OuvrirDossier quotes 'OUVDOSSAMPL', but the lookup uses "00000002". Archivage
        /// and ArchiverExercice both hold "00002047". Any check on one of them also matches the
        /// other, and changing one without the other splits them.
        /// </summary>
        public static class Dossier
        {
            /// <summary>
            /// Fonctionnalité Page d'accueil - 'ECRACCUEIL'
            /// Cette fonctionnalité permet de rediriger l'utilisateur vers la page d'accueil.
            /// </summary>
            public static readonly string AccesEcranAccueil = "ECRACCUEIL";
            /// <summary>
            /// Fonctionnalité Etiquettes de fonctionnalités 'DOSSIER'
            /// </summary>
            public static readonly string DossierEtiquette = "00000001";
            /// <summary>
            /// Fonctionnalité Accéder à un dossier - 'OUVDOSSAMPL'
            /// </summary>
            public static readonly string OuvrirDossier = "00000002";
            /// <summary>
            /// Fonctionnalité Etiquette Ouvrir un autre dossier - '00002123'
            /// </summary>
            public static readonly string OuvrirAutreDossier = "00002123";
            /// <summary>
            /// Fonctionnalité Supprimer un dossier de la base - 'DOSSSUPP'
            /// </summary>
            public static readonly string SupprimerDossier = "00000011";
            /// <summary>
            /// Fonctionnalité Gérer les mots de passe - 'PDMGESTMDP'
            /// </summary>
            public static readonly string GestionMotPasse = "00000012";
            /// <summary>
            /// Fonctionnalité FAC - '00001920'
            /// </summary>
            public static readonly string FicheEntrepriseClientAssocies = "00001920";
            /// <summary>
            /// Fonctionnalité Ouvrir le dossier AMI - 'ENTCOAMI'
            /// </summary>
            public static readonly string DossierLieElreNex = "ENTCOAMI";
            /// <summary>
            /// Fonctionnalité Bloc-notes de suivi de dossier - '00002045'
            /// </summary>
            public static readonly string BlocNotesDossier = "00002045";
            /// <summary>
            /// Fonctionnalité Sauvegarde - 'SAVDOSS'
            /// </summary>
            public static readonly string Sauvegarde = "00000003";
            /// <summary>
            /// Fonctionnalité Sauvegarder le dossier courant - 'DOSSSAVE'
            /// </summary>
            public static readonly string SauvegarderDossier = "00000004";
            /// <summary>
            /// Fonctionnalité Envoyer le dossier par email - 'DOSSENVOI'
            /// </summary>
            public static readonly string EnvoyerDossierEmail = "00000005";
            /// <summary>
            /// Fonctionnalité Envoyer le dossier au support technique
            /// Pour un envoi en tant que comptable.
            /// </summary>
            public static readonly string EnvoyerDossierEmailSupport = "00000006";
            /// <summary>
            /// Fonctionnalité Sauvegarde automatique paramétrée depuis l'applicatif - '00001886'
            /// </summary>
            public static readonly string SauvegardeAutomatique = "00001886";
            /// <summary>
            /// Fonctionnalité Paramétrer les options de sauvegarde - 'MENUSAVE'
            /// </summary>
            public static readonly string ParametrerSauvegarde = "00000008";
            /// <summary>
            /// Fonctionnalité Remonter un dossier - 'DOSSREMO'
            /// </summary>
            public static readonly string RemonterDossier = "00000010";
            /// <summary>
            /// Fonctionnalité Accéder au gestionnaire d’archivage/ de restauration des exercices - '00002047'
            /// </summary>
            public static readonly string Archivage = "00002047";
            /// <summary>
            /// Fonctionnalité ARCHSUPEXO - Archiver ou supprimer l'exercice en cours
            /// </summary>
            public static readonly string ArchiverSupprimerExercice = "ARCHSUPEXO";
            /// <summary>
            /// Fonctionnalité Supprimer l’exercice en cours - '00002049'
            /// </summary>
            public static readonly string SupprimerExercice = "00002049";
            /// <summary>
            /// Fonctionnalité Archiver l'exercice en cours - '00002047'
            /// </summary>
            public static readonly string ArchiverExercice = "00002047";
            /// <summary>
            /// Fonctionnalité Accéder au gestionnaire d’archivage/ de restauration des exercices - 'REMEXO'
            /// </summary>
            public static readonly string RemonterExercice = "REMEXO";
            /// <summary>
            /// Fonctionnalité Initialisation du dossier courant - '0000C328'
            /// </summary>
            public static readonly string InitialisationDossier = "0000C328";
            /// <summary>
            /// Fonctionnalité Etiquette Initialisation de dossier parent - '00000328'
            /// </summary>
            public static readonly string InitialisationDossierParent = "00000328";
            /// <summary>
            /// Fonctionnalité Initialisation du dossier modèle - '0000M328'
            /// </summary>
            public static readonly string InitialisationDossierModele = "0000M328";
            /// <summary>
            /// Fonctionnalité Initialisation Etalon - '0000C544'
            /// </summary>
            public static readonly string InitialisationDossierEtalon = "0000C544";
            /// <summary>
            /// Fonctionnalité Personnalisation d’un établon - '0000P544'
            /// </summary>
            public static readonly string PersonnalisationEtalon = "0000P544";
            /// <summary>
            /// Fonctionnalité Moulinette de dossiers en un lot - '00000330'
            /// </summary>
            public static readonly string MoulinetteDossiersLot = "00000330";
            /// <summary>
            /// Fonctionnalité Sauvegarde en lot de dossiers - '00000331'
            /// </summary>
            public static readonly string SauvegardeLotDossier = "00000331";
            /// <summary>
            /// Fonctionnalité Sauvegarder maintenant les dossiers modifiés - '00002193'
            /// </summary>
            public static readonly string SauvegardeDossiersModifies = "00002193";
            /// <summary>
            /// Fonctionnalité Suppression d'exercice de dossier - 'SUPPEXDOSS'
            /// </summary>
            public static readonly string SuppressionExerciceDossier = "SUPPEXDOSS";

        }

        /// <summary>
        /// These codes are grouped by menu area only. The nesting adds nothing to the string, so
        /// Liens.SuiviDeclarations is looked up as "SUIVIEDI" alone.
        /// </summary>
        public static class Liens
        {
            /// <summary>
            /// Fonctionnalité Accès vers TVSExpert - '00002139'
            /// </summary>
            public static readonly string TVSExpert = "00002139";
            /// <summary>
            /// Fonctionnalité Contacter le service Cot-Tns - '00002161'
            /// </summary>
            public static readonly string CotTNS = "00002161";
            /// <summary>
            /// Fonctionnalité Lien vers isacotis pour visualiser les informations - '00002008'
            /// </summary>
            public static readonly string Isacotis = "00002008";
            /// <summary>
            /// Fonctionnalité Suivi des déclarations - 'SUIVIEDI'
            /// </summary>
            public static readonly string SuiviDeclarations = "SUIVIEDI";
            /// <summary>
            /// Fonctionnalité Apposition de visa sur une issue de déclaration - 'SUVSA'
            /// </summary>
            public static readonly string SuiviDeclarationsAppositionVisa = "SUVSA";
            /// <summary>
            /// Fonctionnalité Apposition de visa sur une issue de déclaration (TVA) - 'SUVSATVA'
            /// </summary>
            public static readonly string SuiviDeclarationsAppositionVisaTVA = "SUVSATVA";
            /// <summary>
            /// Fonctionnalité Visualiser les dossiers du portail - 'SUVADM'
            /// </summary>
            public static readonly string SuiviDeclarationsAdministration = "SUVADM";
            /// <summary>
            /// Accès aux échanges avec le prestataire Tortalia - '00001894'
            /// </summary>
            public static readonly string CynebexCompta = "00001894";
            /// <summary>
            /// Accès à l'action envoi vers prestataire - '00001895'
            /// </summary>
            public static readonly string CynebexComptaEnvoyer = "00001895";
            /// <summary>
            /// Accès à l’action reception de prestataire - '00001896'
            /// </summary>
            public static readonly string CynebexComptaRecevoir = "00001896";
            /// <summary>
            /// Accès à l'action aller sur le site du prestataire - '00001897'
            /// </summary>
            public static readonly string CynebexAccesSite = "00001897";
            /// <summary>
            /// Fonctionnalité Accéder aux documents - 'ARMOIREGED'
            /// </summary>
            public static readonly string AccesArmoireGED = "ARMOIREGED";
            /// <summary>
            /// Fonctionnalité Envoyer les documents précédemment collectés - 'FWRECEV'
            /// </summary>
            public static readonly string CynebexFactRecevoir = "FWRECEV";
            /// <summary>
            /// Fonctionnalité Accéder à l'espace de collecte des documents - 'FWACCES'
            /// </summary>
            public static readonly string CynebexFactAccesSite = "FWACCES";
            /// <summary>
            /// Fonctionnalité Accéder aux documents - 'ISANETFA'
            /// </summary>
            public static readonly string CynebexFact = "ISANETFA";
        }

        /// <summary>
        /// ParametreMAJEtalonGroupe holds "00000318", the same value as
        /// Utilitaires.UtilitairesHorsDossier.MajGroupeeLiensEtalons. Both names resolve to one
        /// feature. IntegrationDonneesAutreLogiciel is stored as "00000392", even though its
        /// comment quotes 'PARAMINTEG'.
        /// </summary>
        public static class Parametres
        {
            /// <summary>
            /// Fonctionnalité Etiquette exercices et situations intermédiaires - 'EXOSITU'
            /// </summary>
            public static readonly string ExercicesSituations = "EXOSITU";
            /// <summary>
            /// Fonctionnalité Gérer les exercices comptables - '00001905'
            /// </summary>
            public static readonly string Exercices = "00001905";
            /// <summary>
            /// Fonctionnalité Situations intermédiaires - '00002040'
            /// </summary>
            public static readonly string SituationsIntermediaires = "00002040";
            /// <summary>
            /// Fonctionnalité Journaux de situation - '00002041'
            /// </summary>
            public static readonly string JournalSituation = "00002041";
            /// <summary>
            /// Fonctionnalité Paramétrer les comptes de l'étiquette - '00001899'
            /// </summary>
            public static readonly string ParametresEtiquette = "00001899";
            /// <summary>
            /// Fonctionnalité ParamPC - 'PARAMPC'
            /// Paramétrage du plan comptable au niveau de l’application Web.
            /// </summary>
            public static readonly string ParametresPlanComptable = "PARAMPC";
            /// <summary>
            /// Fonctionnalité Créer ou modifier des comptes - '00001900'
            /// </summary>
            public static readonly string ParametresCreerModifierCompte = "00001900";
            /// <summary>
            /// Fonctionnalité Créer ou modifier des comptes multilingues - '00001901'
            /// </summary>
            public static readonly string ParametresPlanComptableMultilingue = "00001901";
            /// <summary>
            /// Fonctionnalité Paramétrer fiche tiers - '00001902'
            /// </summary>
            public static readonly string ParametresFicheTiers = "00001902";
            /// <summary>
            /// Fonctionnalité Paramétrer les préférences de la fiche tiers - 'PREFTIERS'
            /// </summary>
            public static readonly string PreferenceTiers = "PREFTIERS";
            /// <summary>
            /// Fonctionnalité Créer ou modifier les codes TVA - 00001903'
            /// </summary>
            public static readonly string ParametresCodesTVA = "00001903";
            /// <summary>
            /// Fonctionnalité Créer ou modifier les journaux - '00001904'
            /// </summary>
            public static readonly string ParametresJournaux = "00001904";
            /// <summary>
            /// Fonctionnalité Paramétrer les libellés liens étalons - '00001910'
            /// </summary>
            public static readonly string ParametresLibellesLiensEtalon = "00001910";
            /// <summary>
            /// Fonctionnalité Paramétrer les saisies - '00001911'
            /// </summary>
            public static readonly string ParametresSaisie = "00001911";
            /// <summary>
            /// Fonctionnalité Paramétrer les saisies liés au dossier - '00001912'
            /// </summary>
            public static readonly string ParametresSaisieLiesDossier = "00001912";
            /// <summary>
            /// Fonctionnalité Paramétrer les saisies liés à l'utilisateur - '00001913'
            /// </summary>
            public static readonly string ParametresSaisieLiesUtilisateur = "00001913";
            /// <summary>
            /// Fonctionnalité Configurer les actualisations étalons - '00002044' 
            /// </summary>
            public static readonly string ParametresActualisationEtalon = "00002044";
            /// <summary>
            /// Fonctionnalité Créer, modifier ou dupliquer un scenario d'aualisation - 'ACTUETAL' 
            /// </summary>
            public static readonly string ParametresScenarioActualisation = "ACTUETAL";
            /// <summary>
            /// Fonctionnalité Consulter la gestion du plan comptable (support) - '00000473'
            /// </summary>
            public static readonly string PlanComptableSupport = "00000473";
            /// <summary>
            /// Fonctionnalité Paramétrer les sauvegardes de dossiers modifiés - '00002189'
            /// </summary>
            public static readonly string ParametresSauvegardeDossiersModifies = "00002189";
            /// <summary>
            /// Référence de la fonctionnalité Paramètres CYNEBEX (module tortalia) - '00001188'.
            /// </summary>
            public static readonly string ParametresCynebexCompta = "00001188";
            /// <summary>
            /// Référence de la fonctionnalité Paramètres synchronisation CYNEBEX - '00001496'.
            /// </summary>
            public static readonly string ParametresCynebexSynchro = "00001496";
            /// <summary>
            /// Référence de la fonctionnalité Paramétrages ISANETFACT - 'FWADMIN'
            /// </summary>
            public static readonly string ParametresCynebexFact = "FWADMIN";
            /// <summary>
            /// Fonctionnalité permettant d'accéder aux outils en ligne - 'APPLIWEB'
            /// </summary>
            public static readonly string OutilsEnLigne = "APPLIWEB";
            /// <summary>
            /// Fonctionnalité Saisie des partenaires - 'SAIPARTEN'
            /// </summary>
            public static readonly string SaisiePartenaires = "SAIPARTEN";
            /// <summary>
            /// Fonctionnalité Gestion des règles de saisies automatiques - 'PARLIB'
            /// </summary>
            public static readonly string ParamLibAuto = "PARLIB";
            /// <summary>
            /// Fonctionnalité Gérer les affectations automatiques - PARSAISIEASS
            /// </summary>
            public static readonly string ParSaisieAss = "PARSAISIEASS";
            /// <summary>
            /// Fonctionnalité Paramétrer les MAJ étalon groupe - '00000318'
            /// </summary>
            public static readonly string ParametreMAJEtalonGroupe = "00000318";
            /// <summary>
            /// Fonctionnalité Paramétrer les différentes interfaces parametrables associées au dossier - '00002069'
            /// </summary>
            public static readonly string ParametrageInterfacesParametrables = "00002069";
            /// <summary>
            /// Fonctionnalité Paramétrer le dossier pour l'integration de données venant d'autres logiciels - 'PARAMINTEG'
            /// </summary>
            public static readonly string IntegrationDonneesAutreLogiciel = "00000392";
            /// <summary>
            /// Fonctionnalité Paramétrer l'affectation des codes TVA aux comptes - 'AFFECTVA'
            /// </summary>
            public static readonly string ParametresAffectationCodesTVA = "AFFECTVA";
            /// <summary>
            /// Fonctionnalité Remonter des modèles/bases individualisés et FAH - 'REMONIPA'
            /// </summary>
            public static readonly string RemonterModeleIPA = "REMONIPA";
        }

        /// <summary>
        /// In this class only Cloturer's comment matches its value. Every other comment quotes a
        /// mnemonic such as 'DECLOT', while the field holds a numeric code such as "00000496".
        /// </summary>
        public static class Cloture
        {
            /// <summary>
            /// Lancement du scénario de clôture comptable - '00001952'
            /// </summary>
            public static readonly string Cloturer = "00001952";
            /// <summary>
            /// Fonctionnalité Effectuer la clôture dans la soufflerie à support - 'COTEXOSUPP'
            /// </summary>
            public static readonly string ClotureSupport = "00000495";
            /// <summary>
            /// Fonctionnalité Impossibilité d'effectuer la clôture automatique. - 'DECLOT'
            /// </summary>
            public static readonly string DeclotureAutomatique = "00000496";
            /// <summary>
            /// Fonctionnalité Création d’un exercice antérieur - 'EXOAN'
            /// </summary>
            public static readonly string CreationExerciceAnterieur = "00000498";
            /// <summary>
            /// Fonctionnalité Suppression du dernier exercice - 'EXODSUP'
            /// </summary>
            public static readonly string SuppressionDernierExercice = "00000499";
            /// <summary>
            /// Fonctionnalité Déclôture TVA - 'DECLTVA'
            /// </summary>
            public static readonly string DeclotureTVA = "00000503";
            /// <summary>
            /// Fonctionnalité Modifier les dates de l’exercice manuellement - 'MODIFDATES'
            /// </summary>
            public static readonly string ModifierDatesExercice = "00000507";
        }

        /// <summary>
        /// This group holds the single code "TEST".
        /// </summary>
        public static class TestGroup
        {
            /// <summary>
            /// Group des fonctionnalités de Test - 'TEST'
            /// </summary>
            public static readonly string Test = "TEST";
        }

        /// <summary>
        /// Case matters when comparing codes. SaisieWEB ("SaisieWEB") here and Saisies.SaisieWeb
        /// ("SAISIEWEB") differ only in letter case, so they stay distinct under ordinal
        /// comparison. Relevesbancaires ("RELB") and RelevesBancaires ("00001930") are also
        /// separate codes whose names differ only in case. The RELB codes use suffixes 001 to 013
        /// with no RELB003.
        /// </summary>
        public static class Ecritures
        {
            /// <summary>
            /// Fonctionnalité Accéder aux différents modes de saisie - 'ECRITURES'
            /// </summary>
            public static readonly string EtiquetteEcritures = "ECRITURES";
            /// <summary>
            /// Fonctionnalité Saisir une écriture (impression de la pièce) - '00001923'
            /// </summary>
            public static readonly string SaisiePiece = "00001923";
            /// <summary>
            /// Fonctionnalité Libérée SaisieWEB - 'SaisieWEB'
            /// </summary>
            public static readonly string SaisieWEB = "SaisieWEB";
            /// <summary>
            /// Fonctionnalité Saisir un bordereau - '00001924'
            /// </summary>
            public static readonly string SaisieBordereau = "00001924";
            /// <summary>
            /// Fonctionnalité Saisie achat - '00001925'
            /// </summary>
            public static readonly string SaisieAchat = "00001925";
            /// <summary>
            /// Fonctionnalité Saisie vente - '00001926'
            /// </summary>
            public static readonly string SaisieVente = "00001926";
            /// <summary>
            /// Fonctionnalité Saisie caisse et banque - '00001927'
            /// </summary>
            public static readonly string SaisieTresorerie = "00001927";
            /// <summary>
            /// Fonctionnalité Saisie opérations diverses - '00001928'
            /// </summary>
            public static readonly string SaisieOD = "00001928";
            /// <summary>
            /// Fonctionnalité Traiter les écritures périodiques - '00001929'
            /// </summary>
            public static readonly string EcrituresPeriodiques = "00001929";
            /// <summary>
            /// Fonctionnalité Accéder aux relevés bancaires dématérialisés - '00001930'
            /// </summary>
            public static readonly string RelevesBancaires = "00001930";
            /// <summary>
            /// Fonctionnalité Imprimer les relevés bancaires de l'enveloppe en attente - 'IMPMULTRB'
            /// </summary>
            public static readonly string RelevesBancairesEnAttente = "IMPMULTRB";
            /// <summary>
            /// Fonctionnalité Etiquette  Relevés bancaires dématerialisés - '00001932'
            /// </summary>
            public static readonly string RelevesFactures = "00001932";
            /// <summary>
            /// Fonctionnalité Accéder aux relevés bancaires dématérialisés - 'RELB'
            /// </summary>
            public static readonly string Relevesbancaires = "RELB";
            /// <summary>
            /// Fonctionnalité Consulter les informations d'un relevé bancaire - 'RELB001'
            /// </summary>
            public static readonly string ConsulterRelevesbancaires = "RELB001";
            /// <summary>
            /// Fonctionnalité Qualifier un relevé bancaire - 'RELB002'
            /// </summary>
            public static readonly string QualifierRelevebancaire = "RELB002";
            /// <summary>
            /// Fonctionnalité Eclater / fusionner les relevés bancaires entre eux - 'RELB004'
            /// </summary>
            public static readonly string EclaterFusionnerRelevesbancaires = "RELB004";
            /// <summary>
            /// Fonctionnalité Consulter le graphique d'un relevé bancaire - 'RELB005'
            /// </summary>
            public static readonly string ConsulterGraphiqueRelevesbancaire = "RELB005";
            /// <summary>
            /// Fonctionnalité Imprimer un relevé bancaire - 'RELB006'
            /// </summary>
            public static readonly string ImprimerRelevebancaire = "RELB006";
            /// <summary>
            /// Fonctionnalité Envoyer un relevé bancaire - 'RELB007'
            /// </summary>
            public static readonly string EnvoyerRelevebancaire = "RELB007";
            /// <summary>
            /// Fonctionnalité Ajouter manuellement une opération - 'RELB008'
            /// </summary>
            public static readonly string AjouterManuellementOperation = "RELB008";
            /// <summary>
            /// Fonctionnalité Supprimer une opération - 'RELB009'
            /// </summary>
            public static readonly string SupprimerOperation = "RELB009";
            /// <summary>
            /// Fonctionnalité Saisir l'écriture d'une opération - 'RELB010'
            /// </summary>
            public static readonly string SaisirEcritureReleve = "RELB010";
            /// <summary>
            /// Fonctionnalité Générer les écritures - 'RELB011'
            /// </summary>
            public static readonly string GenererEcritures = "RELB011";
            /// <summary>
            /// Fonctionnalité Importer des relevés bancaires - 'RELB012'
            /// </summary>
            public static readonly string ImporterReleveBancaire = "RELB012";
            /// <summary>
            /// Fonctionnalité Associer des documents à un relevé - 'RELB013'
            /// </summary>
            public static readonly string AssocierDocuments = "RELB013";
            /// <summary>
            /// Fonctionnalité Paramétrer les banques - 'PARAMBANQUES'
            /// </summary>
            public static readonly string ParametrerBanques = "PARAMBANQUES";
            /// <summary>
            /// Fonctionnalité Accéder à l'écran principal de Demat'Expert - '00002127'
            /// </summary>
            public static readonly string DematExpert = "00002127";
            /// <summary>
            /// Fonctionnalité Saisir, consulter le résultat du traitement d'un modèle d'écriture - '00001907'
            /// Accès à la fonctionnalité modèle écritures comptables au niveau de l'application WEB.
            /// </summary>
            public static readonly string ModelesEcritures = "00001907";
            /// <summary>
            /// Fonctionnalité Saisir, consulter le résultat du traitement d'un modèle de tiers - '00001908'
            /// Accès à la fonctionnalité modèles tiers.
            /// </summary>
            public static readonly string ModelesEcrituresClassique = "00001908";
            /// <summary>
            /// Fonctionnalité Accéder au menu Saisie de la soufflerie à support en mode terminal - 'ECRITURESSUPP'
            /// </summary>
            public static readonly string EcrituresSupport = "00000484";
            /// <summary>
            /// Fonctionnalité Accéder au Pointage et rapprochement - 'POINT'
            /// </summary>
            public static readonly string PointageRapprochement = "POINT";
        }

        /// <summary>
        /// ImportEtiquette "IMPORT" and InterfacesEtiquette "00002053" are separate label codes.
        /// InterfaceExportFEC "EXPFEC" here is distinct from Composites.InterfaceExportFEC
        /// "COMPOSITES_EXPFEC".
        /// </summary>
        public static class Interfaces
        {
            /// <summary>
            /// Fonctionnalité Importer les pièces - 'IMPORT'
            /// </summary>
            public static readonly string ImportEtiquette = "IMPORT";
            /// <summary>
            /// Fonctionnalité Importer depuis Sage Scanfact - '00001934'
            /// </summary>
            public static readonly string InterfaceSageScanfact = "00001934";
            /// <summary>
            /// Fonctionnalité Importer depuis Yooz - '00001935'
            /// </summary>
            public static readonly string InterfaceYooz = "00001935";
            /// <summary>
            /// Fonctionnalité Importer des données venant d'autres logiciels - '00002067'
            /// </summary>
            public static readonly string ImportAutresLogiciels = "00002067";
            /// <summary>
            /// Fonctionnalité Intégration des fichiers automatiques du dossier - '00002075'
            /// </summary>
            public static readonly string IntegrationFichiersDossier = "00002075";
            /// <summary>
            /// Fonctionnalité Accéder à la page de gestion des interfaces - '00002053'
            /// </summary>
            public static readonly string InterfacesEtiquette = "00002053";
            /// <summary>
            /// Fonctionnalité Afficher une visionneuse pour avoir les fichiers interfaces déjà exportés. - '00002074'
            /// </summary>
            public static readonly string HistoriqueInterfaces = "00002074";
            /// <summary>
            /// Fonctionnalité Accéder à la page de gestion des exports - '00002054'
            /// </summary>
            public static readonly string InterfaceSortie = "00002054";
            /// <summary>
            /// Fonctionnalité Générer un fichier balance - '00002055'
            /// </summary>
            public static readonly string InterfaceSortieBalance = "00002055";
            /// <summary>
            /// Fonctionnalité Générer un fichier écriture - '00002056'
            /// </summary>
            public static readonly string InterfaceSortieEcritures = "00002056";
            /// <summary>
            /// Fonctionnalité Générer un fichier consolidation - '00002057'
            /// </summary>
            public static readonly string InterfaceSortieConsolidationSortie = "00002057";
            /// <summary>
            /// Fonctionnalité Générer un fichier de format libre - '00002058'
            /// </summary>
            public static readonly string InterfaceSortieFormatGenerateur = "00002058";
            /// <summary>
            /// Fonctionnalité Générer un fichier TVS Expert - '00002218'
            /// </summary>
            public static readonly string InterfaceSortieFormatTvsExpert = "00002218";
            /// <summary>
            /// Fonctionnalité Accéder à la page de gestion des imports - '00002059'
            /// </summary>
            public static readonly string InterfaceEntree = "00002059";
            /// <summary>
            /// Fonctionnalité Importer un fichier au format Windows - '00002060'
            /// </summary>
            public static readonly string InterfaceEntreeFormatWindows = "00002060";
            /// <summary>
            /// Fonctionnalité Importer un fichier de consolidation - '00002062'
            /// </summary>
            public static readonly string InterfaceEntreeConsolidationEntree = "00002062";
            /// <summary>
            /// Fonctionnalité Importer un fichier balance - '00002063'
            /// </summary>
            public static readonly string InterfaceEntreeBalance = "00002063";
            /// <summary>
            /// Fonctionnalité Importer un fichier de format libre - '00002065'
            /// </summary>
            public static readonly string InterfaceEntreeFormatGenerateur = "00002065";
            /// <summary>
            /// Fonctionnalité Importer un fichier de type liasse DGFiP - '00002066'
            /// </summary>
            public static readonly string InterfaceEntreeLiasseEdiTdfc = "00002066";
            /// <summary>
            /// Fonctionnalité Interface Import des Ecritures à l'export FEC - 'EXPFEC'
            /// </summary>
            public static readonly string InterfaceExportFEC = "EXPFEC";
        }

        /// <summary>
        /// Each web entry code extends "SAISIEWEB" with a two- or three-letter suffix, such as
        /// "SAISIEWEBAC". Compare them by full equality, because a prefix test on "SAISIEWEB" would
        /// match all of them.
        /// </summary>
        public static class Saisies
        {
            /// <summary>
            /// Fonctionnalité Saisir une balance - '00001931'
            /// </summary>
            public static readonly string SaisieBalance = "00001931";
            /// <summary>
            /// Fonctionnalité Saisir les écritures comptables - 'SAISIEWEB'
            /// </summary>
            public static readonly string SaisieWeb = "SAISIEWEB";
            /// <summary>
            /// Fonctionnalité Saisie des achats - 'SAISIEWEBAC'
            /// </summary>
            public static readonly string SaisieWebAchats = "SAISIEWEBAC";
            /// <summary>
            /// Fonctionnalité Saisie des ventes - 'SAISIEWEBVE'
            /// </summary>
            public static readonly string SaisieWebVentes = "SAISIEWEBVE";
            /// <summary>
            /// Fonctionnalité Saisie des OD - 'SAISIEWEBOD'
            /// </summary>
            public static readonly string SaisieWebOperationsDiverses = "SAISIEWEBOD";
            /// <summary>
            /// Fonctionnalité Saisie trésorerie - 'SAISIEWEBTR'
            /// </summary>
            public static readonly string SaisieWebTresorerie = "SAISIEWEBTR";
            /// <summary>
            /// Fonctionnalité Saisie spécifique en mode coopérative - 'SAISIEWEBCO'
            /// </summary>
            public static readonly string SaisieWebCooperative = "SAISIEWEBCO";
            /// <summary>
            /// Fonctionnalité Supprimer une écriture - 'SAISIEWEBSUP'
            /// </summary>
            public static readonly string SaisieWebSupprimerEcriture = "SAISIEWEBSUP";
            /// <summary>
            /// Fonctionnalité Permettant une association d’un document que l’on a sélectionné - 'SAISIEWEBDOC' 
            /// </summary>
            public static readonly string SaisieWebAssocierDocument = "SAISIEWEBDOC";
        }

        /// <summary>
        /// The simple and advanced payment modes each have an access code and a separate
        /// create/modify code.
        /// </summary>
        public static class Tiers
        {
            /// <summary>
            /// Fonctionnalité Accèder aux règlements fournisseurs - 'REGFRS'
            /// </summary>
            public static readonly string ReglementsFournisseurs = "REGFRS";
            /// <summary>
            /// Fonctionnalité permettant de créer et de modifier les règlement lors d'un règlement simplifié - '00001995'
            /// </summary>
            public static readonly string CreerModifierReglements = "00001995";
            /// <summary>
            /// Fonctionnalité Accèder aux règlements fournisseurs en mode avancé - 'REGFRSAV'
            /// </summary>
            public static readonly string ReglementsFournisseursAvance = "REGFRSAV";
            /// <summary>
            /// Fonctionnalité permettant de créer et de modifier les règlement lors d'un règlement avancé - '00001994'
            /// </summary>
            public static readonly string CreerModifierReglementsAvance = "00001994";
        }

        /// <summary>
        /// ConsultationGrandLivre's comment says 'balance générale', but its value is "00001937".
        /// ConsultationBalance holds "00001938". The CONSULTWEB codes also share a prefix, so only
        /// full equality tells them apart.
        /// </summary>
        public static class Consultations
        {
            /// <summary>
            /// Fonctionnalité Etiquette des consultations - 'CONSULT'
            /// </summary>
            public static readonly string ConsultationsEtiquette = "CONSULT";
            /// <summary>
            /// Fonctionnalité Consulter la balance générale - '00001937'
            /// </summary>
            public static readonly string ConsultationGrandLivre = "00001937";
            /// <summary>
            /// Fonctionnalité Consulter, trier, imprimer la balance générale des comptes - '00001938'
            /// </summary>
            public static readonly string ConsultationBalance = "00001938";
            /// <summary>
            /// Fonctionnalité Consulter les journaux - '00001939'
            /// </summary>
            public static readonly string ConsultationJournaux = "00001939";
            /// <summary>
            /// Fonctionnalité Rechercher dans les écritures comptables - '00001940'
            /// </summary>
            public static readonly string RechercheEcriture = "00001940";
            /// <summary>
            /// Fonctionnalité Accéder au menu de consultation - 'CONSULTWEB'
            /// </summary>
            public static readonly string ConsultationWeb = "CONSULTWEB";
            /// <summary>
            /// Fonctionnalité Consultation web - 'CONSULTWEBBL'
            /// </summary>
            public static readonly string ConsultationWebBalance = "CONSULTWEBBL";
            /// <summary>
            /// Fonctionnalité Consultation web - Grand-livre - 'CONSULTWEBGL'
            /// </summary>
            public static readonly string ConsultationWebGrandLivre = "CONSULTWEBGL";
            /// <summary>
            /// Fonctionnalité Gérer les favoris web - 'CONSULTWEBFAV'
            /// </summary>
            public static readonly string ConsultationWebFavoris = "CONSULTWEBFAV";
            /// <summary>
            /// Fonctionnalité Consultation web - Tableau de suivi des dettes - 'CONSULTWEBDET'
            /// </summary>
            public static readonly string ConsultationWebTableauDettes = "CONSULTWEBDET";
            /// <summary>
            /// Fonctionnalité Consultation web - Tableau de suivi des créances - 'CONSULTWEBCRE'
            /// </summary>
            public static readonly string ConsultationWebTableauCreances = "CONSULTWEBCRE";
            /// <summary>
            /// Fonctionnalité Consultation web - Contrôle du lettrage  - 'CONSULTWEBLET'
            /// </summary>
            public static readonly string ConsultationWebLettrage = "CONSULTWEBLET";
            /// <summary>
            /// Fonctionnalité Consulter le tableau d'activité - 'CONSULTWEBTA'
            /// </summary>
            public static readonly string ConsultationWebTableauActivite = "CONSULTWEBTA";
            /// <summary>
            /// Fonctionnalité activation du paramétrage au niveau du dossier, le paramétrage est concernant le tableau d'activité - 'CONSULTWEBTAPD'
            /// </summary>
            public static readonly string ConsultationWebTableauActiviteParametrageDossier = "CONSULTWEBTAPD" ;
        }

        /// <summary>
        /// This group holds the single code "00001945".
        /// </summary>
        public static class Lettrage
        {
            /// <summary>
            /// Fonctionnalité Accéder au lettrage automatique - '00001945'
            /// </summary>
            public static readonly string LettrageAutomatique = "00001945";
        }

        /// <summary>
        /// These codes hold "00001889" to "00001893" in a row.
        /// Composites.AccesEnvoyerEchangePrestataire and the related composites are separate codes,
        /// not aliases of these.
        /// </summary>
        public static class EchangesPrestataires
        {
            /// <summary>
            /// Fonctionnalité Accéder au menu des échanges avec les prestataires - '00001889'
            /// </summary>
            public static readonly string EchangesPrestatairesEtiquette = "00001889";
            /// <summary>
            /// Fonctionnalité Accéder à l'option Envoyer vers le prestataire - '00001890'
            /// </summary>
            public static readonly string EnvoyerEchangePrestataire = "00001890";
            /// <summary>
            /// Fonctionnalité Accéder à l'option Reception de documents - '00001891'
            /// </summary>
            public static readonly string RecevoirEchangePrestataire = "00001891";
            /// <summary>
            /// Fonctionnalité Accéder Accès à l’espace prestataire - '00001892'
            /// </summary>
            public static readonly string HistoriqueEchangesPrestataires = "00001892";
            /// <summary>
            /// Fonctionnalité Accéder à Historique de synchronisations - '00001893'
            /// </summary>
            public static readonly string HistoriqueSynchronisations = "00001893";
        }

        /// <summary>
        /// TVAEtiquette is the three-letter string "TVA".
        /// </summary>
        public static class TVA
        {
            /// <summary>
            /// Fonctionnalité Etiquette TVA -'TVA'
            /// </summary>
            public static readonly string TVAEtiquette = "TVA";
            /// <summary>
            /// Fonctionnalité Calcul des acomptes - '00001991'
            /// </summary>
            public static readonly string TVACalculer = "00001991";
            /// <summary>
            /// Fonctionnalité Déclaration de TVA - 'TVADECL'
            /// </summary>
            public static readonly string TVADeclaration = "TVADECL";
            /// <summary>
            /// Fonctionnalité Etat récapitulatif de TVA - '00001992'
            /// </summary>
            public static readonly string TVARecapitulative = "00001992";
        }

        /// <summary>
        /// Several revision codes share the 'RVMDL' stem: "RVMDL", "RVMDLV", "RVMDLVC" and
        /// "RVMDLVE". A prefix match on "RVMDL" would catch all four.
        /// </summary>
        public static class Revision
        {
            /// <summary>
            /// Fonctionnalité Accéder à l'application Isarevise dans un nouvel onglet WEB - '00001921'
            /// </summary>
            public static readonly string RevisionAccesIsarevise = "00001921";
            /// <summary>
            /// Fonctionnalité Accéder à l'étiquette fonctionnalité Paramétrage. - 'REVISPARAM'
            /// </summary>
            public static readonly string RevisionParametrage = "REVISPARAM";
            /// <summary>
            /// Fonctionnalité Accéder au menu Récupération Données - '00001943'
            /// </summary>
            public static readonly string RevisionConsultation = "00001943";
            /// <summary>
            /// Fonctionnalité Accéder à l'option Trier et imprimer les modèles
            /// </summary>
            public static readonly string RevisionEditions = "00002007";
            /// <summary>
            /// Fonctionnalité Accéder à l’option de gestion des visas (création, import, export) - 'RVMDLV'
            /// </summary>
            public static readonly string RevisionGestionVisas = "RVMDLV";
            /// <summary>
            /// Fonctionnalité Accéder à l'étiquette fonctionnalité Supervision. - 'RVSPV'
            /// </summary>
            public static readonly string RevisionSupervision = "RVSPV";
            /// <summary>
            /// Fonctionnalité Accéder à l'option retraitement du visa des exercices à reviser - 'RVSRV'
            /// </summary>
            public static readonly string RevisionRetraitVisaExercice = "RVSRV";
            /// <summary>
            /// Fonctionnalité Accéder à l'option Créer ou Modifier un module : Utilitaires -> Paramétrages 
            /// -> Création de visa. - 'RVMDL'
            /// </summary>
            public static readonly string RevisionModules = "RVMDL";
            /// <summary>
            /// Fonctionnalité Accéder à l'option Créer ou Modifier un module contrat : Utilitaires -> Paramétrages 
            /// -> Création de visa. - 'RVMDLVC'
            /// </summary>
            public static readonly string RevisionModuleContrats = "RVMDLVC";
            /// <summary>
            /// Fonctionnalité Accéder à l'option Expert. - 'RVEXPERT'
            /// </summary>
            public static readonly string RevisionExpert = "RVEXPERT";
            /// <summary>
            /// Fonctionnalité Utilisateur Ressources Humaines : Créer ou Modifier un module emprunt : Utilitaires -> 
            /// Paramétrages -> Création de visa. - 'RVMDLVE'
            /// </summary>
            public static readonly string RevisionModuleEmprunts = "RVMDLVE";
            /// <summary>
            /// Fonctionnalité Accéder au menu Contact et Informations - '00002025'
            /// </summary>
            public static readonly string LancerSupportIsarevise = "00002025";
            /// <summary>
            /// Fonctionnalité Accéder à l'application Isarevise dans son mode nominal. - 'REVIS'
            /// </summary>
            public static readonly string GenerateurIsarevise = "REVIS";
            /// <summary>
            /// Fonctionnalité Accéder à l'application Isarevise dans sa gestion des paramétrages. - 'ADMREVIS'
            /// </summary>
            public static readonly string AdministrateurIsarevise = "ADMREVIS";
            /// <summary>
            /// Fonctionnalité Ajouter une question spécifique au dossier dans la consultation du dossier de contrôle - 'RVDCAJQSD'
            /// </summary>
            public static readonly string ConsultationDossierControleAjoutQuestionSpecifiqueDossier = "RVDCAJQSD";
            /// <summary>
            /// Fonctionnalité Gérer (modifier, supprimer) une question spécifique au dossier dans la consultation du dossier de contrôle - 'RVDCSUQSD'
            /// </summary>
            public static readonly string ConsultationDossierControleSuppressionQuestionSpécifiqueDossier = "RVDCSUQSD";
        }

        /// <summary>
        /// Fonctionnalités des feuilles de travail du dossier réel (dossier de contrôle).
        /// </summary>
        public static class DossierReel
        {
            /// <summary>
            /// Fonctionnalité Dupliquer une feuille de travail du dossier - 'RVDRDUPFT'
            /// </summary>
            public static readonly string DossierReelDuplication = "RVDRDUPFT";
            /// <summary>
            /// Fonctionnalité Ajouter une feuille de travail au dossier - 'RVDRAJFT'
            /// </summary>
            public static readonly string DossierReelAjoutFeuilDossier = "RVDRAJFT";
        }

        /// <summary>
        /// The tableau de bord codes nest by prefix: "CONSULTTA", "CONSULTTAPD", "CONSULTTAPDPT"
        /// and "CONSULTTADATEVALID". UtilitairesHorsDossier uses "CONSULTTAPT". Only full equality
        /// keeps these apart. ResultatsTableauxBordTiersModePartenaire stores the mixed-case string
        /// "TABTIERSModePartenaire".
        /// </summary>
        public static class Resultats
        {
            /// <summary>
            /// Fonctionnalité Générer les états de synthèse d'un exercice - '00001996'
            /// </summary>
            public static readonly string ResultatsTraitementECR = "00001996";
            /// <summary>
            /// Fonctionnalité Etiquette - 'RESULTATS'
            /// Résultats.
            /// </summary>
            public static readonly string ResultatsEtiquette = "RESULTATS";
            /// <summary>
            /// Fonctionnalité Accéder aux éditions comptables - '00001990'
            /// </summary>
            public static readonly string ResultatsEditionsComptables = "00001990";
            /// <summary>
            /// Fonctionnalité Accéder aux tableaux de bords - '00001993'
            /// </summary>
            public static readonly string ResultatsTableauxBord = "00001993";
            /// <summary>
            /// Fonctionnalité Accéder aux tableaux de bords en version tiers - 'TABTIERS'
            /// </summary>
            public static readonly string ResultatsTableauxBordTiers = "TABTIERS";
            /// <summary>
            /// Fonctionnalité Accéder aux tableaux de bords version tiers partenaire - 'TABTIERSModePartenaire'
            /// </summary>
            public static readonly string ResultatsTableauxBordTiersModePartenaire = "TABTIERSModePartenaire";
            /// <summary>
            /// Fonctionnalité Accéder aux états financiers - '00001997'
            /// </summary>
            public static readonly string ResultatsEtatsFinanciersEtiquette = "00001997";
            /// <summary>
            /// Fonctionnalité Accéder état financier - '00002095'
            /// </summary>
            public static readonly string ResultatsEtatsFinanciers = "00002095";
            /// <summary>
            /// Fonctionnalité Lancer BELLATRO VISAFISCAL - 'VISAFISCAL'
            /// </summary>
            public static readonly string VisaFiscal = "VISAFISCAL";
            /// <summary>
            /// Fonctionnalité Envoyer les liasses fiscales de l'entreprise en Expert sur e-BELLATRO OfficeCom - 'ISAOFFICE'
            /// </summary>
            public static readonly string BellatroOffice = "ISAOFFICE";
            /// <summary>
            /// Fonctionnalité Accéder aux états financiers - 'GED'
            /// </summary>
            public static readonly string ResultatsDossierGestion = "00002096";
            /// <summary>
            /// Fonctionnalité Accéder aux traitements liasses fiscales - '00002097'
            /// </summary>
            public static readonly string ResultatsLiassesFiscales = "00002097";
            /// <summary>
            /// Fonctionnalité Accéder aux états financiers - '00002098'
            /// </summary>
            public static readonly string ResultatsAnnexes = "00002098";
            /// <summary>
            /// Fonctionnalité Accéder aux traitements juridiques - '00002099'
            /// </summary>
            public static readonly string ResultatsJuridique = "00002099";
            /// <summary>
            /// Fonctionnalité Accéder au simulateur fiscal et social - '00002006'
            /// </summary>
            public static readonly string ResultatsSimulateurFiscalSocialBA = "00002006";
            /// <summary>
            /// Fonctionnalité Accéder au simulateur fiscal et social - 'SOFIBIC'
            /// </summary>
            public static readonly string ResultatsSimulateurFiscalSocialBIC = "SOFIBIC";
            /// <summary>
            /// Fonctionnalité Accéder à l'option 'Mes éditions' - '00002020'
            /// </summary>
            public static readonly string ResultatsMesEditions = "00002020";
            /// <summary>
            /// Fonctionnalité Personnaliser 'Mes editions' - '00002021'
            /// </summary>
            public static readonly string PersonnaliserMesEditions = "00002021";
            /// <summary>
            /// Fonctionnalité Accéder aux menus : Paramétrage, Exécution, Maintenance - 'PLAQUETTES'
            /// </summary>
            public static readonly string Plaquettes = "PLAQUETTES";
            /// <summary>
            /// Fonctionnalité Accéder à l’étiquette fonctionnalité Plaquette / Paramétrage - '00002011'
            /// </summary>
            public static readonly string PlaquettesParametrage = "00002011";
            /// <summary>
            /// Fonctionnalité Accéder à l’étiquette fonctionnalité Plaquette / Exécution - '00002012'
            /// </summary>
            public static readonly string PlaquettesExecution = "00002012";
            /// <summary>
            /// Fonctionnalité Lancer un traitement de groupes - 'TTGROUPE'
            /// </summary>
            public static readonly string TraitementsGroupes = "TTGROUPE";
            /// <summary>
            /// Fonctionnalité Accéder au menu Traitement Groupes - '00002014'
            /// </summary>
            public static readonly string GroupesTaches = "00002014";
            /// <summary>
            /// Fonctionnalité Accéder au menu Demandes de travaux - '00002016'
            /// </summary>
            public static readonly string DemandesTravaux = "00002016";
            /// <summary>
            /// Fonctionnalité Accéder au demandes de travaux poste - '00002017'
            /// </summary>
            public static readonly string DemandesTravauxPoste = "00002017";
            /// <summary>
            /// Fonctionnalité Accéder menu Demandes de travaux bureau - '00002018'
            /// </summary>
            public static readonly string DemandesTravauxBureau = "00002018";
            /// <summary>
            /// Fonctionnalité Accéder menu Demandes de travaux atelier - '00002019'
            /// </summary>
            public static readonly string DemandesTravauxAtelier = "00002019";
            /// <summary>
            /// Fonctionnalité Accéder au Tableau de bord - 'CONSULTTA'
            /// </summary>
            public static readonly string TableauDeBordUtilisation = "CONSULTTA";
            /// <summary>
            /// Fonctionnalité Paramétrer le dossier pour l'utilisation des tableaux de bords - 'CONSULTTAPD'
            /// </summary>
            public static readonly string TableauDeBordParametrageDossier = "CONSULTTAPD";
            /// <summary>
            /// Fonctionnalité Paramétrer le dossier pour l'utilisation des tableaux de bord par domaine - 'CONSULTTAPDPT'
            /// </summary>
            public static readonly string TableauDeBordParametrageDossierEtDomaine = "CONSULTTAPDPT";
            /// <summary>
            /// Fonctionnalité Date de validation - 'CONSULTTADATEVALID'
            /// </summary>
            public static readonly string TableauDeBordDateValidation = "CONSULTTADATEVALID";
            /// <summary>
            /// Fonctionnalité Lancement Etat financier - 'LANCEETATFI'
            /// </summary>
            public static readonly string LancementEtatFinancier = "LANCEETATFI";
        }

        /// <summary>
        /// PreferencesEcranAccueil carries line comments instead of an XML summary, so its
        /// description does not appear in the generated documentation.
        /// </summary>
        public static class Preferences
        {
            /// <summary>
            /// Fonctionnalité Paramétrer les items accessibles par étiquette - '00000142'
            /// </summary>
            public static readonly string PreferencesEtiquette = "00000142";
            /// <summary>
            /// Fonctionnalité Accéder aux préférences générales - '00002033'
            /// </summary>
            public static readonly string PreferencesGenerales = "00002033";
            /// <summary>
            /// Fonctionnalité Accéder aux préférences internet - '00002034'
            /// </summary>
            public static readonly string PreferencesInternet = "00002034";
            //Fonctionnalité Accéder aux préférences ecran accueil - '00002036'
            //Fonctionnalité préférences paramétrage ecran accueil
            public static readonly string PreferencesEcranAccueil = "00002036";
            /// <summary>
            /// Fonctionnalité Accéder aux préférences assistant d'activation - '00002037'
            /// </summary>
            public static readonly string PreferencesAssistantActivation = "00002037";
            /// <summary>
            /// Fonctionnalité permettant d'accéder aux vues - 'VUES'
            /// </summary>
            public static readonly string PreferencesVues = "VUES";
            /// <summary>
            /// Fonctionnalité du paramétrage utilisateur des vues - 'VUESUTI'
            /// </summary>
            public static readonly string PreferencesVuesParametrageUtilisateur = "VUESUTI";
            /// <summary>
            /// Fonctionnalité permettant d'accéder au paramétrage des vues communes - 'VUESCOMM'
            /// </summary>
            public static readonly string PreferencesVuesParametrageVueCommunes = "VUESCOMM";
            /// <summary>
            /// Fonctionnalité permettant d'accéder à la gestion des vues - 'VUESGES'
            /// </summary>
            public static readonly string PreferencesVuesGestionVues = "VUESGES";
            /// <summary>
            /// Fonctionnalité Préférences généraux communs - "PREFGENCOM"
            /// </summary>
            public static readonly string PreferencesParametresCommuns = "PREFGENCOM";
        }

        /// <summary>
        /// AdministrationPreferencesApplication "PREFGEN" and
        /// Preferences.PreferencesParametresCommuns "PREFGENCOM" are distinct codes that share a
        /// prefix.
        /// </summary>
        public static class Administration
        {
            /// <summary>
            /// Fonctionnalité Etiquette du groupe Administration - 'ADMIN'
            /// </summary>
            public static readonly string AdministrationEtiquette = "ADMIN";
            /// <summary>
            /// Fonctionnalité Etiquette Conception - 'CONCEPTION'
            /// </summary>
            public static readonly string ConceptionEtiquette = "CONCEPTION";
            /// <summary>
            /// Fonctionnalité Administration éditions - 'EDITIONS'
            /// </summary>
            public static readonly string AdministrationEditions = "EDITIONS";
            /// <summary>
            /// Fonctionnalité Administration états - 'ETATS'
            /// </summary>
            public static readonly string AdministrationEtats = "ETATS";
            /// <summary>
            /// Fonctionnalité Gestion des droits d'administration - 'ADMDROIT'
            /// </summary>
            public static readonly string GestionDroitsAdministration = "ADMDROIT";
            /// <summary>
            /// Fonctionnalité Administration générateur d'etat - 'ADMETAT'
            /// </summary>
            public static readonly string AdministrationGenerateurEtat = "ADMETAT";
            /// <summary>
            /// Fonctionnalité Administration d'Isarevise - 'ADMINREVISE'
            /// </summary>
            public static readonly string AdminRevise = "ADMINREVISE";
            /// <summary>
            /// Préférences de l'application - 'PREFGEN'
            /// </summary>
            public static readonly string AdministrationPreferencesApplication = "PREFGEN"; 
            /// <summary>
            /// Préférences de la GED - 'PREFGED'
            /// </summary>
            public static readonly string AdministrationPreferencesGED = "PREFGED";
            /// <summary>
            /// Préférences de gestion des tâches planifiées - 'GESTTACHES'
            /// </summary>
            public static readonly string AdministrationPreferencesTachesPlanifiees = "GESTTACHES";
            /// <summary>
            /// Fonctionnalité permettant de revenir sur la gestion des dossiers  - 'GESTIONDOSSIER'
            /// </summary>
            public static readonly string GestionDossier = "GESTIONDOSSIER";
            /// <summary>
            /// Fonctionnalité Migration des sites on-premise en sites isabyld - 'MIGRONPREMISE'
            /// </summary>
            public static readonly string MigrationOnPremiseVersLive = "MIGRONPREMISE";
        }

        /// <summary>
        /// The post-ouverture transfer codes all start with "CLACPS". Transfert.TransfertPS
        /// "CLACPS" is distinct from Composites.TransfertPS "COMPOSITES_TRANSFERTPS", even though
        /// the member names match.
        /// </summary>
        public static class Transfert
        {
            /// <summary>
            /// Fonctionnalité Etiquette transfert - Web - Envoyer - Réception - Outils d'administration - 'TRANSF'
            /// </summary>
            public static readonly string WebTransfert = "TRANSF";
            /// <summary>
            /// Fonctionnalité Etiquette envoi - 'TRFEN'
            /// </summary>
            public static readonly string WebTransfertEnvoi = "TRFEN";
            /// <summary>
            /// Fonctionnalité Etiquette reception poste - 'TRFRE'
            /// </summary>
            public static readonly string WebTransfertReception = "TRFRE";
            /// <summary>
            /// Fonctionnalité Etiquette reception espace client - 'TRFRESI'
            /// </summary>
            public static readonly string WebTransfertReceptionSite = "TRFRESI";
            /// <summary>
            /// Fonctionnalité Outils d'administration - 'TRFADM'
            /// </summary>
            public static readonly string WebTransfertOutilsAdministration = "TRFADM";
            /// <summary>
            /// Fonctionnalité Parametrage des emplacements de dépôt et  d'export (sous menu dépendants de l'étiquette) - 'ECSRVPOSTECOM'
            /// </summary>
            public static readonly string ParamCommun = "ECSRVPOSTECOM";
            /// <summary>
            /// Fonctionnalité Saisie Transferts - 'WTADMIN'
            /// </summary>
            public static readonly string SaisiesTransferts = "WTADMIN";
            /// <summary>
            /// Fonctionnalité Initialiser le dossier pour l'utilisation des emplacements de dépôt et d'export - 'WTINITDOS'
            /// </summary>
            public static readonly string InitEmpDossier = "WTINITDOS";
            /// <summary>
            /// Fonctionnalité Paramètrer les emplacements de dépôt et d'export du dossier (sous menu en doublon au titre des outils d'administration) - 'WTPARAM'
            /// </summary>
            public static readonly string ParamTransferts = "WTPARAM";
            /// <summary>
            /// Fonctionnalité Transfert Web post ouverture - 'CLACPS'
            /// </summary>
            public static readonly string TransfertPS = "CLACPS";
            /// <summary>
            /// Fonctionnalité Envoi transfert Web post ouverture - 'CLACPSTR'
            /// </summary>
            public static readonly string EnvoiTransfertPS = "CLACPSTR";
            /// <summary>
            /// Fonctionnalité Réception transfert Web post ouverture - 'CLACPSTP'
            /// </summary>
            public static readonly string ReceptionTransfertPS = "CLACPSTP";
            /// <summary>
            /// Fonctionnalité Envoi avec suppression post ouverture - 'CLACPSRS'
            /// </summary>
            public static readonly string EnvoiTransfertPSAvecSupp = "CLACPSRS";
            /// <summary>
            /// Fonctionnalité Accéder aux emplacements de dépôt et d'export du dossier - 'WTDOSEMP'
            /// </summary>
            public static readonly string EmplacementDossiers = "WTDOSEMP";
            /// <summary>
            /// Fonctionnalité Accéder à l'historique de Transfert Web du dossier - 'WTDOSHIS'
            /// </summary>
            public static readonly string HistoriqueTransferts = "WTDOSHIS";
            /// <summary>
            /// Fonctionnalité Gestion mises à jour - consultation - 'WTMAJCON'
            /// </summary>
            public static readonly string ConsultationMAJ = "WTMAJCON";
            /// <summary>
            /// Fonctionnalité Gestion mises à jour - purge - 'WTMAJPUR'
            /// </summary>
            public static readonly string PurgeMAJ = "WTMAJPUR";
        }

        /// <summary>
        /// The group name DemandesTravaux is also used by the field Resultats.DemandesTravaux
        /// "00002016". The two are unrelated, and access must be qualified.
        /// </summary>
        public static class DemandesTravaux
        {
            /// <summary>
            /// Fonctionnalité Accéder aux groupes de tâches - '00000314'
            /// </summary>
            public static readonly string GroupesTachesSupportHorsDossier = "00000314";
            /// <summary>
            /// Fonctionnalité Accéder aux éditions - '00000337'
            /// </summary>
            public static readonly string AtelierEditions = "00000337";
            /// <summary>
            /// Fonctionnalité Accéder aux sites - '00000339'
            /// </summary>
            public static readonly string ParametragePrioritesSites = "00000339";
            /// <summary>
            /// Fonctionnalité Lancer les traitements - '00000342'
            /// </summary>
            public static readonly string LancementTraitement = "00000342";
        }

        /// <summary>
        /// Analytique, Immobilisations, Emprunts, Contrats, Stocks and Collaboratif nest inside
        /// Modules. The nesting changes only the C# access path, not the code strings. In
        /// Collaboratif, "COLLADMIN", "COLLABADMIN" and "ISACOLL" are three distinct codes. Code
        /// that must accept any of them has to test each one.
        /// </summary>
        public static class Modules
        {
            /// <summary>
            /// Module groupe 'OUTILS DE GESTION' - 'OUTGESTION'
            /// </summary>
            public static readonly string OutilsGestion = "OUTGESTION";
            ///<summary>
            /// 'Visualiser les prévisions de trésorerie' -00001949
            /// </summary>
            public static readonly string PrevisionsTresorerie = "00001949";
            /// <summary>
            /// Accéder à l'option prévisions budgétaires. - 'PREVBUDGET'
            /// </summary>
            public static readonly string PrevisionsBudgetaires = "PREVBUDGET";
            /// <summary>
            /// Imprimer les budgets définis. - '00001950'
            /// </summary>
            public static readonly string ImprimerPrevisionsBudgetaires = "00001950";
            /// <summary>
            /// Créer prévisions budgétaires. - '00001999'
            /// </summary>
            public static readonly string CreerModifierPrevisionsBudgetaires = "00001999";
            /// <summary>
            /// Assistants - 'ASSISTANTS'
            /// </summary>
            public static readonly string Assistants = "ASSISTANTS";
            /// <summary>
            /// Module groupe 'Analytique' - 'ANALY'
            /// </summary>
            public static class Analytique 
            {
                /// <summary>
                /// Accéder aux saisies et consultations de l'analytique - 'ANALY'
                /// Etiquette analytique à support comptable.
                /// </summary>
                public static readonly string AnalytiqueEtiquette = "ANALY";   
                /// <summary>
                /// Fonctionnalité Parametrer les activités - '00001917'.
                /// </summary>
                public static readonly string ParametrerActivites = "00001917";
                /// <summary>
                /// Fonctionnalité Consulter la balance analytique - '00001941'.
                /// </summary>
                public static readonly string ConsultationBalanceAnalytique = "00001941";
                /// <summary>
                /// Fonctionnalité Imprimer états d'audit de base -00001998.
                /// </summary>
                public static readonly string EditionsAnalytiques = "00001998";
                /// <summary>
                /// Analytique support - '00000521'.
                /// </summary>
                public static readonly string AnalytiqueSupport = "00000521";
                /// <summary>
                /// Fonctionnalité Collecter les activités - 'ANACOLLECT'.
                /// </summary>
                public static readonly string CollecteAnalytique = "ANACOLLECT";
                /// <summary>
                /// Fonctionnalité Consulter le grand-livre analytique - 'ANACONGL'.
                /// </summary>
                public static readonly string ConsultationGLAnalytique = "ANACONGL";
                /// <summary>
                /// Fonctionnalité Répartir une activité sur d'autres - 'ANAREP'.
                /// </summary>
                public static readonly string RepartitionActiviteSurAutres = "ANAREP";
                /// <summary>
                /// Fonctionnalité Particulariser les axes analytiques - 'ANAAXE'.
                /// </summary>
                public static readonly string ParametrerAxes = "ANAAXE";
                /// <summary>
                /// Fonctionnalité Particulariser les axes quantitatifs - 'ANAQTE'.
                /// </summary>
                public static readonly string ParametrerQuantites = "ANAQTE";
            }
            /// <summary>
            /// Module Groupe 'IMMOS' - '00001953'
            /// </summary>
            public static class Immobilisations 
            {
                /// <summary>
                /// Accéder aux saisies et consultations de l'immobilisations. - '00001953'
                /// Etiquette immobilisations.
                /// </summary>
                public static readonly string ImmobilisationsEtiquette = "00001953";
                /// <summary>
                /// Fonctionnalité Paramétrer les immobilisations - '00001954'.
                /// </summary>
                public static readonly string ImmobilisationsParametres = "00001954";
                /// <summary>
                /// Fonctionnalité effectuer les traitements immobilisations - '00001963'.
                /// </summary>
                public static readonly string ImmobilisationsControleEcarts = "00001963";
                /// <summary>
                /// Contrôle les écarts immobilisation. - '00001964'
                /// </summary>
                public static readonly string ImmobilisationsSimulation4Ans = "00001964";
                /// <summary>
                /// Fonctionnalité Paramétrer quelques options après pointage des immobilisations - '00001966'.
                /// </summary>
                public static readonly string ImmobilisationsOptions = "00001966";
                /// <summary>
                /// Fonctionnalité étudier le passage en forfit-réel.
                /// </summary>
                public static readonly string ImmobilisationsPassageForfaitReel = "00001967";
                /// <summary>
                /// Interface Entree - 'ImportExportImmobilisationsProduits'
                /// </summary>
                public static readonly string ImmobilisationsInterfaceEntree = "00001968";
                /// <summary>
                /// Fonctionnalité Renuméroter les producteurs et les immobilisations - '00001969'.
                /// </summary>
                public static readonly string ImmobilisationsRenumerotation = "00001969";
                /// <summary>
                /// Fonctionnalité Imprimer les états avant et après clôture - '00002001'.
                /// </summary>
                public static readonly string ImmobilisationsEditions = "00002001";
                /// <summary>
                /// Fonctionnalité Personnaliser les comptes - '00001955'.
                /// </summary>
                public static readonly string ImmobilisationsPlanComptable = "00001955";
                /// <summary>
                /// Fonctionnalité Saisir les immobilisations - '00001957'.
                /// </summary>
                public static readonly string ImmobilisationsSaisie = "00001957";
                /// <summary>
                ///  Accéder aux états à imprimer sélectionnés - '00001959'.
                /// </summary>
                public static readonly string ImmobilisationsConsultation = "00001959";
                /// <summary>
                /// Editions des plus-values pour l’impôts.
                /// </summary>
                public static readonly string ImmobilisationsConsultationPlusValues = "00002132";
                /// <summary>
                /// Fonctionnalité Suivre les amortissements dérogatoires - '00001960'.
                /// </summary>
                public static readonly string ImmobilisationsSuiviDPI = "00001960";
                /// <summary>
                /// Fonctionnalité Provoquer le calcul des amortissements - '00001961'.
                /// </summary>
                public static readonly string ImmobilisationsCalculAmortissements = "00001961";
                /// <summary>
                /// Fonctionnalité Provoquer le passage des écritures comptables - '00001962'.
                /// </summary>
                public static readonly string ImmobilisationsPassageEcritures = "00001962";
                /// <summary>
                /// Consultation Edition - 'RGIMMOSUP'.
                /// </summary>
                public static readonly string ImmobilisationSupport = "00000510";
                /// <summary>
                /// Nombre de jours de calcul de l'amortissement. Option 'Nombre de jours exacts (année bissextile : 366 jours).
                /// </summary>
                public static readonly string NombreJoursRefCalcul = "00000511";
                /// <summary>
                /// Control des amortissements - '00000512'.
                /// </summary>
                public static readonly string ControleAmortissements = "00000512";
            }
            /// <summary>
            /// Module Groupe 'EMPRUNTS' - 'SESLEMPRUN'
            /// </summary>
            public static class Emprunts 
            {
                /// <summary>
                /// Accéder aux saisies et consulations des emprunts. - 'SESLEMPRUN'
                /// Etiquette emprunts.
                /// </summary>
                public static readonly string EmpruntsEtiquette = "00001971";
                /// <summary>
                /// Fonctionnalité Paramétrer les emprunts - '00001972'.
                /// </summary>
                public static readonly string EmpruntsPlanComptable = "00001972";
                /// <summary>
                /// Fonctionnalité Consulter les emprunts - '00001973'.
                /// </summary>
                public static readonly string EmpruntsConsultation = "00001973";
                /// <summary>
                /// Fonctionnalité Imprimer les fiches résumées, détaillées completes et les historiques - '00002002'.
                /// </summary>
                public static readonly string EmpruntEditions = "00002002";
                /// <summary>
                /// Fonctionnalité Importer un tableau d'emprunts - '00002145'.
                /// </summary>
                public static readonly string EmpruntsImport = "00002145";
                /// <summary>
                /// Fonctionnalité Etudier les engagements - '00001976'.
                /// </summary>
                public static readonly string Engagements = "00001976";
                /// <summary>
                /// Fonctionnalité Simuler un emprunt - '00001951'.
                /// </summary>
                public static readonly string SimulationEmprunt = "00001951";
                /// <summary>
                /// Fonctionnalité Support emprunts - 'EMPRSL'.
                /// </summary>
                public static readonly string EmpruntSupport = "EMPRSL";
            }
            /// <summary>
            /// Module Groupe 'CONTRATS' - 'CON*'
            /// </summary>
            public static class Contrats 
            {
                /// <summary>
                /// Accéder aux saisies et consultations des contrats.
                /// Etiquette contrats.
                /// </summary>
                public static readonly string ContratsEtiquette = "00001977";
                /// <summary>
                /// Fonctionnalité Paramétrer les contrats - '00001978'.
                /// </summary>
                public static readonly string ContratsPlanComptable = "00001978";
                /// <summary>
                /// Fonctionnalité Trier et imprimer la documentation - '00001979'.
                /// </summary>
                public static readonly string ContratsConsultation = "00001979";
                /// <summary>
                /// Fonctionnalité Imprimer les fiches résumées, détaillées et complètes, et historiques - '00002003'.
                /// </summary>
                public static readonly string ContratsEditions = "00002003";
                /// <summary>
                /// Importer, exporter et nettoyer des données - '00002146'.
                /// </summary>
                public static readonly string ContratsImport = "00002146";
            }
            /// <summary>
            /// Module Groupe 'STOCKS' - 'STOKILESS'
            /// </summary>
            public static class Stocks
            {
                /// <summary>
                /// Accéder aux saisies et aux consultations des stocks. Etiquette stocks.
                /// </summary>
                public static readonly string StocksEtiquette = "00001982";
                /// <summary>
                /// Fonctionnalité Paramétrer les stocks. - '00001983'.
                /// </summary>
                public static readonly string StocksParametres = "00001983";
                /// <summary>
                /// Fonctionnalité Sélectionner les objets-à-support - '00001985'.
                /// </summary>
                public static readonly string StocksAssolementInventaire = "00001985";
                /// <summary>
                /// Enregistrer les quantités de stocks Standards. - '00001987'.
                /// </summary>
                public static readonly string StocksSaisieLignes = "00001987";
                /// <summary>
                /// Traiter les écritures comptables de variation des stocks. - '00001988'.
                /// </summary>
                public static readonly string StocksPassageEcritures = "00001988";
                /// <summary>
                /// Fonctionnalité Consulter les résultats d'ecart sur stocks. - '00001989'.
                /// </summary>
                public static readonly string StocksResultats = "00001989";
                /// <summary>
                /// Fonctionnalité Consulter les éditions - '00002004'.
                /// </summary>
                public static readonly string StocksEditions = "00002004";
                /// <summary>
                /// Fonctionnalité Imprimer les états de stocks valorisés - '00002009'.
                /// </summary>
                public static readonly string StocksEditionsValorises = "00002009";
                /// <summary>
                /// Fonctionnalité Imprimer les états de stock aux avances et aux terres avec starus partenaires - 'SKAVTERRE'.
                /// </summary>
                public static readonly string StocksEditionsAvanceTerre = "SKAVTERRE";
                /// <summary>
                /// Imprimer les états de stocks avec starus partenaires - 'SKANXINDIV'.
                /// </summary>
                public static readonly string StocksEditionsAnimauxIndividualises = "SKANXINDIV";
                /// <summary>
                /// Imprimer les états de stocks animaux groupés avec starus partenaires - 'SKANXGRP'.
                /// </summary>
                public static readonly string StocksEditionsAnimauxGroupes = "SKANXGRP";
                /// <summary>
                /// Fonctionnalité Imprimer les états de stocks porcins avec starus partenaires - 'SKPORC'.
                /// </summary>
                public static readonly string StocksEditionsPorcins = "SKPORC";
                /// <summary>
                /// Fonctionnalité Imprimer les états de stocks produits récoltés avec status partenaire - 'SKRECOLT'.
                /// </summary>
                public static readonly string StocksEditionsProduitsRecoltes = "SKRECOLT";
                /// <summary>
                /// Ajouter une ligne de stock type support - '00001057'.
                /// </summary>
                public static readonly string StockSupport = "00001057";
                /// <summary>
                /// Fonctionnalité Faire une saisie de stock d'approvisionnement - 'STKAPPRO'.
                /// </summary>
                public static readonly string SaisieStockAppro = "STKAPPRO";
            }
            /// <summary>
            /// Module Groupe 'COLLABORATIF' - 'COLLABORAT'
            /// </summary> 
            public static class Collaboratif 
            {
                /// <summary>
                /// Fonctionnalité de paramétrage du collaboratif (remplacé par COLLABADMIN) - 'COLLADMIN'
                /// </summary>
                public static readonly string UtilisationParametrageCollaboratif = "COLLADMIN";
                /// <summary>
                /// Fonctionnalité de paramétrage du collaboratif (remplaçant de COLLADMIN) - 'COLLABADMIN'
                /// </summary>
                public static readonly string UtilisationParametrageCollaboratif2 = "COLLABADMIN";
                /// <summary>
                /// Fonctionnalité de paramétrage du collaboratif (remplaçant de COLLADMIN) - 'ISACOLL'
                /// </summary>
                public static readonly string UtilisationParametrageCollaboratif3 = "ISACOLL";
                /// <summary>
                /// Fonctionnalité de paramétrage du collaboratif dans le cadre d'un accès au TA
                /// </summary>
                public static readonly string UtilisationParametrageCollaboratifTableauActivite = "COLLADMINTAPT";
                /// <summary>
                /// Fonctionnalité Accéder à l'espace collaboratif - 'Portail'
                /// </summary>
                public static readonly string Portail = "Portail";

                /// <summary>
                /// Fonctionnalité Permet de gérer les droits de l'utilisateur au sein du portail - 'Portail001'
                /// </summary>
                public static readonly string GestionDroitsUtilisateursExterne = "Portail001";

                /// <summary>
                /// Fonctionnalité Permet à l'utilisateur de changer son mot de passe - 'Portail002'
                /// </summary>
                public static readonly string ModificationMotDePasse = "Portail002";

                /// <summary>
                /// Fonctionnalité Permet à l'utilisateur de changer son adresse mail associé à son compte - 'Portail003'
                /// </summary>
                public static readonly string ModificationCompte = "Portail003";

                /// <summary>
                /// Fonctionnalité Permet de visualiser les tentatives de connexions à l'espace collaboratif - 'Portail004'
                /// </summary>
                public static readonly string HistoriqueConnexions = "Portail004";

                /// <summary>
                /// Fonctionnalité Accéder à l'espace collaboratif, pour la partie - 'Caisse' - 'CAISSE'
                /// </summary>
                public static readonly string SaisieCaisse = "CAISSE";

                /// <summary>
                /// Fonctionnalité Interdire l'accès aux relevés des caisses - 'CAISSE001'
                /// </summary>
                public static readonly string SaisieReleves = "CAISSE001";

                /// <summary>
                /// Fonctionnalité Interdire l'accès à la fonctionnalité Comptabiliser - 'CAISSE002'
                /// </summary>
                public static readonly string Comptabilisation = "CAISSE002";

                /// <summary>
                /// Fonctionnalité Interdire l'accès aux paramètrages des caisses - 'CAISSE003'
                /// </summary>
                public static readonly string ParametrageCaisses = "CAISSE003";

                /// <summary>
                /// Fonctionnalité Interdire l’accès aux paramètrages - 'CAISSE004'
                /// </summary>
                public static readonly string ParametragesGeneraux = "CAISSE004";

                /// <summary>
                /// Fonctionnalité Gérer les imports paramétrables depuis le TA avec fichiers associés.
                /// </summary>
                public static readonly string ImportsParametrables = "IMPORTW";

                /// <summary>
                /// Fonctionnalité Gérer les imports paramétrables depuis le TA sans fichiers associés.
                /// </summary>
                public static readonly string ImportEcritures = "IMPORTECR";
            }
        }
        /// <summary>
        /// These fields have no summaries. The set mixes numeric codes ("00000319", "00002043")
        /// with "HARMO" mnemonics.
        /// </summary>
        public static class Harmonisation
        {
            /// <summary>
            /// "00000319"
            /// </summary>
            public static readonly string UtilisationParametrageHarmonisation = "00000319";
            /// <summary>
            /// "HARMOADM"
            /// </summary>
            public static readonly string CreationParametrageHarmonisation = "HARMOADM";
            /// <summary>
            /// "00002043"
            /// </summary>
            public static readonly string HarmonisationComptes = "00002043";
            /// <summary>
            /// "HARMOJNX"
            /// </summary>
            public static readonly string HarmonisationJournaux = "HARMOJNX";
            /// <summary>
            /// "HARMOTVA"
            /// </summary>
            public static readonly string HarmonisationCodesTVA = "HARMOTVA";
            /// <summary>
            /// "HARMOANA"
            /// </summary>
            public static readonly string HarmonisationActiAna = "HARMOANA";
            /// <summary>
            /// "HARMOQTE"
            /// </summary>
            public static readonly string HarmonisationQteAna = "HARMOQTE";
        }

        /// <summary>
        /// Fonctionnalités composites de la base de connaissance.
        /// </summary>
        public static class Composites
        {
            /// <summary>
            /// Base commune de tous les IdFonctionnalités des fonctionnalités composites.
            /// </summary>
            private const string Base = "COMPOSITES_";

            /// <summary>
            /// Composite codes start with "COMPOSITES_". Some are spelled out as literals, and
            /// others are built from `nameof`, so renaming one of those members changes the stored
            /// code. PublicationTortaliaLive and the RecuperationDocumentsEnLigne codes
            /// concatenate GestionDossierSupport. Static initializers run in textual order, so
            /// GestionDossierSupport must stay declared above them. Moved below, it would still be
            /// null and the code would become "_PublicationTortaliaLive".
            /// SuppressionExerciceHorsEntreprise appends "SUPPEXADM" with no separator, giving
            /// "COMPOSITES_GestionDossierSupportSUPPEXADM".
            /// </summary>
            public static readonly string AssistanceADistance = "COMPOSITES_ASSISTANCEADISTANCE";

            /// <summary>
            /// The code is "COMPOSITES_DATEDEREVISION".
            /// </summary>
            public static readonly string DateDeRevision = "COMPOSITES_DATEDEREVISION";

            /// <summary>
            /// The code is "COMPOSITES_LIENGEFCF5962", including its trailing digits.
            /// </summary>
            public static readonly string LienGEFCF5962 = "COMPOSITES_LIENGEFCF5962";

            /// <summary>
            /// The code is "COMPOSITES_POSERQUESTIONSUPPORT".
            /// </summary>
            public static readonly string PoserQuestionSupport = "COMPOSITES_POSERQUESTIONSUPPORT";

            /// <summary>
            /// The code is "COMPOSITES_SITEDUCOMPTABLE".
            /// </summary>
            public static readonly string SiteDuComptable = "COMPOSITES_SITEDUCOMPTABLE";

            /// <summary>
            /// Fonctionnalité composite pour accéder aux résultats du simulateur fiscal et social - 'COMPOSITES_SIMULATEURFISCAL'
            /// </summary>
            public static readonly string ResultatsSimulateurFiscalSocial = "COMPOSITES_SIMULATEURFISCAL";

            /// <summary>
            /// The code is "COMPOSITES_TRAVAUXSIMULATIONEMPRUNT", separate from
            /// Modules.Emprunts.SimulationEmprunt "00001951".
            /// </summary>
            public static readonly string TravauxSimulationEmprunt = "COMPOSITES_TRAVAUXSIMULATIONEMPRUNT";

            /// <summary>
            /// The code is "COMPOSITES_COLLECTEANALYTIQUE", separate from
            /// Modules.Analytique.CollecteAnalytique "ANACOLLECT".
            /// </summary>
            public static readonly string GestionCollecteAnalytique = "COMPOSITES_COLLECTEANALYTIQUE";

            /// <summary>
            /// Fonctionnalité composite permet l'affichage de la page pour le lancement d'BELLATRO Stock - 'COMPOSITES_EDITIONSISASTOCKS'

            /// </summary>
            public static readonly string StocksEditionsBellatroStock = "COMPOSITES_EDITIONSISASTOCKS";

            /// <summary>
            /// Fonctionnalité composite permet l'accès à l'impresion d'étiquette simple - 'COMPOSITES_EDITIONSSTOCKSETIQUETTESIMPLE'

            /// </summary>
            public static readonly string StocksEditionsEtiquetteSimple = "COMPOSITES_EDITIONSSTOCKSETIQUETTESIMPLE";

            /// <summary>
            /// Fonctionnalité composite permet l'accès à l'impresion d'étiquette complexe - 'COMPOSITES_EDITIONSSTOCKSETIQUETTECOMPLEXE'

            /// </summary>
            public static readonly string StocksEditionsEtiquetteComplexe = "COMPOSITES_EDITIONSSTOCKSETIQUETTECOMPLEXE";

            /// <summary>
            /// Fonctionnalité composite accéder à la gestion des TVA - 'COMPOSITES_GERETVA'

            /// </summary>
            public static readonly string GestionTVA = "COMPOSITES_GERETVA";

            /// <summary>
            /// Fonctionnalité composite permet l'affichage de la page de validation des écritures - 'COMPOSITES_VALIDATIONECRITURES'

            /// </summary>
            public static readonly string ValidationEcritures = "COMPOSITES_VALIDATIONECRITURES";

            /// <summary>
            /// Fonctionnalité Interface Import des Ecritures à l'export FEC - 'COMPOSITES_EXPFEC'

            /// </summary>
            public static readonly string InterfaceExportFEC = "COMPOSITES_EXPFEC";

            /// <summary>
            /// Fonctionnalité Propriétés étalons - 'COMPOSITES_PROPRIETESETALON'

            /// </summary>
            public static readonly string ProprietesEtalon = "COMPOSITES_PROPRIETESETALON";

            /// <summary>
            /// Fonctionnalité Initialisation d'un dossier étalon - 'COMPOSITES_DOSSIERETALON'

            /// </summary>
            public static readonly string DossierEtalon = "COMPOSITES_DOSSIERETALON";

            /// <summary>
            /// Fonctionnalité Accéder au transfert postes-à-postes 'COMPOSITES_TRANSFERTPS'

            /// </summary>
            public static readonly string TransfertPS = "COMPOSITES_TRANSFERTPS";

            /// <summary>
            /// Fonctionnalité Accéder au ruban pour l'utilisation du support - 'COMPOSITES_RUBANSUPPORT'

            /// </summary>
            public static readonly string RubanSupport = "COMPOSITES_RUBANSUPPORT";

            /// <summary>
            /// Fonctionnalité Accéder au ruban pour l'utilisation de l'administration - 'COMPOSITES_RUBANADMINISTRATION'

            /// </summary>
            public static readonly string RubanAdministration = "COMPOSITES_RUBANADMINISTRATION";

            /// <summary>
            /// Fonctionnalité Accéder au ruban pour l'utilisation de la fonction conception - 'COMPOSITES_RubanConception'

            /// </summary>
            public static readonly string RubanConception = "COMPOSITES_RubanConception";

            /// <summary>
            /// Fonctionnalité Accéder au paramétrage de la saisie de mouvements des stocks d'approvisionnement - 'COMPOSITES_PARAMETRAGESTOCKAPPRO' 

            /// </summary>
            public static readonly string ParametrageStockAppro = "COMPOSITES_PARAMETRAGESTOCKAPPRO";

            /// <summary>
            /// Fonctionnalité Sauvegarder le dossier depuis la page des utilitaires - 'COMPOSITES_SAUVEGARDERDOSSIER'

            /// </summary>
            public static readonly string SauvegarderDossier = "COMPOSITES_SAUVEGARDERDOSSIER";

            /// <summary>
            /// Fonctionnalité Saisir une balance depuis les paramétrage des sauvegardes n'étant pas de module 'On-Premise' - 'COMPOSITES_SAISIEBALANCE'

            /// </summary>
            public static readonly string SaisieBalance = "COMPOSITES_SAISIEBALANCE";

            /// <summary>
            /// Fonctionnalité composite - création d'une base individualisée - 'COMPOSITES_CREERBASEINDIV'

            /// </summary>
            public static readonly string CreerBaseIndiv = "COMPOSITES_CREERBASEINDIV";

            /// <summary>
            /// Fonctionnalité composite - accès aux paramétrages des actualisations de l'étalon groupe - 'COMPOSITES_ETALONACTUETAL'

            /// </summary>
            public static readonly string ProprietesActuScenarioEtalon = "COMPOSITES_ETALONACTUETAL";

            /// <summary>
            /// Fonctionnalité Composite réglement - accès aux règlements fournisseurs - COMPOSITES_REGLEMENTFOURNISSEUR

            /// </summary>
            public static readonly string ReglementFournisseur = "COMPOSITES_REGLEMENTFOURNISSEUR";

            /// <summary>
            /// Fonctionnalité Générer le fichier de licence pour les postes secondaires - 'COMPOSITES_LICSECGEN'

            /// </summary>
            public static readonly string GenererLicenceSecondaire = "COMPOSITES_LICSECGEN";

            /// <summary>
            /// Composite permettant de forcer un 'bascule en local' du poste client

            /// </summary>
            public static readonly string BasculeLocal = "COMPOSITES_LOC";

            /// <summary>
            /// Composite permettant d'éviter une 'bascule en local' du poste client

            /// </summary>
            public static readonly string BasculeReseau = "COMPOSITES_RES";

            /// <summary>
            /// Fonctionnalité Paramétrage des serveurs - 'COMPOSITES_ParamServeurs'

            /// </summary>
            public static readonly string ParamServeurs = "COMPOSITES_ParamServeurs";

            /// <summary>
            /// Fonctionnalité Page Support et Import et Export de tous les dossiers
            /// </summary>
            public static readonly string SupportEtEntreeHorsDossier = "COMPOSITES_SupportEtEntreeHorsDossier";

            /// <summary>
            /// Fonctionnalité Page Outils de revision dossier
            /// </summary>
            public static readonly string SupportOutilsRevisionDossier = "COMPOSITES_SupportOutilsRevisionDossier";

            /// <summary>
            /// Fonctionnalité Import PlanComptable - 'COMPOSITES_ImportPlanComptable'
            /// </summary>
            public static readonly string ImportPlanComptable = "COMPOSITES_ImportPlanComptable";

            /// <summary>
            /// Fonctionnalité Renumerotation hors dossier - 'COMPOSITES_RenumerotationDossier'
            /// </summary>
            public static readonly string RenumerotationDossier = "COMPOSITES_RenumerotationDossier";

            /// <summary>
            /// Fonctionnalité Sauvegarde en lot de dossiers - 'COMPOSITES_SauvegardeLotDossier'
            /// </summary>
            public static readonly string SauvegardeLotDossier = "COMPOSITES_SauvegardeLotDossier";

            /// <summary>
            /// Fonctionnalité - Accéder à la page d'import de Balance - 'COMPOSITES_InterfaceEntreeBalance'
            /// </summary>
            public static readonly string InterfaceEntreeBalance = "COMPOSITES_InterfaceEntreeBalance";

            /// <summary>
            /// Fonctionnalité - Accéder au paramétrage des sauvegardes individualisées - 'COMPOSITES_ParamSynchroCynebexIndiv'
            /// </summary>
            public static readonly string ParametrageCynebexSynchroIndiv = "COMPOSITES_ParamSynchroCynebexIndiv";

            /// <summary>
            /// Fonctionnalité - Accéder au paramétrage des intervalles de comptes - 'COMPOSITES_ParamIntervalleCompte'
            /// </summary>
            public static readonly string ParametrageIntervalleCompte = "COMPOSITES_ParamIntervalleCompte";

            /// <summary>
            /// Fonctionnalité - Accéder au paramétrage des comptes relevés bancaires - 'COMPOSITES_ParamCptReleveBancaire'
            /// </summary>
            public static readonly string ParametrageCptReleveBancaire = "COMPOSITES_ParamCptReleveBancaire";

            /// <summary>
            /// Fonctionnalité Composite de suppression d'écriture indépendamment de la page de saisie.
            /// </summary>
            public static readonly string SuppressionEcriture = "COMPOSITES_SuppressionEcriture";

            /// <summary>
            /// Fonctionnalité accès à l'extranet Client - 'COMPOSITES_AccesExtranetClient'
            /// </summary>
            public static readonly string AccesExtranetClient = "COMPOSITES_AccesExtranetClient";

            /// <summary>
            /// Fonctionnalité Composite - accès à l'harmonisation des paramétrages liste des dossiers - 'COMPOSITES_HarmonisationListeDossiers'

            /// </summary>
            public static readonly string HarmonisationListeDossiers = "COMPOSITES_HarmonisationListeDossiers";

            /// <summary>
            /// Fonctionnalité Accès à l'application ACTIVATIONUPDATER - 'COMPOSITES_ACTIVATIONUPDATER'

            /// </summary>
            public static readonly string ActivationUpdater = "COMPOSITES_ACTIVATIONUPDATER";

            /// <summary>
            /// Fonctionnalité Outil de simulation pour JAPE 'COMPOSITES_SpecificationAgricoleVolumetrie'
            /// </summary>
            public static readonly string SpecificationAgricoleVolumetrie = "COMPOSITES_SpecificationAgricoleVolumetrie";

            /// <summary>
            /// Fonctionnalité Outil de simulation - 'COMPOSITES_RevisionComptableVolumetrie'
            /// </summary>
            public static readonly string RevisionComptableVolumetrie = "COMPOSITES_RevisionComptableVolumetrie";

            /// <summary>
            /// Fonctionnalité Composite TDBOrdre
            /// </summary>
            public static readonly string TableauxDeBord = "COMPOSITES_TableauxDeBord";

            /// <summary>
            /// Fonctionnalité Composite accèder à la saisie de caisse par catégorie - 'COMPOSITES_AccesCategorieSaisieCaisse'
            /// </summary>
            public static readonly string AccesCategorieSaisieCaisse = "COMPOSITES_AccesCategorieSaisieCaisse";

            /// <summary>
            /// Fonctionnalité permettant d'accéder au générateur d'état depuis les pages d'administration des états d'une individualisation - 'COMPOSITES_AdministrationGenerateurEtat'
            /// </summary>
            public static readonly string AdministrationGenerateurEtatIndiv = "COMPOSITES_AdministrationGenerateurEtat";

            /// <summary>
            /// Fonctionnalité permettant de vérifier que l'utilisateur n'est pas un partenaire.
            /// </summary>
            public static readonly string NonPartenaire = $"COMPOSITES_{nameof(NonPartenaire)}";

            /// <summary>
            /// Fonctionnalité permettant de vérifier que l'utilisateur est un partenaire autonome.
            /// </summary>
            public static readonly string NonPartenaireAutonome = $"COMPOSITES_{nameof(NonPartenaireAutonome)}";

            /// <summary>
            /// Fonctionnalité qui teste que le dossier n'est pas une entrée dossier FAH.
            /// </summary>
            public static readonly string EstEntreeDossierNonFAH = $"COMPOSITES_{nameof(EstEntreeDossierNonFAH)}";

            /// <summary>
            /// Fonctionnalité qui teste que le dossier est une entrée dossier FAH.
            /// </summary>
            public static readonly string EstEntreeDossierFAH = $"COMPOSITES_{nameof(EstEntreeDossierFAH)}";

            /// <summary>
            /// Fonctionnalité qui teste que le dossier n'est pas une entrée dossier partenaire.
            /// </summary>
            public static readonly string EstEntreeDossierNonPartenaire = $"COMPOSITES_{nameof(EstEntreeDossierNonPartenaire)}";

            /// <summary>
            /// Fonctionnalité Page Support et Import et Export de tous les dossiers, sauf pour l'utilisateur FAH.
            /// </summary>
            public static readonly string SupportEtEntreeHorsDossierNonFAH = $"COMPOSITES_{nameof(SupportEtEntreeHorsDossierNonFAH)}";

            /// <summary>
            /// Fonctionnalité Page Support et Import et Export de tous les dossiers, sauf pour l'utilisateur non GC mais FAH.
            /// </summary>
            public static readonly string SupportEtEntreeHorsDossierNonFAHUniquementGC = $"COMPOSITES_{nameof(SupportEtEntreeHorsDossierNonFAHUniquementGC)}";

            /// <summary>
            /// Fonctionnalité Page Support et Import et Export de tous les dossiers de base de données, sauf pour l'utilisateur FAH.
            /// </summary>
            public static readonly string SupportBaseDonneesEtEntreeHorsDossierNonFah = $"COMPOSITES_{nameof(SupportBaseDonneesEtEntreeHorsDossierNonFah)}";

            /// <summary>
            /// Fonctionnalité Page Support et Import et Export de tous les dossiers, sauf pour l'utilisateur FAH, sauf si dossier individualisé.
            /// </summary>
            public static readonly string SupportEtEntreeHorsDossierNonFAHSaufIndivFAH = $"COMPOSITES_{nameof(SupportEtEntreeHorsDossierNonFAHSaufIndivFAH)}";

            /// <summary>
            /// Fonctionnalité permettant de vérifier que l'utilisateur n'est pas un partenaire.
            /// </summary>
            public static readonly string ActualisationImmosStocks = $"COMPOSITES_{nameof(ActualisationImmosStocks)}";

            /// <summary>
            /// Fonctionnalité permettant de faire apparaitre les exercices non-partenaires.
            /// </summary>
            public static readonly string ExercicesNonPartenaire = $"COMPOSITES_{nameof(ExercicesNonPartenaire)}";

            /// <summary>
            /// Fonctionnalité permettant de faire apparaitre le bouton modifier exercice dans les exercices.
            /// </summary>
            public static readonly string ModifierExercice = $"COMPOSITES_{nameof(ModifierExercice)}";

            /// <summary>
            /// Fonctionnalité Préférences outils collaboratif - 'COMPOSITES_PreferencesOutilsCollaboratif'
            /// </summary>
            public static readonly string PreferencesOutilsCollaboratif = "COMPOSITES_PreferencesOutilsCollaboratif";

            /// <summary>
            /// Fonctionnalité Préférences compta en ligne - 'COMPOSITES_PreferencesComptabiliteEnLigne'
            /// </summary>
            public static readonly string PreferencesComptabiliteEnLigne = "COMPOSITES_PreferencesComptabiliteEnLigne";

            /// <summary>
            /// Fonctionnalité Préférences - 'COMPOSITES_PreferencesImportParametrable'
            /// </summary>
            public static readonly string PreferencesImportParametrable = "COMPOSITES_PreferencesImportParametrable";

            /// <summary>
            /// Fonctionnalité Préférences AC gestion - 'COMPOSITES_DroitVehiculerClePI'
            /// </summary>
            public static readonly string DroitVehiculerClePI = "COMPOSITES_DroitVehiculerClePI";

            /// <summary>
            /// Fonctionnalité Préférences Cynebex Fact - 'COMPOSITES_PreferencesCynebexFact'
            /// </summary>
            public static readonly string PreferencesCynebexFact = "COMPOSITES_PreferencesCynebexFact";

            /// <summary>
            /// Fonctionnalité ElreNex accès par menu - 'COMPOSITES_ElreNexAcces'
            /// </summary>
            public static readonly string ElreNexAcces = "COMPOSITES_ElreNexAcces";

            /// <summary>
            /// Fonctionnalité ElreNex Méthode de publication des paramètrages - 'COMPOSITES_ElreNexPublicationParametrageEtalon'
            /// </summary>
            public static readonly string ElreNexPublicationParametrageEtalon = "COMPOSITES_ElreNexPublicationParametrageEtalon";

            /// <summary>
            /// Fonctionnalité ElreNex Méthode de publication des paramètrages - 'COMPOSITES_ElreNexPublicationParametrageDossier'
            /// </summary>
            public static readonly string ElreNexPublicationParametrageDossier = "COMPOSITES_ElreNexPublicationParametrageDossier";

            /// <summary>
            /// Fonctionnalité ElreNex Méthode de publication des paramètrages - 'COMPOSITES_ElreNexAccesInitDomaine'
            /// </summary>
            public static readonly string ElreNexAccesInitDomaine = "COMPOSITES_ElreNexAccesInitDomaine";

            /// <summary>
            /// Droit d'accès a l'espace e-Facture - 'COMPOSITES_EFactureAcces'

            /// </summary>
            public static readonly string EFactureAcces = "COMPOSITES_EFactureAcces";

            /// <summary>
            /// Droit Partenaire, validation des écritures - 'COMPOSITES_AdminModePartenaire'
            /// </summary>
            public static readonly string AdminModePartenaire = "COMPOSITES_AdminModePartenaire";

            /// <summary>
            /// Droit d'accès aux sites interface mobile - 'COMPOSITES_AccesSiteInterfaceMobile'
            /// </summary>
            public static readonly string AccesSiteInterfaceMobile = "COMPOSITES_AccesSiteInterfaceMobile";

            /// <summary>
            /// Droit d'accès aux outils en ligne - 'COMPOSITES_AccesOutilsEnLigne'
            /// </summary>
            public static readonly string AccesOutilsEnLigne = "COMPOSITES_AccesOutilsEnLigne";

            /// <summary>
            /// Droit d'accès à la fonction de republication des concepts du module collaboratif à partir de l'administration des dossiers
            /// </summary>
            public static readonly string AccesRepublierConceptsCollaboratifHorsDossier = "COMPOSITES_AccesRepublierConceptsCollaboratifHorsDossier";

            /// <summary>
            /// Droit d'accès au service référence échange envoyer recevoir - 'COMPOSITES_EnvoyerRecevoirCollaboratif'
            /// </summary>
            public static readonly string AccesEnvoyerRecevoirCollaboratif = "COMPOSITES_EnvoyerRecevoirCollaboratif";

            /// <summary>
            /// Droit d'accès au service référence échange publication
            /// </summary>
            public static readonly string AccesPublicationsCollaboratif = "COMPOSITES_AccesPublicationsCollaboratif";

            /// <summary>
            /// Droit d'accès au service référence échange envoyer vers un prestataire - 'COMPOSITES_AccesEnvoyerEchangePrestataire'
            /// </summary>
            public static readonly string AccesEnvoyerEchangePrestataire = "COMPOSITES_AccesEnvoyerEchangePrestataire";

            /// <summary>
            /// Droit d'accès au service référence échange reception de documents - 'COMPOSITES_AccesRecevoirEchangePrestataire'
            /// </summary>
            public static readonly string AccesRecevoirEchangePrestataire = "COMPOSITES_AccesRecevoirEchangePrestataire";

            /// <summary>
            /// Droit d'accès au service référence échange historique des synchronisations - 'COMPOSITES_AccesHistoriqueSynchronisations'
            /// </summary>
            public static readonly string AccesHistoriqueSynchronisations = "COMPOSITES_AccesHistoriqueSynchronisations";

            /// <summary>
            /// Droit d'accès au service référence échange historique des synchronisations client ou auxiliaire autonome
            /// </summary>
            public static readonly string AccesHistoriqueSynchronisationsClientsAutonomesAuxiliaires = $"COMPOSITES_{nameof(AccesHistoriqueSynchronisationsClientsAutonomesAuxiliaires)}";

            /// <summary>
            /// Droit d'accès aux interface d'entrée format windows - 'COMPOSITES_AccesInterfaceEntreeFormatWindows'
            /// </summary>
            public static readonly string AccesInterfaceEntreeFormatWindows = "COMPOSITES_AccesInterfaceEntreeFormatWindows";

            /// <summary>
            /// Droit d'accès aux interface d'entrée consolidation - 'COMPOSITES_AccesInterfaceEntreeConsolidationEntree'
            /// </summary>
            public static readonly string AccesInterfaceEntreeConsolidationEntree = "COMPOSITES_AccesInterfaceEntreeConsolidationEntree";

            /// <summary>
            /// Droit d'accès aux interface de sortie pour les écritures - 'COMPOSITES_AccesInterfaceSortieEcritures'
            /// </summary>
            public static readonly string AccesInterfaceSortieEcritures = "COMPOSITES_AccesInterfaceSortieEcritures";

            /// <summary>
            /// Droit d'accès aux interface de sortie consolidation - 'COMPOSITES_AccesInterfaceSortieConsolidationSortie'
            /// </summary>
            public static readonly string AccesInterfaceSortieConsolidationSortie = "COMPOSITES_AccesInterfaceSortieConsolidationSortie";

            /// <summary>
            /// Droit d'accès au paramétré de la purge de l'historique des suppression - 'COMPOSITES_AccesPurgeHistoriqueSuppression'
            /// </summary>
            public static readonly string AccesPurgeHistoriqueSuppression = "COMPOSITES_AccesPurgeHistoriqueSuppression";

            /// <summary>
            /// Droit d'accès au paramétré des rubriques et catégories de saisie de caisse - 'COMPOSITES_AccesParamRubriquesCategories'
            /// </summary>
            public static readonly string AccesParamRubriquesCategories = "COMPOSITES_AccesParamRubriquesCategories";

            /// <summary>
            /// Fonctionnalité qui teste si l'utilisateur est un partenaire.
            /// </summary>
            public static readonly string ModePartenaire = $"COMPOSITES_{nameof(ModePartenaire)}";

            /// <summary>
            /// Fonctionnalité qui teste si l'utilisateur est un utilisateur externe.
            /// </summary>
            public static readonly string EstUtilisateurExterne = $"COMPOSITES_{nameof(EstUtilisateurExterne)}";

            /// <summary>
            /// Fonctionnalité Accès au mes éditions de l'ancien système - 'COMPOSITES_AccesMesEditionsAncienSysteme'
            /// </summary>
            public static readonly string AccesMesEditionsAncienSysteme = "COMPOSITES_AccesMesEditionsAncienSysteme";

            /// <summary>
            /// Fonctionnalité Accès au Mes Editions - 'COMPOSITES_AccesMesEditions'
            /// </summary>
            public static readonly string AccesMesEditions = "COMPOSITES_AccesMesEditions";

            /// <summary>
            /// Fonctionnalité Accès au Dossier Archivé de Service - 'COMPOSITES_AccesDAS2'
            /// </summary>
            public static readonly string AccesDAS2 = "COMPOSITES_AccesDAS2";

            /// <summary>
            /// Fonctionnalité Accès à la bannette documents externe - 'COMPOSITES_DocumentBannette'
            /// </summary>
            public static readonly string AccessBannetteDocument = "COMPOSITES_DocumentBannette";

            /// <summary>
            /// Fonctionnalité Accès à la page Mes banques - 'COMPOSITES_MesBanques'
            /// </summary>
            public static readonly string AccesMesBanques = "COMPOSITES_MesBanques";

            /// <summary>
            /// Fonctionnalité Envoyer les documents précédemment collectés - 'FWRECEVPREST'
            /// </summary>
            public static readonly string CynebexFactRecevoirPrestataire = "COMPOSITES_CynebexFactRecevoirPrestataire";

            /// <summary>
            /// Fonctionnalité Accéder à l'espace de collecte des documents - 'FWACCESPREST'
            /// </summary>
            public static readonly string CynebexFactAccesSitePrestataire = "COMPOSITES_CynebexFactAccesSitePrestataire";

            /// <summary>
            /// Fonctionnalité Envoyer les documents précédemment collectés - 'FWRECEVPART'
            /// </summary>
            public static readonly string CynebexFactRecevoirPartenaire = "COMPOSITES_CynebexFactRecevoirPartenaire";

            /// <summary>
            /// Fonctionnalité Accéder à l'espace de collecte des documents - 'FWACCESPART'
            /// </summary>
            public static readonly string CynebexFactAccesSitePartenaire = "COMPOSITES_CynebexFactAccesSitePartenaire";

            /// <summary>
            /// Fonctionnalité Paramétrer les TVA depuis HPartenaire - 'COMPOSITES_ParametresCodesTVAHorsPartenaire'
            /// </summary>
            public static readonly string ParametresCodesTVAHorsPartenaire = "COMPOSITES_ParametresCodesTVAHorsPartenaire";

            /// <summary>
            /// Fonctionnalité Deceler - 'COMPOSITES_DeclotureImmo'
            /// </summary>
            public static readonly string DeclotureImmo = "COMPOSITES_DeclotureImmo";

            /// <summary>
            /// Fonctionnalité Deceler - 'COMPOSITES_DeclotureStock'
            /// </summary>
            public static readonly string DeclotureStock = "COMPOSITES_DeclotureStock";

            /// <summary>
            /// Fonctionnalité Annuler tel - 'COMPOSITES_AnnulerTeletransmission'
            /// </summary>
            public static readonly string AnnulerTeletransmission = "COMPOSITES_AnnulerTeletransmission";

            /// <summary>
            /// Fonctionnalité Annuler la suppression donnees module - 'COMPOSITES_AnnulerSuppressionDonneesModule'
            /// </summary>
            public static readonly string AnnulerSuppressionDonneesModule = "COMPOSITES_AnnulerSuppressionDonneesModule";

            /// <summary>
            /// Fonctionnalité Harmonisation a nouveaux - 'COMPOSITES_HarmonisationANouveaux'
            /// </summary>
            public static readonly string HarmonisationANouveaux = "COMPOSITES_HarmonisationANouveaux";

            /// <summary>
            /// Fonctionnalité Type de convention - 'COMPOSITES_TypeConvention'
            /// </summary>
            public static readonly string TypeConvention = "COMPOSITES_TypeConvention";

            /// <summary>
            /// Fonctionnalité composite activant le lien de la gestion du dossier depuis le support - 'COMPOSITES_GestionDossierSupport'
            /// </summary>
            public static readonly string GestionDossierSupport = "COMPOSITES_GestionDossierSupport";

            /// <summary>
            /// Fonctionnalité composite permettant d'accéder à la fonctionnalité de publication BELLATRO Live - 'COMPOSITES_GestionDossierSupport_PublicationTortaliaLive'
            /// </summary>
            public static readonly string PublicationTortaliaLive = GestionDossierSupport + "_" + nameof(PublicationTortaliaLive);

            /// <summary>
            /// Fonctionnalité composite permettant d'accéder à la page de migration des module immobilisations JAF-Web vers WebSite - 'COMPOSITES_MigrationImmobilisationsVersWeb'

            /// </summary>
            public static readonly string MigrationImmobilisationsVersWeb = "COMPOSITES_MigrationImmobilisationsVersWeb";

            /// <summary>
            /// Fonctionnalité composite permettant d'accéder à la page de migration des module immobilisations JAF-Web vers WebSite depuis le support - 'COMPOSITES_MigrationImmobilisationsVersWebSupport'

            /// </summary>
            public static readonly string MigrationImmobilisationsVersWebSupport = "COMPOSITES_MigrationImmobilisationsVersWebSupport";

            /// <summary>
            /// Fonctionnalité composite permettant de transferer les données du module immobilisations WEB vers Delphi

            /// </summary>
            public static readonly string TransfertEcrituresImmobilisationsWeb = "COMPOSITES_TransfertEcrituresImmobilisationsWeb";

            /// <summary>
            /// Fonctionnalité retournant vers l'application Web isasio en prenant compte du module immobilisations WEB branché.

            /// </summary>
            public static readonly string ModuleImmobilisationsWeb = "COMPOSITES_ModuleImmobilisationsWeb";

            /// <summary>
            /// Fonctionnalité retournant vers l'application Web isasio en prenant compte du module immobilisations Delphi branché.

            /// </summary>
            public static readonly string ModuleImmobilisationsDelphi = "COMPOSITES_ModuleImmobilisationsDelphi";

            /// <summary>
            /// Fonctionnalité Deceler - 'COMPOSITES_GestionDossierSupportSUPPEXADM'
            /// </summary>
            public static readonly string SuppressionExerciceHorsEntreprise = GestionDossierSupport + "SUPPEXADM";

            /// <summary>
            /// Fonctionnalité 'GestionDossierSupport' récupérer le fichier PDF disponible sur le BBS - 'COMPOSITES_GestionDossierSupportRecuperationDocumentsEnLigneDossier'
            /// </summary>
            public static readonly string RecuperationDocumentsEnLigneDossier = GestionDossierSupport + nameof(RecuperationDocumentsEnLigneDossier);

            /// <summary>
            /// Fonctionnalité 'GestionDossierSupport' récupérer les fichier PDF disponibles sur le BBS - 'COMPOSITES_GestionDossierSupportRecuperationDocumentsEnLigneMultiDossier'
            /// </summary>
            public static readonly string RecuperationDocumentsEnLigneMultiDossier = GestionDossierSupport + nameof(RecuperationDocumentsEnLigneMultiDossier);

            /// <summary>
            /// Fonctionnalité Migrer les documents dans GEF vers PlateFormeDocument - 'COMPOSITES_MigrerDocumentsGEFversPFD'
            /// </summary>
            public static readonly string MigrerDocumentsGEFversPFD = "COMPOSITES_MigrerDocumentsGEFversPFD";

            /// <summary>
            /// Fonctionnalité Composite "Changement mot de passe ayant le droit COMPOSITES_MODPERSO" - 'COMPOSITES_ChangementMotDePassePersonnelIndiv'
            /// </summary>
            public static readonly string ChangementMotDePassePersonnelIndiv = "COMPOSITES_ChangementMotDePassePersonnelIndiv";
        }

        /// <summary>
        /// Utilitaires splits its codes between work done inside an open dossier and work done
        /// outside one. The split is in the C# path only.
        /// </summary>
        public static class Utilitaires
        {
            /// <summary>
            /// Maintenance "00000129" and Isamaint "00000130" are separate codes, even though both
            /// comments name the 'Maintenance' utility.
            /// </summary>
            public static class UtilitairesDossier
            {
                /// <summary>
                /// Fonctionnalité Acceder à l'utilitaire 'Maintenance' - '00000129'
                /// Groupe de php
                /// </summary>
                public static readonly string Maintenance = "00000129";

                /// <summary>
                /// Fonctionnalité Acceder à l'utilitaire 'Maintenance' - '00000130'
                /// </summary>
                public static readonly string Isamaint = "00000130";

                /// <summary>
                /// Fonctionnalité Acceder aux utilitaires de maintenances - '00002026'
                /// </summary>
                public static readonly string UtilitairesMaintenances = "00002026";

                /// <summary>
                /// Fonctionnalité Accéder à l'outil 'Analyser les verrous' - '00002027'
                /// </summary>
                public static readonly string AnalyserVerrous = "00002027";

                /// <summary>
                /// Fonctionnalité Supprimer les pannes de transferts - '00002028'
                /// </summary>
                public static readonly string SupprimerPannes = "00002028";

                /// <summary>
                /// Fonctionnalité Visualiser les personnes connectées - '00002029'
                /// </summary>
                public static readonly string VisualiserPersonnesConnectees = "00002029";

                /// <summary>
                /// Fonctionnalité Recalculer les états - '00002030'
                /// </summary>
                public static readonly string ForcerRecalculEtats = "00002030";

                /// <summary>
                /// Fonctionnalité Supprimer les comptes INUTILISES - '00002032'
                /// </summary>
                public static readonly string SupprimerComptesInutilises = "00002032";
                /// <summary>
                /// Fonctionnalité Utilitaire Modifier le type d'un compte - '00000476'
                /// </summary>
                public static readonly string UtilitaireModifierTypeCompte = "00000476";
            }

            /// <summary>
            /// MajGroupeeLiensEtalons holds "00000318", the same value as
            /// Parametres.ParametreMAJEtalonGroupe. A right granted under either name covers both.
            /// </summary>
            public static class UtilitairesHorsDossier
            {
                /// <summary>
                /// Fonctionnalité Mise à jour des liens à l'étalon groupé - '00000318'
                /// </summary>
                public static readonly string MajGroupeeLiensEtalons = "00000318";

                /// <summary>
                /// Fonctionnalité Accéder à la page statut du dossier - '00000310'
                /// </summary>
                public static readonly string StatutDossier = "00000310";

                /// <summary>
                /// Fonctionnalité Accéder au changement en lot des statuts - '00000311'
                /// </summary>
                public static readonly string ChangementStatutLot = "00000311";

                /// <summary>
                /// Fonctionnalité Ouvrir la page utilitaire des statistiques écritures - '00000335'
                /// </summary>
                public static readonly string StatistiquesEcritures = "00000335";

                /// <summary>
                /// Fonctionnalité Ouvrir la page contenant les utilitaires à effectuer sur la base - '00000372'
                /// </summary>
                public static readonly string OutilsSurBase = "00000372";

                /// <summary>
                /// Fonctionnalité Duplication des dossiers - '00002282'
                /// </summary>
                public static readonly string DuplicationDossier = "00002282";

                /// <summary>
                /// Fonctionnalité Accéder à la page d'utilitaires Support, page permettant la purge de l'historique des suppression - 'PURHISSUP'
                /// </summary>
                public static readonly string PurgeHistoriqueSuppression = "PURHISSUP";

                /// <summary>
                /// Fonctionnalité Accéder au paramétrage des tableaux de bord transverse - 'CONSULTTAPT'
                /// </summary>
                public static readonly string TableauDeBordParametrageTransverse = "CONSULTTAPT";

                /// <summary>
                /// Fonctionnalité Défusion de dossier - "DEFDOSGC"
                /// </summary>
                public static readonly string DefusionDossierGc = "DEFDOSGC";
            }
        }
    }
}
