namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.Data;
    using System;
    using Lanlavik.Progiciel.Data;

    /// <summary>
    /// Classe listant les identifiants d'erreurs métier du projet
    /// </summary>
    public class BusinessErrorKindsCFGIP : BusinessErrorKinds
    {
        /// <summary>
        /// The private constructor means the class is never instantiated; it only exposes static
        /// error identifiers.
        /// </summary>
        private BusinessErrorKindsCFGIP()
        { }

        /// <summary>
        /// Each base is computed from the one before it, so these field initializers must stay in
        /// textual order, because static initializers run top to bottom and a base declared later
        /// would still read zero here.
        /// </summary>
        private static readonly int sqlErreursBase = GetNewBaseId(ApplicationsBusinessErrorKinds.CFGIPBase, 1, 10);

        /// <summary>
        /// The second and third arguments mirror the region headings: an offset from the SQL base
        /// and the size of the block, so 11 with 100 covers the range 11 to 110.
        /// </summary>
        private static readonly int _diversErreursBase = GetNewBaseId(sqlErreursBase, 11, 100);

        /// <summary>
        /// Rights errors follow the miscellaneous block: offset 111, size 100, giving 111 to 210.
        /// </summary>
        private static readonly int _droitsErreursBase = GetNewBaseId(sqlErreursBase, 111, 100);

        private static readonly int _utilisateursErreursBase = GetNewBaseId(sqlErreursBase, 211, 100);

        /// <summary>
        /// Payment errors take offset 311 with 100 slots, ending at 410 just before the currency
        /// block at 411.
        /// </summary>
        private static readonly int _baseReglements = GetNewBaseId(sqlErreursBase,311,100);

        private static readonly int _devisesErreursBase = GetNewBaseId(sqlErreursBase, 411, 100);

        /// <summary>
        /// The scope block is only 50 wide (511 to 560), so the third-party block starts at 561
        /// rather than 611.
        /// </summary>
        private static readonly int _perimetreErreursBase = GetNewBaseId(sqlErreursBase, 511, 50);

        private static readonly int _tiersErreursBase = GetNewBaseId(sqlErreursBase, 561, 100);

        /// <summary>
        /// Deposit-slip errors use 661 to 710; the payment region below draws identifiers from this
        /// base as well as from the payment base.
        /// </summary>
        private static readonly int _bordereauReglementErreurbases = GetNewBaseId(sqlErreursBase, 661, 50);

        private static readonly int _transactionAvoirErreurbases = GetNewBaseId(sqlErreursBase, 711, 50);

        private static readonly int _operationAvoirErreurbases = GetNewBaseId(sqlErreursBase, 761, 50);

        /// <summary>
        /// Offset 811 with 50 slots ends at 860; 861 to 910 is not assigned to any base here.
        /// </summary>
        private static readonly int _affectationExtraComptableErreurbases = GetNewBaseId(sqlErreursBase, 811, 50);

        /// <summary>
        /// A new block must begin above the last range in use and must not overlap any existing
        /// offset and size pair, otherwise two errors would share one identifier.
        /// </summary>
        private static readonly int _apiErreursBase = GetNewBaseId(sqlErreursBase, 911, 50);

        #region ErreursSql 1 à 10

        /// <summary>
        /// Erreur de contrainte SQL
        /// </summary>
        public static readonly int SqlConstraint = GetNewId(sqlErreursBase, 1);

        /// <summary>
        /// Erreur SQL personnalisée 
        /// </summary>
        public static readonly int SqlCustomError = GetNewId(sqlErreursBase, 2);

        /// <summary>
        /// Erreur de clef étrangère SQL
        /// </summary>
        public static readonly int SqlForeignKey = GetNewId(sqlErreursBase, 3);

        /// <summary>
        /// Erreur de clef primaire SQL
        /// </summary>
        public static readonly int SqlPrimaryKey = GetNewId(sqlErreursBase, 4);

        /// <summary>
        /// Autre type d'erreur SQL
        /// </summary>
        public static readonly int SqlOther = GetNewId(sqlErreursBase, 5);

        #endregion

        #region Erreurs divers 11 à 110

        /// <summary>
        /// Code APE deuxieme indice inexistant
        /// </summary>
        public static readonly int APE2Inexistant = GetNewId(_diversErreursBase, 1);

        /// <summary>
        /// Code categorie de revenu inexistante
        /// </summary>
        public static readonly int CategorieRevenuInexistante = GetNewId(_diversErreursBase, 2);

        /// <summary>
        /// Code regime fiscal inexistant
        /// </summary>
        public static readonly int RegimeFiscalInexistant = GetNewId(_diversErreursBase, 3);

        /// <summary>
        /// Code CPF inexistant
        /// </summary>
        public static readonly int CPFInexistant = GetNewId(_diversErreursBase, 4);

        /// <summary>
        /// Code titre inexistant
        /// </summary>
        public static readonly int TitreInexistant = GetNewId(_diversErreursBase, 5);

        /// <summary>
        /// Code Titre récupéré lors de la recherche d'id max est déjà utilisé
        /// </summary>
        public static readonly int TitreUtilise = GetNewId(_diversErreursBase, 6);

        /// <summary>
        /// Une erreur s'est produite lors de la validation
        /// </summary>
        public static readonly int ErreurValidation = GetNewId(_diversErreursBase, 7);

        /// <summary>
        /// ErreurCopieFichierSQL
        /// </summary>
        public static readonly int ErreurCopieFichierSQL = GetNewId(_diversErreursBase, 8);

        /// <summary>
        /// The second argument of GetNewId is the position inside its block; positions must stay
        /// unique within a base and should never be renumbered, because callers may compare the
        /// resulting values.
        /// </summary>
        public static readonly int NAFUInexistant = GetNewId(_diversErreursBase, 9);
        public static readonly int FonctionInterlocuteurInexistante = GetNewId(_diversErreursBase, 10);

        /// <summary>
        /// Categorie Juridique Inexistante
        /// </summary>
        public static readonly int CategorieJuridiqueInexistante = GetNewId(_diversErreursBase, 11);

        /// <summary>
        /// Type Dossier Inexistant
        /// </summary>
        public static readonly int TypeDossierInexistant = GetNewId(_diversErreursBase, 12);

        /// <summary>
        /// Mode Tenue Compta Inexistant
        /// </summary>
        public static readonly int ModeTenueComptaInexistant = GetNewId(_diversErreursBase, 13);

        /// <summary>
        /// Type Compta Client Inexistant
        /// </summary>        
        public static readonly int TypeComptaClientInexistant = GetNewId(_diversErreursBase, 14);

        /// <summary>
        /// Categorie Service Inexistante
        /// </summary>
        public static readonly int CategorieServiceInexistante = GetNewId(_diversErreursBase, 15);

        /// <summary>
        /// Activité deja Utilisé
        /// </summary>
        public static readonly int ActiviteDejaUtilisee = GetNewId(_diversErreursBase, 16);

        /// <summary>
        /// Le client ne gère pas cette activite
        /// </summary>
        public static readonly int NeGerePas = GetNewId(_diversErreursBase, 17);

        /// <summary>
        /// Objet déjà utilisé
        /// </summary>
        public static readonly int DejaUtilise = GetNewId(_diversErreursBase, 18);

		/// <summary>
		/// These identifiers continue the miscellaneous numbering; a new miscellaneous error takes
		/// the next free position, which is 29 here.
		/// </summary>
		public static readonly int BasculeLocalReseauErreur = GetNewId(_diversErreursBase, 19);
        public static readonly int SauvegardeErreur = GetNewId(_diversErreursBase, 20);

        public static readonly int ErreurDatasetLabel = GetNewId(_diversErreursBase, 21);

        /// <summary>
        /// Paramètre absent ou incohérent dans la gestion d'envoi de mail
        /// </summary>
        public static readonly int ErreurParamMail = GetNewId(_diversErreursBase,22);

        public static readonly int ErreurParamsEnClairSSO = GetNewId(_diversErreursBase, 23);

        public static readonly int ErreurParamsClefSecuriteSSO = GetNewId(_diversErreursBase, 24);

        public static readonly int ErreurFabriqueNoninstanciee = GetNewId(_diversErreursBase, 25);

        /// <summary>
        /// Erreur webservice
        /// </summary>
        public static readonly int ErreurWebService = GetNewId(_diversErreursBase, 26);

        public static readonly int ErreurCodeDossierVide = GetNewId(_diversErreursBase, 27);

        public static readonly int ErreurParametreNonValide = GetNewId(_diversErreursBase, 28);

        /// <summary>
        /// This entry is built from the rights base, not the miscellaneous base, even though it
        /// sits in the miscellaneous region; its value falls in the rights range.
        /// </summary>
        public static readonly int ErreurEnregistrementRapport = GetNewId(_droitsErreursBase, 29);

        #endregion

        #region Erreurs droits utilisateurs 111 à 210
        /// <summary>
        /// Le code role saisi est déjà utilisé
        /// </summary>
        public static readonly int CodeRoleDejaUtilise = GetNewId(_droitsErreursBase, 1);

        /// <summary>
        /// Accès sans code de role
        /// </summary>
        public static readonly int CodeRoleVide = GetNewId(_droitsErreursBase, 2);

        /// <summary>
        /// Accès sans nom de role
        /// </summary>
        public static readonly int LibelleRoleVide = GetNewId(_droitsErreursBase, 3);

        /// <summary>
        /// Le role ne peut pas être supprimé car il est utilisé par des
        /// utilisateurs
        /// </summary>
        public static readonly int RoleUtiliseParUtilisateur = GetNewId(_droitsErreursBase, 4);

        /// <summary>
        /// Le rôle récupéré lors de la recherche d'id max n'existe pas
        /// </summary>
        public static readonly int RoleInexistant = GetNewId(_droitsErreursBase, 5);

        /// <summary>
        /// Les paramètres fournis par l'authentificateur sont incohérents
        /// </summary>
        public static readonly int LicenceIncoherente = GetNewId(_droitsErreursBase, 6);

        #endregion

        #region BusinessErrorKinds Utilisateur sur la plage 211à310
        /// <summary>
        /// Le login est obligatoire
        /// </summary>
        public static readonly int LoginObligatoire = GetNewId(_utilisateursErreursBase, 1);
        /// <summary>
        /// Le login de l'utilisateur est deja utilisé
        /// </summary>
        public static readonly int LoginDejaUtilise = GetNewId(_utilisateursErreursBase, 2);

        /// <summary>
        /// Further user errors continue at position 4 of the user base.
        /// </summary>
        public static readonly int InformationsUtilisateurManquantes = GetNewId(_utilisateursErreursBase, 3);

        #endregion Erreur Users

        #region Base Réglements

        /// <summary>
        /// PrelevementSEPAAucunEtatSeq
        /// </summary>
        public static readonly int PrelevementSEPAAucunEtatSeq = GetNewId(_baseReglements, 1);
        /// <summary>
        /// PrelevementSEPAFichierXSDAbsent
        /// </summary>
        public static readonly int PrelevementSEPAFichierXSDAbsent = GetNewId(_baseReglements, 2);
        /// <summary>
        /// PrelevementSEPAOrdreSequence
        /// </summary>
        public static readonly int PrelevementSEPAOrdreSequence = GetNewId(_baseReglements, 3);
        /// <summary>
        /// PrelevementSEPABICInvalide
        /// </summary>
        public static readonly int PrelevementSEPABICInvalide = GetNewId(_baseReglements, 4);
        /// <summary>
        /// PrelevementSEPAIBANInvalide
        /// </summary>
        public static readonly int PrelevementSEPAIBANInvalide = GetNewId(_baseReglements, 5);
        /// <summary>
        /// PrelevementSEPAChaineVide
        /// </summary>
        public static readonly int PrelevementSEPAChaineVide = GetNewId(_baseReglements, 6);
        /// <summary>
        /// PrelevementSEPAChaineTropGrande
        /// </summary>
        public static readonly int PrelevementSEPAChaineTropGrande = GetNewId(_baseReglements, 7);

        /// <summary>
        /// ReglementPayeurObligatoire
        /// </summary>
        public static readonly int ReglementPayeurObligatoire = GetNewId(_baseReglements, 8);
        /// <summary>
        /// ReglementLibelleTiersPayeurObligatoire
        /// </summary>
        public static readonly int ReglementLibelleTiersPayeurObligatoire = GetNewId(_baseReglements, 9);
        /// <summary>
        /// ReglementLibelleTiersPayeurTropLong
        /// </summary>
        public static readonly int ReglementLibelleTiersPayeurTropLong = GetNewId(_baseReglements, 10);
        /// <summary>
        /// ReglementModeReglementObligatoire
        /// </summary>
        public static readonly int ReglementModeReglementObligatoire = GetNewId(_baseReglements, 11);
        /// <summary>
        /// ReglementEntrepriseFacturanteObligatoire
        /// </summary>
        public static readonly int ReglementEntrepriseFacturanteObligatoire = GetNewId(_baseReglements, 12);
        /// <summary>
        /// ReglementMontantReglementInterdit
        /// </summary>
        public static readonly int ReglementMontantReglementInterdit = GetNewId(_baseReglements, 13);
        /// <summary>
        /// ReglementDeviseObligatoire
        /// </summary>
        public static readonly int ReglementDeviseObligatoire = GetNewId(_baseReglements, 14);
        /// <summary>
        /// ReglementMontantTropRegleNegatifInterdit
        /// </summary>
        public static readonly int ReglementMontantTropRegleNegatifInterdit = GetNewId(_baseReglements, 15);
        /// <summary>
        /// ReglementCompteBanqueObligatoire
        /// </summary>
        public static readonly int ReglementCompteBanqueObligatoire = GetNewId(_baseReglements, 16);
        /// <summary>
        /// ReglementReglementNonEqulibre
        /// </summary>
        public static readonly int ReglementReglementNonEqulibre = GetNewId(_baseReglements, 17);
        /// <summary>
        /// ReglementNrReglementIncorrect
        /// </summary>
        public static readonly int ReglementNrReglementIncorrect = GetNewId(_baseReglements, 18);
        /// <summary>
        /// ReglementIdObligatoire
        /// </summary>
        public static readonly int ReglementIdObligatoire = GetNewId(_baseReglements, 19);
        /// <summary>
        /// ReglementMontantAffectationInterdit
        /// </summary>
        public static readonly int ReglementMontantAffectationInterdit = GetNewId(_baseReglements, 20);
        /// <summary>
        /// ReglementEcheanceDoublon
        /// </summary>
        public static readonly int ReglementEcheanceDoublon = GetNewId(_baseReglements, 21);
        /// <summary>
        /// ReglementMontantTotalAffectationIncorrect
        /// </summary>
        public static readonly int ReglementMontantTotalAffectationIncorrect = GetNewId(_baseReglements, 22);
        /// <summary>
        /// ReglementAffectationIdObligatoire
        /// </summary>
        public static readonly int ReglementAffectationIdObligatoire = GetNewId(_baseReglements, 23);
        /// <summary>
        /// ReglementAffectationEcheanceIdObligatoire
        /// </summary>
        public static readonly int ReglementAffectationEcheanceIdObligatoire = GetNewId(_baseReglements, 24);
        /// <summary>
        /// ReglementAffectationDateAnterieure
        /// </summary>
        public static readonly int ReglementAffectationDateAnterieure = GetNewId(_baseReglements, 25);
        /// <summary>
        /// ReglementAffectationEcheanceInexistante
        /// </summary>
        public static readonly int ReglementAffectationEcheanceInexistante = GetNewId(_baseReglements, 26);
        /// <summary>
        /// ReglementAffectationMultiSociete
        /// </summary>
        public static readonly int ReglementAffectationMultiSociete = GetNewId(_baseReglements, 27);
        /// <summary>
        /// ReglementModificationAffectationAutreReglement
        /// </summary>
        public static readonly int ReglementModificationAffectationAutreReglement = GetNewId(_baseReglements, 28);
        /// <summary>
        /// NrReglementModificationInterdite
        /// </summary>
        public static readonly int NrReglementModificationInterdite = GetNewId(_baseReglements, 29);
        /// <summary>
        /// ReglementSurAffectationEcheance
        /// </summary>
        public static readonly int ReglementSurAffectationEcheance = GetNewId(_baseReglements, 30);
        /// <summary>
        /// ReglementAffecteBordereauMajInterdite
        /// </summary>
        public static readonly int ReglementAffecteBordereauMajInterdite = GetNewId(_baseReglements, 31);
        /// <summary>
        /// ReglementAffecteBordereauCreationInterdite
        /// </summary>
        public static readonly int ReglementAffecteBordereauCreationInterdite = GetNewId(_baseReglements, 32);

        /// <summary>
        /// BordereauEntrepriseDifferente
        /// </summary>
        public static readonly int BordereauEntrepriseDifferente = GetNewId(_bordereauReglementErreurbases, 1);
        /// <summary>
        /// BordereauModeReglementDifferent
        /// </summary>
        public static readonly int BordereauModeReglementDifferent = GetNewId(_bordereauReglementErreurbases, 2);
        /// <summary>
        /// BordereauDeviseDifferente
        /// </summary>
        public static readonly int BordereauDeviseDifferente = GetNewId(_bordereauReglementErreurbases, 3);
        /// <summary>
        /// BordereauCompteBanqueDifferent
        /// </summary>
        public static readonly int BordereauCompteBanqueDifferent = GetNewId(_bordereauReglementErreurbases, 4);
        /// <summary>
        /// BordereauMontantTotalDifferent
        /// </summary>
        public static readonly int BordereauMontantTotalDifferent = GetNewId(_bordereauReglementErreurbases, 5);
        /// <summary>
        /// BordereauSansReglement
        /// </summary>
        public static readonly int BordereauSansReglement = GetNewId(_bordereauReglementErreurbases, 6);
        /// <summary>
        /// BordereauReglementDejaAffecte
        /// </summary>
        public static readonly int BordereauReglementDejaAffecte = GetNewId(_bordereauReglementErreurbases, 7);
        /// <summary>
        /// BordereauReglementsSupprimes
        /// </summary>
        public static readonly int BordereauReglementsSupprimes = GetNewId(_bordereauReglementErreurbases, 8);
        /// <summary>
        /// BordereauModificationNumeroInterdite
        /// </summary>
        public static readonly int BordereauModificationNumeroInterdite = GetNewId(_bordereauReglementErreurbases, 9);
        /// <summary>
        /// BordereauReglementIdObligatoire
        /// </summary>
        public static readonly int BordereauReglementIdObligatoire = GetNewId(_bordereauReglementErreurbases, 10);
        /// <summary>
        /// BordereauReglementCompteBanqueObligatoire
        /// </summary>
        public static readonly int BordereauReglementCompteBanqueObligatoire = GetNewId(_bordereauReglementErreurbases, 11);
        /// <summary>
        /// BordereauReglementEntrepriseObligatoire
        /// </summary>
        public static readonly int BordereauReglementEntrepriseObligatoire = GetNewId(_bordereauReglementErreurbases, 12);
        /// <summary>
        /// BordereauReglementDeviseObligatoire
        /// </summary>
        public static readonly int BordereauReglementDeviseObligatoire = GetNewId(_bordereauReglementErreurbases, 13);
        /// <summary>
        /// BordereauReglementModeReglementObligatoire
        /// </summary>
        public static readonly int BordereauReglementModeReglementObligatoire = GetNewId(_bordereauReglementErreurbases, 14);
        /// <summary>
        /// Deposit-slip errors continue at position 16 of their base.
        /// </summary>
        public static readonly int BordereauReglementDejaComptabilise = GetNewId(_bordereauReglementErreurbases, 15);

        // Transaction Avoir 
        /// <summary>
        /// TransactionAvoirModificationAffectationAutreTransaction
        /// </summary>
        public static readonly int TransactionAvoirModificationAffectationAutreTransaction = GetNewId(_transactionAvoirErreurbases, 1);
        /// <summary>
        /// TransactionAvoirMontantSuperieurZero
        /// </summary>
        public static readonly int TransactionAvoirMontantSuperieurZero = GetNewId(_transactionAvoirErreurbases, 2);
        /// <summary>
        /// TransactionSansAffectation
        /// </summary>
        public static readonly int TransactionSansAffectation = GetNewId(_transactionAvoirErreurbases, 3);
        /// <summary>
        /// TransactionAvoirEntrepriseDifferente
        /// </summary>
        public static readonly int TransactionAvoirEntrepriseDifferente = GetNewId(_transactionAvoirErreurbases, 4);
        /// <summary>
        /// DoublonAvoirEcheance
        /// </summary>
        public static readonly int DoublonAvoirEcheance = GetNewId(_transactionAvoirErreurbases, 5);
        /// <summary>
        /// EcheanceObligatoire
        /// </summary>
        public static readonly int EcheanceObligatoire = GetNewId(_transactionAvoirErreurbases, 6);
        /// <summary>
        /// TransactionAvoirEncheanceNonTrouvee
        /// </summary>
        public static readonly int TransactionAvoirEncheanceNonTrouvee = GetNewId(_transactionAvoirErreurbases, 7);
        /// <summary>
        /// TransactionAvoirDeviseNonTrouvee
        /// </summary>
        public static readonly int TransactionAvoirDeviseNonTrouvee = GetNewId(_transactionAvoirErreurbases, 8);
        /// <summary>
        /// TransactionAvoirAvoirNonTrouve
        /// </summary>
        public static readonly int TransactionAvoirAvoirNonTrouve = GetNewId(_transactionAvoirErreurbases, 9);
        /// <summary>
        /// TransactionAvoirNbDecimalesIncorrect
        /// </summary>
        public static readonly int TransactionAvoirNbDecimalesIncorrect = GetNewId(_transactionAvoirErreurbases, 10);

        /// <summary>
        /// TransactionAvoirTotalAffectationDifferent
        /// </summary>
        public static readonly int TransactionAvoirTotalAffectationDifferent = GetNewId(_transactionAvoirErreurbases, 11);

        /// <summary>
        /// TransactionAvoirClientDifferent
        /// </summary>
        public static readonly int TransactionAvoirClientDifferent = GetNewId(_transactionAvoirErreurbases, 12);

        /// <summary>
        /// TransactionAvoirNumeroModificationInterdite
        /// </summary>
        public static readonly int TransactionAvoirNumeroModificationInterdite = GetNewId(_transactionAvoirErreurbases, 13);
        /// <summary>
        /// TransactionAvoirMontantAvoirDepasse
        /// </summary>
        public static readonly int TransactionAvoirMontantAvoirDepasse = GetNewId(_transactionAvoirErreurbases, 14);
        /// <summary>
        /// TransactionAvoirAnnulationDejaAnnulee
        /// </summary>
        public static readonly int TransactionAvoirAnnulationDejaAnnulee = GetNewId(_transactionAvoirErreurbases, 15);
        /// <summary>
        /// TransactionAvoirModificationImpossible
        /// </summary>
        public static readonly int TransactionAvoirModificationImpossible = GetNewId(_transactionAvoirErreurbases, 16);
        /// <summary>
        /// TransactionAvoirMontantInferieurZero
        /// </summary>
        public static readonly int TransactionAvoirMontantInferieurZero = GetNewId(_transactionAvoirErreurbases, 17);
        #endregion

        #region Devise & Taux
        /// <summary>
        /// Devise inexistante
        /// </summary>
        public static readonly int DeviseInexistante = GetNewId(_devisesErreursBase, 1);
        
        /// <summary>
        /// Taux inexistant
        /// </summary>
        public static readonly int TauxInexistant = GetNewId(_devisesErreursBase, 2);
        
        /// <summary>
        /// Aucun des deux tables listées ci-dessus ne sont importées dans le Dossier en cours
        /// </summary>
        public static readonly int PasDeDeviseDansAucuneTable = GetNewId(_devisesErreursBase, 3);

        
        /// <summary>
        /// PasDeTauxDansAucuneTable
        /// </summary>
        public static readonly int TauxInexistants = GetNewId(_devisesErreursBase, 4);

        /// <summary>
        /// Aucun des Dossiers concernés ne sont importées dans le Dossier en cours
        /// </summary>
        public static readonly int AucunDossiers = GetNewId(_devisesErreursBase, 5);

        /// <summary>
        /// Erreur lors du chargement des devises en import de TAUX DEV TAU ANT
        /// </summary>
        public static readonly int ErreurChargementDevise = GetNewId(_devisesErreursBase, 6);

        /// <summary>
        /// Erreur lors du chargement des taux en import de TAUX DEV TAU ANT  (Type "N" et ANT=2)
        /// </summary>
        public static readonly int ErreurChargementTaux = GetNewId(_devisesErreursBase, 7);

        /// <summary>
        /// Positions 9 and 10 below also come from the currency base, so the next currency error
        /// takes position 11.
        /// </summary>
        public static readonly int DeviseNbDecimalesIncorrect = GetNewId(_devisesErreursBase, 8);


        /// <summary>
        /// Erreur d'appel au service de l'api dématérialisation
        /// </summary>
        public static readonly int ApiDematerialisation = GetNewId(_devisesErreursBase, 9);

        /// <summary>
        /// Identifiant client non récupéré
        /// </summary>
        public static readonly int IdentifiantClientNonRecupere = GetNewId(_devisesErreursBase, 10);

        #endregion

        #region Perimetre

        /// <summary>
        /// Périmetre inexistant
        /// </summary>
        public static readonly int PerimetreInexistant = GetNewId(_perimetreErreursBase, 1);
        #endregion

        #region BusinessErrorKinds Tiers 561 à 660

        /// <summary>
        /// LongueurSiretNonValide
        /// </summary>
        public static readonly int LongueurSiretNonValide = GetNewId(_tiersErreursBase, 1);
		/// <summary>
		/// LongueurSIENonValide
		/// </summary>
		public static readonly int LongueurSIENonValide = GetNewId(_tiersErreursBase, 2);
        /// <summary>
        /// LongueurNumeroDossierNonValide
        /// </summary>
        public static readonly int LongueurNumeroDossierNonValide = GetNewId(_tiersErreursBase, 3);
        /// <summary>
        /// LongueurCleNonValide
        /// </summary>
        public static readonly int LongueurCleNonValide = GetNewId(_tiersErreursBase, 4);
        /// <summary>
        /// LongueurCDINonValide
        /// </summary>
        public static readonly int LongueurCDINonValide = GetNewId(_tiersErreursBase, 5);
        /// <summary>
        /// LongueurCodeServiceNonValide
        /// </summary>
		public static readonly int LongueurCodeServiceNonValide = GetNewId(_tiersErreursBase, 6);
        /// <summary>
        /// CleSiretNonValide
        /// </summary>
		public static readonly int CleSiretNonValide = GetNewId(_tiersErreursBase, 7);
        /// <summary>
        /// NumeroDeTvaNonValide
        /// </summary>
		public static readonly int NumeroDeTvaNonValide = GetNewId(_tiersErreursBase, 8);
        /// <summary>
        /// ErreurVerificationNumeroTva
        /// </summary>
        public static readonly int ErreurVerificationNumeroTva = GetNewId(_tiersErreursBase, 9);

        /// <summary>
        /// Third-party errors continue at position 13.
        /// </summary>
        public static readonly int TiersGED = GetNewId(_tiersErreursBase, 10);

        /// <summary>
        /// Erreur de lecture du fichier CSV
        /// </summary>
        public static readonly int ErreurLectureFichierCSV = GetNewId(_tiersErreursBase, 11);

        /// <summary>
        /// Impossible de générer un OTP : le SIRET n'est pas renseigné pour ce tiers
        /// </summary>
        public static readonly int SiretManquant = GetNewId(_tiersErreursBase, 12);

        #endregion BusinessErrorKinds Tiers


        #region BusinessErrorKinds Operation Avoir 

        /// <summary>
        /// RemboursementModificationInterdite
        /// </summary>
        public static readonly int RemboursementModificationInterdite = GetNewId(_operationAvoirErreurbases, 1);
        /// <summary>
        /// RemboursementAnnulationImpossibeDejaAnnule
        /// </summary>
        public static readonly int RemboursementAnnulationImpossibeDejaAnnule = GetNewId(_operationAvoirErreurbases, 2);
        /// <summary>
        /// RemboursementAnnulationImpossibeInexistant
        /// </summary>
        public static readonly int RemboursementAnnulationImpossibeInexistant = GetNewId(_operationAvoirErreurbases, 3);
        /// <summary>
        /// RemboursementEntrepriseObligatoire
        /// </summary>
        public static readonly int RemboursementEntrepriseObligatoire = GetNewId(_operationAvoirErreurbases, 4);
        /// <summary>
        /// RemboursementMouvementCompteTiersObligatoire
        /// </summary>
        public static readonly int RemboursementMouvementCompteTiersObligatoire = GetNewId(_operationAvoirErreurbases, 5);
        /// <summary>
        /// RemboursementDeviseObligatoire
        /// </summary>
        public static readonly int RemboursementDeviseObligatoire = GetNewId(_operationAvoirErreurbases, 6);
        /// <summary>
        /// RemboursementAnnulationImpossibeDateAnterieure
        /// </summary>
        public static readonly int RemboursementAnnulationImpossibeDateAnterieure = GetNewId(_operationAvoirErreurbases, 7);

        #endregion BusinessErrorKinds Operation Avoir

        #region Affectation ExtraComptable

        /// <summary>
        /// AffectationIdObligatoire
        /// </summary>
        public static readonly int AffectationExtraComptableIdObligatoire = GetNewId(_affectationExtraComptableErreurbases, 1);

        /// <summary>
        /// AffectationExtraMontantZero
        /// </summary>
        public static readonly int AffectationExtraComptableMontantZero = GetNewId(_affectationExtraComptableErreurbases, 2);
        /// <summary>
        /// AffectationDeviseObligatoire
        /// </summary>
        public static readonly int AffectationDeviseObligatoire = GetNewId(_affectationExtraComptableErreurbases, 3);
        /// <summary>
        /// AffectationEntrepriseObligatoire
        /// </summary>
        public static readonly int AffectationEntrepriseObligatoire = GetNewId(_affectationExtraComptableErreurbases, 4);
        /// <summary>
        /// AffectationPieceObligatoire
        /// </summary>
        public static readonly int AffectationPieceObligatoire = GetNewId(_affectationExtraComptableErreurbases, 5);
        /// <summary>
        /// AffectationEntrepriseDifferente
        /// </summary>
        public static readonly int AffectationEntrepriseDifferente = GetNewId(_affectationExtraComptableErreurbases, 6);
        /// <summary>
        /// AffectationMontantEcheanceDepasse
        /// </summary>
        public static readonly int AffectationMontantEcheanceDepasse = GetNewId(_affectationExtraComptableErreurbases, 7);
        /// <summary>
        /// AffectationExistante
        /// </summary>
        public static readonly int AffectationExistante = GetNewId(_affectationExtraComptableErreurbases, 8);


        #endregion Affectation ExtraComptable

        #region Api 

        /// <summary>
        /// ApiErreur
        /// </summary>
        public static readonly int ApiErreur = GetNewId(_apiErreursBase, 1);

        /// <summary>
        /// The next API error takes position 3.
        /// </summary>
        public static readonly int CIAMCreationUser = GetNewId(_apiErreursBase, 2);
        
        #endregion Api

    }
}
