using System;

using Lanlavik.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe des erreurs de l'application dédiée à l'Administrer donnée définition
    /// </summary>
    public sealed class BusinessErrorKindsApplicationParametree : BusinessErrorKinds
    {
        /// <summary>
        /// Nombre maximum d'erreur par plage
        /// </summary>
        private const int _maxErreurParPlage = 100;
        /// <summary>
        /// The private constructor keeps this class from being instantiated, since it only holds
        /// static codes. Static field initializers run in the order they appear in the file, so
        /// their order matters in two ways. First, each range base is requested starting from the
        /// previous base plus _maxErreurParPlage + 1. For example, if the general base comes back
        /// as B, the SQL range is requested from B + 101. Moving a base declaration above the one
        /// it reads would make it read 0 instead. Second, the base declarations must stay above
        /// every GetNewId call that uses them. Otherwise a code would be built from a base of 0. A
        /// new range should be appended after _erreursExploitation and chained to it in the same
        /// way. A new code should take an offset that is not yet used in its range and stays within
        /// _maxErreurParPlage.
        /// </summary>
        private BusinessErrorKindsApplicationParametree()
        { }

        #region Constantes de base d'erreurs
        /// <summary>
        /// Base d'erreurs générales
        /// </summary>
        private static int _erreursGeneralesBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 20001, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs sql
        /// </summary>
        private static int _erreursSqlBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursGeneralesBase + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs dédiées à l'Administrer donnée définition
        /// </summary>
        private static int _erreursAdministrerDonneeDefinitionBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursSqlBase + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs dédiées aux parseurs
        /// </summary>
        private static int _erreursParseurBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursAdministrerDonneeDefinitionBase + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs dédiées aux controles de date
        /// </summary>
        private static int _erreursDateApplicationBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursParseurBase + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour le paramétrage de l'arbre client
        /// </summary>
        private static int _erreursParametrerArbre = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursDateApplicationBase + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour l'affichage de l'arbre client
        /// </summary>
        private static int _erreursAfficherArbre = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursParametrerArbre + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour la parametrage des listes dynamiques & valorisation de ces dernieres
        /// </summary>
        private static int _erreursValoriserListe = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursAfficherArbre + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour les données clé métier
        /// </summary>
        private static int _erreursDonneeCle = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursValoriserListe + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour le gel des données métiers
        /// </summary>
        private static int _erreursFigerDonnee = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursDonneeCle + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour la pannel de parametrage METIER
        /// </summary>
        private static int _erreursEcranParametre = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursFigerDonnee + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour la gestion des versions
        /// </summary>
        private static int _erreursGestionVersion = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursEcranParametre + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour l'échange d'un dossier
        /// </summary>
        private static int _erreursEchangeDossier = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursGestionVersion + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour les règles d'auto instanciation
        /// </summary>
        private static int _erreursAutoInstanciation = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursEchangeDossier + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour les nuple d'affichage des données définitions
        /// </summary>
        private static int _erreursNupleAffichage = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursAutoInstanciation + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour le contexte de données parametrées
        /// </summary>
        private static int _erreursContexte = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursNupleAffichage + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour l'intégration des données parametrées
        /// </summary>
        private static int _erreursIntegrationDonneesParametrees = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursContexte + _maxErreurParPlage + 1, _maxErreurParPlage);

        /// <summary>
        /// Base d'erreurs pour l'exploitation
        /// </summary>
        private static int _erreursExploitation = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, _erreursIntegrationDonneesParametrees + _maxErreurParPlage + 1, _maxErreurParPlage);

        #endregion

        #region [Erreurs générales]

        /// <summary>
        /// Code Erreur : 'La donnée existe déjà'
        /// </summary>
        public static readonly int DonneeExisteDeja = GetNewId(_erreursGeneralesBase, 1);

        /// <summary>
        /// Code Erreur : 'La donnée est obligatoire'
        /// </summary>
        public static readonly int DonneeObligatoire = GetNewId(_erreursGeneralesBase, 2);

        /// <summary>
        /// Code Erreur : 'Format invalide'
        /// </summary>
        public static readonly int FormatInvalide = GetNewId(_erreursGeneralesBase, 3);

        /// <summary>
        /// Code Erreur : 'Le nom doit commencer par une lettre'
        /// </summary>
        public static readonly int DoitCommencerParLettre = GetNewId(_erreursGeneralesBase, 4);

        /// <summary>
        /// Code Erreur : 'Le nom de la classe est égal au nom d'une fonction utilisée dans une calcul'
        /// </summary>
        public static readonly int NomEgaleFonction = GetNewId(_erreursGeneralesBase, 5);

        /// <summary>
        /// Code Erreur : 'L'instance avec l'ID '{0}' n'a pas été trouvée!'
        /// </summary>
        public static readonly int InstanceNonTrouvee = GetNewId(_erreursGeneralesBase, 6);

        /// <summary>
        /// Code Erreur : 'Le type 'ClasseMetier' doit être un type persitable.'
        /// </summary>
        public static readonly int InstanceClasseMetierNonPersistable = GetNewId(_erreursGeneralesBase, 7);

        /// <summary>
        /// Code Erreur : '{0} vous conseille d'explorer moins de branches ou bien de retourner des indicateurs vous donnant une vue plus global de vos données. Ou bien de réduire vos plages de temps'
        /// </summary>
        public static readonly int ErreurStackOverFlowSurHierarchicalForEach = GetNewId(_erreursGeneralesBase, 8);

        /// <summary>
        /// Code Erreur : 'Une erreur inattendue a été recontrée. Merci de contacter l'équipe d'intégration pour approfondir cette anomalie.'
        /// </summary>
        public static readonly int ErreurInattendue = GetNewId(_erreursGeneralesBase, 9);
        /// <summary>
        /// Code Erreur : '{0} vous conseille de vérifier le schéma de compilation. Ceci empeche l'execution du calcul OLAP.'
        /// </summary>
        public static readonly int ErreurStackOverFlowCalculDetecte = GetNewId(_erreursGeneralesBase, 10);

        /// <summary>
        /// Code Erreur : 'Trace d'évaluation de la donnée '{0}' : '{1}'.'
        /// </summary>
        public static readonly int TraceEvaluationDonnee = GetNewId(_erreursGeneralesBase, 11);

        /// <summary>
        /// Code Erreur : '{0} vous conseille de vérifier le schéma de compilation. Ceci empeche l'instanciation automatique associé.'
        /// </summary>
        public static readonly int ErreurStackOverFlowInstanceDetecte = GetNewId(_erreursGeneralesBase, 12);

        /// <summary>
        /// Code Erreur : 'Le fichier '{0}' est introuvable'
        /// </summary>
        public static readonly int FichierNommeIntrouvable = GetNewId(_erreursGeneralesBase, 13);

        /// <summary>
        /// Code Erreur : 'Le contenu RTF ne doit pas dépasser {0} octets'
        /// </summary>
        public static readonly int RTFTailleLimite = GetNewId(_erreursGeneralesBase, 14);

        /// <summary>
        /// Code Erreur : 'L'extension du fichier {0} n'est pas autorisée : {1}.'
        /// </summary>
        public static readonly int FichierExtensionIncorrecte = GetNewId(_erreursGeneralesBase, 15);
        #endregion

        #region [Erreurs sql]
        /// <summary>
        /// Code Erreur : 'Construction de la requête incorrecte'
        /// </summary>
        public static readonly int ConstructionRequeteIncorrect = GetNewId(_erreursSqlBase, 1);

        /// <summary>
        /// Code Erreur : 'Méthode non implémentée'
        /// </summary>
        public static readonly int MethodeNonImplementee = GetNewId(_erreursSqlBase, 2);

        /// <summary>
        /// Code Erreur : 'TimeOut. Le serveur de base de données ne répond pas.'
        /// </summary>
        public static readonly int TimeOutSQL = GetNewId(_erreursSqlBase, 3);

        /// <summary>
        /// Code Erreur : 'Erreur lors de l'execution de la requête {0}'
        /// </summary>
        public static readonly int ErreurExecutionRequete = GetNewId(_erreursSqlBase, 4);

        /// <summary>
        /// Code Erreur : 'DeadLock. Problème de concurrence des accès en base.'
        /// </summary>
        public static readonly int DeadLockSQL = GetNewId(_erreursSqlBase, 5);
        #endregion

        #region [Erreurs Administrer donnée définition]
        /// <summary>
        /// Code Erreur : 'Il n'est pas possible de supprimer la classe métier '{0}'. '{1}' données rattachées à cette dernière!'
        /// </summary>
        public static readonly int ClasseMetierNonSupprimable = GetNewId(_erreursAdministrerDonneeDefinitionBase, 1);

        /// <summary>
        /// Code Erreur : 'Le filtre spécifié sur la donnée est invalide.'
        /// </summary>
        public static readonly int FiltreInvalide = GetNewId(_erreursAdministrerDonneeDefinitionBase, 2);

        /// <summary>
        /// Code Erreur : 'Il n'est pas possible de modifier le type d'une donnée déjà définie'
        /// </summary>
        public static readonly int ModificationTypeDonneeImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 5);

        /// <summary>
        /// Code Erreur : 'Impossible de sauvegarder les données'
        /// </summary>
        public static readonly int PublicationImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 6);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier une classe ou un ensemble métier depuis le poste de l'utilisateur'
        /// </summary>
        public static readonly int DonneeLivreeModifImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 7);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier une classe ou un ensemble métier déjà livré'
        /// </summary>
        public static readonly int ModificationNonAutorisee = GetNewId(_erreursAdministrerDonneeDefinitionBase, 8);

        /// <summary>
        /// Code Erreur : ''{0}' ne doit pas être mutualisée pour la fonction '{1}''
        /// </summary>
        public static readonly int NupleNonRattachable = GetNewId(_erreursAdministrerDonneeDefinitionBase, 9);

        /// <summary>
        /// Code Erreur : 'Il existe un filtre différent sur l'existence de la donnée '{0}' dans les donnée-définitions utilisées par la fonction de calcul '{1}', la fonction personnalisée '{2}' ou bien somewhere dans une fonction comptable d'extraction'
        /// </summary>
        public static readonly int FiltreIncoherent = GetNewId(_erreursAdministrerDonneeDefinitionBase, 10);

        /// <summary>
        /// Code Erreur : 'Le texte enrichi de la donnée '{0}' est incorrect.'
        /// </summary>
        public static readonly int TexteEnrichiDonneeCalculee = GetNewId(_erreursAdministrerDonneeDefinitionBase, 11);

        /// <summary>
        /// Code Erreur : 'Le paramétrage du format est incorrect, il est attendu un entier compris entre 0 et {0}.'
        /// </summary>
        public static readonly int FormatHorsLimites = GetNewId(_erreursAdministrerDonneeDefinitionBase, 12);

        /// <summary>
        /// Code Erreur : 'La donnée définition '{0}' est utilisée dans un calcul mettant en jeux la partie entière d'un montant'
        /// </summary>
        public static readonly int ModificationPartieEntiereImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 13);

        /// <summary>
        /// Code Erreur : 'La donnée '{0}' est définie dans la clé métier d'une classe métier livrée'
        /// </summary>
        public static readonly int SuppressionDonneeLivreeImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 14);

        /// <summary>
        /// Code Erreur : 'La donnée '{0}' appartient à une classe ou un ensemble métier référencé dans la formule {1}'
        /// </summary>
        public static readonly int SuppressionDonneeReferenceeImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 15);

        /// <summary>
        /// Code Erreur : 'Une donnée métier valorisée appartient à la classe '{0}'.'
        /// </summary>
        public static readonly int SuppressionDonneeDansNupleValoriseImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 16);

        /// <summary>
        /// Code Erreur : 'La donnée est utilisée dans la formule {0}'
        /// </summary>
        public static readonly int DonneeUtiliseeDansFormule = GetNewId(_erreursAdministrerDonneeDefinitionBase, 17);

        /// <summary>
        /// Code Erreur : 'La donnée '{0}' ne peut pas être modifiée car elle est utitlisée en clé dans une autre classe ou n-uplet'
        /// </summary>
        public static readonly int ReductionTailleChaineInterdite = GetNewId(_erreursAdministrerDonneeDefinitionBase, 18);

        /// <summary>
        /// Code Erreur : 'La donnée '{0}' ne peut pas être retirée de la relation car elle est utitlisée en clé sur une classe parent déjà livrée'
        /// </summary>
        public static readonly int DonneeUtiliseeCleSurParentLivre = GetNewId(_erreursAdministrerDonneeDefinitionBase, 19);

        /// <summary>
        /// Code Erreur : 'La relation contient la donnée clé '{0}' appartenant à la classe parent'
        /// </summary>
        public static readonly int RelationContientCle = GetNewId(_erreursAdministrerDonneeDefinitionBase, 20);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la donnée définition '{0}'. Cette dernière est utilisée dans un n-uplet d'affichage du module '{1}'.'
        /// </summary>
        public static readonly int SuppressionDonneeDansNupleAffichageDonneeDefinitionImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 21);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la donnée définition '{0}'. Cette dernière est utilisée comme clé de tri dans un n-uplet d'affichage du module '{1}'.'
        /// </summary>
        public static readonly int SuppressionDonneeDansNupleAffichageTriImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 22);

        /// <summary>
        /// Code Erreur : 'Impossible de supprimer la relation '{0}'. Celle ci est utilisée dans un n-uplet d'affichage du module '{1}'.'
        /// </summary>
        public static readonly int SuppressionRelationClasseMetierImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 23);

        /// <summary>
        /// Code Erreur : 'Impossible de supprimer la donnée '{0}'. Celle ci est utilisée dans un contrôle de la couverture de compte.'
        /// </summary>
        public static readonly int DonneePourCtrlCouvCpt = GetNewId(_erreursAdministrerDonneeDefinitionBase, 24);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la donnée définition '{0}'. Cette dernière est utilisée comme clé ou comme donnée de la donnée de contexte définition de la formule de reprise '{1}'.'
        /// </summary>
        public static readonly int DonneeCleAvecFormuleRepriseImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 25);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la donnée définition '{0}' utilisée dans la relation '{1}'. Cette relation est utilisée comme donnée de contexte définition de la formule de reprise '{2}'.'
        /// </summary>
        public static readonly int RelationNupleCleAvecFormuleRepriseImpossible = GetNewId(_erreursAdministrerDonneeDefinitionBase, 26);

        /// <summary>
        /// Code Erreur : 'Le texte enrichi de la donnée '{0}' est incorrect.'
        /// </summary>
        public static readonly int TexteEnrichiDonneeCle = GetNewId(_erreursAdministrerDonneeDefinitionBase, 27);
        #endregion

        #region [Erreurs parseurs]

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' contient des caractères incorrects'
        /// </summary>
        public static readonly int CommentaireIncorrect = GetNewId(_erreursParseurBase, 1);

        /// <summary>
        /// Code Erreur : 'Erreur serveur. Contacter le support pour davantage de renseignements'
        /// </summary>
        public static readonly int ErreurInterne = GetNewId(_erreursParseurBase, 2);

        /// <summary>
        /// Code Erreur : 'La grammaire de syntaxe pour le moteur de formule n'a pas pu être chargée'
        /// </summary>
        public static readonly int GrammaireNonChargee = GetNewId(_erreursParseurBase, 3);

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' n'est pas synthaxiquement correcte'
        /// </summary>
        public static readonly int ErreurSyntaxe = GetNewId(_erreursParseurBase, 4);

        /// <summary>
        /// Code Erreur : 'Le mot clé '{0}' n'est pas connu'
        /// </summary>
        public static readonly int MotCleInconnu = GetNewId(_erreursParseurBase, 5);

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' n'a pas pu être évaluée dans le contexte courant'
        /// </summary>
        public static readonly int EvaluationImpossible = GetNewId(_erreursParseurBase, 6);

        /// <summary>
        /// Code Erreur : 'Les opérandes gauche et droit de l'opérateur '{0}' sont incohérents'
        /// </summary>
        public static readonly int IncoherenceOperandes = GetNewId(_erreursParseurBase, 7);

        /// <summary>
        /// Code Erreur : 'Le type de retour ne correspond pas au type de la formule'
        /// </summary>
        public static readonly int IncoherenceTypeRetour = GetNewId(_erreursParseurBase, 8);

        /// <summary>
        /// Code Erreur : 'La donnée saisie ou calculée '{0}' n'a pas pu être validée (elle n'appartient pas au référentiel)'
        /// </summary>
        public static readonly int DonneeSaisieOuCalculeeInconnue = GetNewId(_erreursParseurBase, 9);

        /// <summary>
        /// Code Erreur : 'La donnée saisie ou calculée '{0}' appartient à une classe ayant une période différente'
        /// </summary>
        public static readonly int DonneeSaisieOuCalculeeObsolete = GetNewId(_erreursParseurBase, 10);

        /// <summary>
        /// Code Erreur : 'Une référence circulaire a été détectée sur la donnée '{0}'. Contacter le support pour davantage de renseignements'
        /// </summary>
        public static readonly int ReferenceCirculaire = GetNewId(_erreursParseurBase, 11);

        /// <summary>
        /// Code Erreur : 'Il y a au moins une même affectation sur le compte '{0}' à une date proche du '{1:dd/MM/yyyy}'. Ce ne doit pas être le cas.'
        /// </summary>
        public static readonly int OperationDoublonSurCompte = GetNewId(_erreursParseurBase, 12);

        /// <summary>
        /// Code Erreur : 'Le code relation '{0}' n'a pas pu être interprété. Il ne correspond à rien connu.'
        /// </summary>
        public static readonly int CodeRelationInexistant = GetNewId(_erreursParseurBase, 13);

        /// <summary>
        /// Code Erreur : 'Erreur de compilation non identifiable'
        /// </summary>
        public static readonly int ErreurCompilationNonIdentifiable = GetNewId(_erreursParseurBase, 14);

        /// <summary>
        /// Code Erreur : 'Le conversion de la formule en date a échouée.'
        /// </summary>
        public static readonly int ConvertionDateImpossible = GetNewId(_erreursParseurBase, 15);

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' provoque une deviation par zéro. '
        /// </summary>
        public static readonly int DivisionParZero = GetNewId(_erreursParseurBase, 16);

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' ne correspond pas au type retour de la formule.'
        /// </summary>
        public static readonly int TypeRetourFormule = GetNewId(_erreursParseurBase, 17);

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' est placée dans l'opérateur '{1}' mais n'est pas booléen.'
        /// </summary>
        public static readonly int CritereNonBooleen = GetNewId(_erreursParseurBase, 18);

        /// <summary>
        /// Code Erreur : 'L'opérateur '{0}' attend des opérandes de même types.'
        /// </summary>
        public static readonly int IncoherenceOperandesAttendue = GetNewId(_erreursParseurBase, 19);

        /// <summary>
        /// Code Erreur : 'L'expression '{0}' ne permet pas de résoudre les données de façon unique.'
        /// </summary>
        public static readonly int CriterePasAssezDiscriminent = GetNewId(_erreursParseurBase, 20);

        /// <summary>
        /// Code Erreur : 'La relation inverse de '{0}' ne peut pas être inversée.'
        /// </summary>
        public static readonly int ParcoursRelationFiltreeInverseInterdit = GetNewId(_erreursParseurBase, 21);

        /// <summary>
        /// Code Erreur : 'Le nom de la classe métier '{0}' est ambigue. Il n'est pas possible d'identifier précisement de quelle classe il s'agit'
        /// </summary>
        public static readonly int AmbiguiteClasse = GetNewId(_erreursParseurBase, 22);

        /// <summary>
        /// Code Erreur : 'Le nom de l'ensemble métier '{0}' est ambigue. Il n'est pas possible d'identifier précisement de quel ensemble ou classe métier il s'agit'
        /// </summary>
        public static readonly int AmbiguiteNuple = GetNewId(_erreursParseurBase, 23);

        /// <summary>
        /// Code Erreur : 'Le nom de la relation '{0}' est ambigue. Il n'est pas possible d'identifier précisement de quelle relation il s'agit'
        /// </summary>
        public static readonly int AmbiguiteRelation = GetNewId(_erreursParseurBase, 24);

        /// <summary>
        /// Code Erreur : 'Le nom de la donnée '{0}' est ambigue. Il n'est pas possible d'identifier précisement de quelle donnée il s'agit'
        /// </summary>
        public static readonly int AmbiguiteDonnee = GetNewId(_erreursParseurBase, 25);

        /// <summary>
        /// Code Erreur : 'L'expression {0} contient “,” qui est utilisé par le système comme séparateur de décimales.'
        /// </summary>
        public static readonly int ErreurDecimal = GetNewId(_erreursParseurBase, 26);

        /// <summary>
        /// Code Erreur : 'La formule {0} attend un nombre paramètres différent de '{1}'.'
        /// </summary>
        public static readonly int ErreurCompterSurRelation = GetNewId(_erreursParseurBase, 27);
        #endregion

        #region [Erreurs date application]
        /// <summary>
        /// Code Erreur : 'La date '{0}' doit être postérieure ou égale à '{1}'.'
        /// </summary>
        public static readonly int DateApplicationDoitEtrePosterieure = GetNewId(_erreursDateApplicationBase, 1);

        /// <summary>
        /// Code Erreur : 'La date '{0}' doit être antérieure ou égale à '{1}'.'
        /// </summary>
        public static readonly int DateApplicationDoitEtreAnterieure = GetNewId(_erreursDateApplicationBase, 2);

        /// <summary>
        /// Code Erreur : 'La date '{0}' doit être comprise entre '{1}' et '{2}'.'
        /// </summary>
        public static readonly int DateApplicationDoitEtreComprisEntre = GetNewId(_erreursDateApplicationBase, 3);

        /// <summary>
        /// Code Erreur : 'La date '{0}' doit être postérieure ou égale à '{1}'. Assurer qu'il s'agisse d'une donnée de type chiffré au format MMYYYY'
        /// </summary>
        public static readonly int DateMillesimeDoitEtrePosterieur = GetNewId(_erreursDateApplicationBase, 4);

        /// <summary>
        /// Code Erreur : 'La date '{0}' doit être antérieure ou égale à '{1}'. Assurer qu'il s'agisse d'une donnée de type chiffré au format MMYYYY'
        /// </summary>
        public static readonly int DateMillesimeDoitEtreAnterieur = GetNewId(_erreursDateApplicationBase, 5);

        /// <summary>
        /// Code Erreur : 'La date '{0}' doit être comprise entre '{1}' et '{2}'. Assurer qu'il s'agisse d'une donnée de type chiffré au format MMYYYY'
        /// </summary>
        public static readonly int DateMillesimeDoitEtreComprisEntre = GetNewId(_erreursDateApplicationBase, 6);

        /// <summary>
        /// Code Erreur : 'La date est obligatoire'
        /// </summary>
        public static readonly int DateApplicationObligatoire = GetNewId(_erreursDateApplicationBase, 7);

        /// <summary>
        /// Code Erreur : 'La date millésime est obligatoire'
        /// </summary>
        public static readonly int DateApplicationMillesimeObligatoire = GetNewId(_erreursDateApplicationBase, 8);

        /// <summary>
        /// Code Erreur : 'La date de fin '{0}' doit être supérieure ou égale à la date de début '{1}''
        /// </summary>
        public static readonly int DateFinAnterieureDateDebut = GetNewId(_erreursDateApplicationBase, 9);

        /// <summary>
        /// Code Erreur : 'La date de fin '{0}' doit être supérieure ou égale à la date de début à l'exercice en cours '{1}''
        /// </summary>
        public static readonly int DateFinAnterieureDateDebutEnCours = GetNewId(_erreursDateApplicationBase, 10);
        #endregion

        #region [Erreurs Parametrer arbre]
        /// <summary>
        /// Code Erreur : 'Un élément de l'arbre ayant pour libellé '{0}' existe déjà'
        /// </summary>
        public static readonly int NomExisteDeja = GetNewId(_erreursParametrerArbre, 2);

        /// <summary>
        /// Code Erreur : 'il n'est pas possible de supprimer '{0}' car il est référencé par au moins un élément d'arbre : '{1}''
        /// </summary>
        public static readonly int SuppressionArbreElementAttache = GetNewId(_erreursParametrerArbre, 5);

        /// <summary>
        /// Code Erreur : 'Les dates de la nouvelle branche ne sont pas comprises dans les dates de la branche en cours'
        /// </summary>
        public static readonly int AjoutBranchePeriodeObligatoire = GetNewId(_erreursParametrerArbre, 6);

        /// <summary>
        /// Code Erreur : 'Il n'est pas possible de selectionner plusieurs branches'
        /// </summary>
        public static readonly int SelectionBranchePresente = GetNewId(_erreursParametrerArbre, 7);

        /// <summary>
        /// Code Erreur : 'Il n'est pas possible de selectionner plusieurs sous modules'
        /// </summary>
        public static readonly int SelectionBrancheFillePresente = GetNewId(_erreursParametrerArbre, 9);

        /// <summary>
        /// Code Erreur : 'Il n'est pas possible de selectionner plusieurs modules parents'
        /// </summary>
        public static readonly int SelectionBrancheParentPresente = GetNewId(_erreursParametrerArbre, 10);

        /// <summary>
        /// Code Erreur : 'Un sous module n'est pas utilisable tant que son module parent n'est pas utilisé'
        /// </summary>
        public static readonly int BrancheFilleUtiliseeEtBrancheMereNonUtilisee = GetNewId(_erreursParametrerArbre, 11);

        /// <summary>
        /// Code Erreur : 'Le logo n'est pas crée, peudetre parcequ'il dépasse les {0} kbits. Le rajout du logo se fait sur la page Client'
        /// </summary>
        public static readonly int TailleLogoTropImportante = GetNewId(_erreursParametrerArbre, 12);

        /// <summary>
        /// Code Erreur : 'Le document de l'opération '{0}' est introuvable.'
        /// </summary>
        public static readonly int FichierIntrouvable = GetNewId(_erreursParametrerArbre, 13);

        /// <summary>
        /// Code Erreur : 'Impossible de supprimer l'écran '{0}' car il est utilisé par les menus suivants '{1}'.'
        /// </summary>
        public static readonly int EcranNonSupprimable = GetNewId(_erreursParametrerArbre, 14);

        /// <summary>
        /// Code Erreur : 'Impossible d'ajouter l'écran '{0}' sur un module sans VISA '{1}'.'
        /// </summary>
        public static readonly int EcranSansVisa = GetNewId(_erreursParametrerArbre, 15);
        #endregion

        #region [Erreurs afficher arbre]
        /// <summary>
        /// Code Erreur : 'Le contexte dossier est obligatoire pour valider un écran.'
        /// </summary>
        public static readonly int ContexteDossierManquant = GetNewId(_erreursAfficherArbre, 1);

        /// <summary>
        /// Code Erreur : 'Le contexte exercice est obligatoire pour valider un écran.'
        /// </summary>
        public static readonly int ContexteExerciceManquant = GetNewId(_erreursAfficherArbre, 2);

        /// <summary>
        /// Code Erreur : 'Le contexte période de déclaration est obligatoire pour valider un écran.'
        /// </summary>
        public static readonly int ContextePeriodeDeclManquant = GetNewId(_erreursAfficherArbre, 3);

        /// <summary>
        /// Code Erreur : 'Le contexte période de travail est obligatoire pour valider un écran.'
        /// </summary>
        public static readonly int ContextePeriodeTravManquant = GetNewId(_erreursAfficherArbre, 4);

        /// <summary>
        /// Code Erreur : 'L'affichage de l'écran a échoué'
        /// </summary>
        public static readonly int AffichageEcranImpossible = GetNewId(_erreursAfficherArbre, 5);

        /// <summary>
        /// Code Erreur : 'L'arbre est inexistant'
        /// </summary>
        public static readonly int ArbreInexistant = GetNewId(_erreursAfficherArbre, 6);

        /// <summary>
        /// Code Erreur : 'L'arbre n'existe pas pour l'identifiant menu '{0}'.'
        /// </summary>
        public static readonly int AucunArbrePourIdentifiantMenu = GetNewId(_erreursAfficherArbre, 7);

        /// <summary>
        /// Code Erreur : 'L'affichage de l'arbre a échoué.'
        /// </summary>
        public static readonly int ErreurAffichageEcran = GetNewId(_erreursAfficherArbre, 8);

        /// <summary>
        /// Code Erreur : 'L'arbre n'est pas utilisable dans le contexte courant.'
        /// </summary>
        public static readonly int ArbreNonUtilisableContexteCourant = GetNewId(_erreursAfficherArbre, 9);
        #endregion

        #region [Erreurs valorisation liste]
        /// <summary>
        /// Code Erreur : 'Le catégorie '{0}' est déjà utilisée'
        /// </summary>
        public static readonly int CategorieNomDejaUtilise = GetNewId(_erreursValoriserListe, 1);

        /// <summary>
        /// Code Erreur : 'La valeur '{0}' de la clé '{1}' est déjà présente'
        /// </summary>
        public static readonly int ValeurCleExisteDeja = GetNewId(_erreursValoriserListe, 2);

        /// <summary>
        /// Code Erreur : 'Impossible de définir plus d'une categorie pour un même processus'
        /// </summary>
        public static readonly int CategorieDuMemeProcessus = GetNewId(_erreursValoriserListe, 3);
        #endregion

        #region [Erreurs donnée clé]
        /// <summary>
        /// Code Erreur : 'Cette donnée est obligatoire en tant qu'unique de la classe {0}'
        /// </summary>
        public static readonly int DonneeCleObligatoire = GetNewId(_erreursDonneeCle, 1);

        /// <summary>
        /// Code Erreur : 'On ne peut pas ajouter plus d'une seule fois '{0}' aux données clés métier de la classe {1}'
        /// </summary>
        public static readonly int DonneeCleUnique = GetNewId(_erreursDonneeCle, 2);

        /// <summary>
        /// Code Erreur : 'La classe '{0}' est un singleton, il n'est pas possible d'ajouter une nouvelle instance de cette dernière. Supprimer l'instance présente afin de pouvoir la modifier ou en créer une nouvelle'
        /// </summary>
        public static readonly int SingletonUnique = GetNewId(_erreursDonneeCle, 3);

        /// <summary>
        /// Code Erreur : 'Impossible d'ajouter un doublon sur les données clés métier '{0}' pour la classe de la période courante.'
        /// </summary>
        public static readonly int CreationDoublonAbsoluInterdit = GetNewId(_erreursDonneeCle, 4);

        /// <summary>
        /// Code Erreur : 'Le nombre d'objets primaires ne respecte pas la cardinalité. Il y a '{0}' objets résultats contre '{1}' attendus.'
        /// </summary>
        public static readonly int CardinaliteNonRespectee = GetNewId(_erreursDonneeCle, 5);

        /// <summary>
        /// Code Erreur : 'Il y a au moins un doublon en base sur les données clés métier '{0}' pour la classe de la période courante.'
        /// </summary>
        public static readonly int CreationDoublonRelatifInterdit = GetNewId(_erreursDonneeCle, 6);

        /// <summary>
        /// Code Erreur : 'Une ou plusieurs données existent déjà pour les données clés définitions associées par défaut.'
        /// </summary>
        public static readonly int DoublonEnBaseRemplacement = GetNewId(_erreursDonneeCle, 7);

        /// <summary>
        /// Code Erreur : 'Plusieurs données sont utilisées par défaut pour le singleton de type '{0}'.'
        /// </summary>
        public static readonly int DoublonSingletonEnBase = GetNewId(_erreursDonneeCle, 8);

        /// <summary>
        /// Code Erreur : 'Plusieurs objets primaires en base sur les données clés métiers '{0}' pour la classe de la période courante qui doivent être absolument uniques.'
        /// </summary>
        public static readonly int DoublonAbsoluEnBase = GetNewId(_erreursDonneeCle, 9);

        /// <summary>
        /// Code Erreur : 'Plusieurs objets primaires en base sur les données clés métiers '{0}' pour la classe de la période courante. Le nombre d'objets résultats '{1}' est supérieur au nombre d'objets attendus '{2}'.'
        /// </summary>
        public static readonly int DoublonCardinaliteEnBase = GetNewId(_erreursDonneeCle, 10);

        /// <summary>
        /// Code Erreur : 'Plusieurs objets primaires en base sur les données clés métiers '{0}' pour la classe de la période courante qui doivent être uniques par dossier.'
        /// </summary>
        public static readonly int DoublonRelatifEnBase = GetNewId(_erreursDonneeCle, 11);
        #endregion

        #region [Erreurs donnée figée]
        /// <summary>
        /// Code Erreur : 'Impossible d'ajouter ou de modifier les données métier liées au processus '{0}' car celui ci est figé.'
        /// </summary>
        public static readonly int ProcessusManuelImpossible = GetNewId(_erreursFigerDonnee, 1);

        /// <summary>
        /// Code Erreur : 'Le processus '{0}' n'a pas pu être trouvé.'
        /// </summary>
        public static readonly int ProcessusNonTrouve = GetNewId(_erreursFigerDonnee, 2);

        /// <summary>
        /// Code Erreur : 'Impossible d'ajouter ou de modifier les données métier liées à la classe de donnée '{0}' car il y a une donnée en base pour le dossier {1}, la période {2} et l'exercice {3} spécifiés.'
        /// </summary>
        public static readonly int EcritureSurDonneeFigee = GetNewId(_erreursFigerDonnee, 3);
        #endregion

        #region [Erreurs écran parametre]
        /// <summary>
        /// Code Erreur : 'La règle de validation de l'écran saisie '{0}'  n'est plus conforme. Elle est liée à un élément supprimé.'
        /// </summary>
        public static readonly int RegleValidationEcranIncorrecte = GetNewId(_erreursEcranParametre, 1);

        /// <summary>
        /// Code Erreur : 'Le chemin d'accès aux données n'est pas conforme à la structure XML'
        /// </summary>
        public static readonly int PamlFaux = GetNewId(_erreursEcranParametre, 2);

        /// <summary>
        /// Code Erreur : 'Les données liées au chemin '{0}' sont sur une ligne de tableau dont le parent n'a pas été trouvé'
        /// </summary>
        public static readonly int PamlPositionCurrentItems = GetNewId(_erreursEcranParametre, 3);

        /// <summary>
        /// Code Erreur : 'Les données liées au chemin '{0}' portent sur plusieurs lignes de tableaux différentes'
        /// </summary>
        public static readonly int PamlCoherenceCurrentItems = GetNewId(_erreursEcranParametre, 4);

        /// <summary>
        /// Code Erreur : 'Les données liées au chemin '{0}' portent sur plusieurs têtes de tableaux différentes'
        /// </summary>
        public static readonly int PamlCoherenceCurrentItemTete = GetNewId(_erreursEcranParametre, 5);

        /// <summary>
        /// Code Erreur : 'Les données liées au chemin '{0}' sont sur une ligne de tableau dont le parent n'a pas été trouvé'
        /// </summary>
        public static readonly int PamlPositionCurrentItem = GetNewId(_erreursEcranParametre, 6);

        /// <summary>
        /// Code Erreur : 'La données donnée liée au chemin '{0}' est présente dans deux têtes de tableaux différentes'
        /// </summary>
        public static readonly int PamlCoherenceCurrentItem = GetNewId(_erreursEcranParametre, 7);

        /// <summary>
        /// Code Erreur : 'Le chemin d'accès aux données n'est pas conforme à la structure XML (la portion '{0}' est mal placée)'
        /// </summary>
        public static readonly int PamlPortionCheminMalPlacee = GetNewId(_erreursEcranParametre, 8);

        /// <summary>
        /// Code Erreur : 'Le chemin d'accès aux données n'est pas conforme à la structure XML (la portion '{0}' n'a pas été trouvée)'
        /// </summary>
        public static readonly int PamlPortionCheminNonTrouve = GetNewId(_erreursEcranParametre, 9);

        /// <summary>
        /// Code Erreur : 'Le chemin '{0}' devrait correspondre à un item de type scalaire'
        /// </summary>
        public static readonly int PamlInformationScalaireAttendue = GetNewId(_erreursEcranParametre, 10);

        /// <summary>
        /// Code Erreur : 'Le chemin '{0}' devrait correspondre à un item de type scalaire'
        /// </summary>
        public static readonly int PamlInformationUnitaireAttendue = GetNewId(_erreursEcranParametre, 11);

        /// <summary>
        /// Code Erreur : 'Le champ {0} n'est pas de type {1}'
        /// </summary>
        public static readonly int PamlTypeEtValeurProprieteIncoherent = GetNewId(_erreursEcranParametre, 12);

        /// <summary>
        /// Code Erreur : 'Le type du forçage du champ {0} n'est pas correct'
        /// </summary>
        public static readonly int PamlParametrageChampForcageIncoherent = GetNewId(_erreursEcranParametre, 13);

        /// <summary>
        /// Code Erreur : 'Le champ {0} n'a pas le type attendu {1}'
        /// </summary>
        public static readonly int PamlDonneeEtTypeAttenduIncoherent = GetNewId(_erreursEcranParametre, 14);

        /// <summary>
        /// Code Erreur : 'Le champ {0} n'a pas pu être qualifié en date seul'
        /// </summary>
        public static readonly int PamlIsDateSeul = GetNewId(_erreursEcranParametre, 15);

        /// <summary>
        /// Code Erreur : 'Le paramétrage de l'id {0} du type SettingIncompletList est incorrect'
        /// </summary>
        public static readonly int PamlSettingIncompletListIdManquant = GetNewId(_erreursEcranParametre, 16);

        /// <summary>
        /// Code Erreur : 'Pas de type de module pour un extracteur'
        /// </summary>
        public static readonly int PamlExtracteurModuleTypeModuleManquant = GetNewId(_erreursEcranParametre, 17);

        /// <summary>
        /// Code Erreur : 'Le code '{0}' est déjà utilisé'
        /// </summary>
        public static readonly int CodeEcranExisteDeja = GetNewId(_erreursEcranParametre, 40);

        /// <summary>
        /// Code Erreur : 'Le Format ou la Précision du format {0} est incorrect.'
        /// </summary>
        public static readonly int PamlSettingFormatMonetaireIncorrect = GetNewId(_erreursEcranParametre, 18);

        /// <summary>
        /// Code Erreur : 'Une relation a filtré sur une seule classe ne peut pas avoir un nom de relation comportant une autre classe que la classe sur laquelle s'applique le filtre'
        /// </summary>
        public static readonly int RelationClasseMetierFiltreeNomUnique = GetNewId(_erreursEcranParametre, 19);

        /// <summary>
        /// Code Erreur : 'Une relation avec filtre doit avoir une classe en retour'
        /// </summary>
        public static readonly int RelationClasseMetierFiltreeRetourFormule = GetNewId(_erreursEcranParametre, 20);

        /// <summary>
        /// Code Erreur : 'SettingIncompletList non cohérent (FirstId {0}, Nb {1} et Id Manquant {2})'
        /// </summary>
        public static readonly int PamlSettingIncompletListIdIncoherent = GetNewId(_erreursEcranParametre, 21);

        /// <summary>
        /// Code Erreur : 'Impossible de trouver la définition de la classe ciblé '{0}'
        /// </summary>
        public static readonly int DefinitionClasseNonTrouvee = GetNewId(_erreursEcranParametre, 22);

        /// <summary>
        /// Code Erreur : 'Cache de l'application et de la définition du modèle métier non synchronisé, merci de les actualiser'
        /// </summary>
        public static readonly int CachesNonConcordants = GetNewId(_erreursEcranParametre, 23);

        /// <summary>
        /// Code Erreur : 'Chemin du PAML '{0}' incorrect'
        /// </summary>
        public static readonly int PamlCheminIncorrect = GetNewId(_erreursEcranParametre, 24);

        /// <summary>
        /// Code Erreur : 'La classe métier nommée "{0}" est issue d'un singleton ciblé par la relation "{1}" mais lié à aucunes des classes de la démarche d'affichage "{2}"'
        /// </summary>
        public static readonly int ClasseNommeeNonSingleton = GetNewId(_erreursEcranParametre, 25);

        /// <summary>
        /// Code Erreur : 'La fonction extraite '{0}' a pas la même périodicité que les autres singletons ({1})'
        /// </summary>
        public static readonly int SingletonsPeriodiciteDifferente = GetNewId(_erreursEcranParametre, 26);

        /// <summary>
        /// Code Erreur : 'La fonction extraite '{0}' a pas la même périodicité que la classe '{1}' listée dans la table en colonne ou en ligne'
        /// </summary>
        public static readonly int PeriodiciteClasseNommeeDifferenteClasseMaitre = GetNewId(_erreursEcranParametre, 27);

        /// <summary>
        /// Code Erreur : 'La classe métier nommée "{0}" n'est pas définie dans le référentiel des classes'
        /// </summary>
        public static readonly int ClasseNommeeNonTrouvee = GetNewId(_erreursEcranParametre, 28);

        /// <summary>
        /// Code Erreur : 'La formule d'extraction comporte une formule osnonSiExistDc mais pas de fonction comptable'
        /// </summary>
        public static readonly int FormuleExtractionSansFonctionComptable = GetNewId(_erreursEcranParametre, 29);

        /// <summary>
        /// Code Erreur : 'La formule d'extraction doit être renseignée'
        /// </summary>
        public static readonly int FormuleExtractionNonRenseignee = GetNewId(_erreursEcranParametre, 30);

        /// <summary>
        /// Code Erreur : 'La formule d'extraction comporte une formule osnonSiExistDc avec une fonction comptable mais pas de compte de début'
        /// </summary>
        public static readonly int FormuleExtractionSansCompteDebut = GetNewId(_erreursEcranParametre, 31);

        /// <summary>
        /// Code Erreur : 'Le nom de la classe déclencheuse est obligatoire'
        /// </summary>
        public static readonly int ClasseMetierDeclencheuseObligatoire = GetNewId(_erreursEcranParametre, 32);

        /// <summary>
        /// Code Erreur : 'La formule de déclenchement doit être renseignée'
        /// </summary>
        public static readonly int RegleValidationObligatoire = GetNewId(_erreursEcranParametre, 33);

        /// <summary>
        /// Code Erreur : 'Le texte enrichi de la formule de déclenchement doit être renseigné'
        /// </summary>
        public static readonly int TexteRegleValidationObligatoire = GetNewId(_erreursEcranParametre, 34);

        /// <summary>
        /// Code Erreur : 'La formule ne peut pas contenir de saisie'
        /// </summary>
        public static readonly int TexteRegleDeclenchementTypeDonneeSaisie = GetNewId(_erreursEcranParametre, 35);

        /// <summary>
        /// Code Erreur : 'Il n'est pas possible de créer manuellement des classes métiers ciblant le contexte dossier ou dossier période dans le simple paramétrage'
        /// </summary>
        public static readonly int ClasseMetierCibleContexteOuDPInterdite = GetNewId(_erreursEcranParametre, 36);

        /// <summary>
        /// Code Erreur : 'L'identifiant {0} ne correspond à aucune définition de donnée'
        /// </summary>
        public static readonly int DefinitionDonneeNonTrouvee = GetNewId(_erreursEcranParametre, 37);

        /// <summary>
        /// Code Erreur : 'Extraction invalide'
        /// </summary>
        public static readonly int FormuleExtractionInvalide = GetNewId(_erreursEcranParametre, 38);

        /// <summary>
        /// Code Erreur : 'Le processus {0} n'a pas pu être trouvé'
        /// </summary>
        public static readonly int ProcessusClasseNonTrouve = GetNewId(_erreursEcranParametre, 39);
        #endregion

        #region [Erreurs gestion version]
        /// <summary>
        /// Code Erreur : 'La version '{0}' existe déjà'
        /// </summary>
        public static readonly int VersionExisteDeja = GetNewId(_erreursGestionVersion, 1);

        /// <summary>
        /// Code Erreur : 'Le numéro de version majeure est obligatoire'
        /// </summary>
        public static readonly int VersionMajeureObligatoire = GetNewId(_erreursGestionVersion, 2);

        /// <summary>
        /// Code Erreur : 'Le code '{0}' n'a pas été pris en compte'
        /// </summary>
        public static readonly int ElementAEmbarquerNonTraite = GetNewId(_erreursGestionVersion, 3);

        /// <summary>
        /// Code Erreur : 'Le choix du domaine déployable est obligatoire'
        /// </summary>
        public static readonly int DomaineDestinataireObligatoire = GetNewId(_erreursGestionVersion, 4);

        /// <summary>
        /// Code Erreur : 'Le numéro de série {0} offert doit être supérieur à celui de la version en base'
        /// </summary>
        public static readonly int CoherenceNumerotation = GetNewId(_erreursGestionVersion, 5);

        /// <summary>
        /// Code Erreur : 'La version à intégrer n'est pas spécifiée'
        /// </summary>
        public static readonly int InformationPackageNonPresente = GetNewId(_erreursGestionVersion, 6);

        /// <summary>
        /// Code Erreur : 'Le périmètre du créateur n'est pas spécifié'
        /// </summary>
        public static readonly int InformationPerimetreCreateurNonPresente = GetNewId(_erreursGestionVersion, 7);

        /// <summary>
        /// Code Erreur : 'La liste des périmètres n'est pas spécifiée'
        /// </summary>
        public static readonly int InformationListePerimetreNonPresente = GetNewId(_erreursGestionVersion, 8);

        /// <summary>
        /// Code Erreur : 'Le chemin {0} n'existe pas'
        /// </summary>
        public static readonly int CheminInexistant = GetNewId(_erreursGestionVersion, 9);

        /// <summary>
        /// Code Erreur : 'L'appropriation de la version ne peut pas se faire car il existe plus de de livraison pour la version'
        /// </summary>
        public static readonly int AppropriationImpossibleLivraisonExistante = GetNewId(_erreursGestionVersion, 10);

        /// <summary>
        /// Code Erreur : 'L'appropriation de la version ne peut pas se faire car le domaine de livraison spécifié n'est pas le domaine destinataire de la version'
        /// </summary>
        public static readonly int AppropriationImpossibleDomaineNonDest = GetNewId(_erreursGestionVersion, 11);

        /// <summary>
        /// Code Erreur : 'L'appropriation de la version ne peut pas se faire car le domaine propriétaire de la base n'est pas le domaine de la version'
        /// </summary>
        public static readonly int AppropriationImpossibleDomaineNonProp = GetNewId(_erreursGestionVersion, 12);

        /// <summary>
        /// Code Erreur : 'L'installation n'est pas autorisée : une version est déjà en place'
        /// </summary>
        public static readonly int InstallationNonAutoriseeVersionDejaEnPlace = GetNewId(_erreursGestionVersion, 13);

        /// <summary>
        /// Code Erreur : 'L'installation n'est pas autorisée : une version binaire non compatible est déjà en place'
        /// </summary>
        public static readonly int InstallationNonAutoriseeVersionBinaireNonCompatible = GetNewId(_erreursGestionVersion, 14);

        /// <summary>
        /// Code Erreur : 'L'installation n'est pas autorisée : aucune version majeur en place'
        /// </summary>
        public static readonly int InstallationNonAutoriseeVersionMajeurNonPresente = GetNewId(_erreursGestionVersion, 15);

        /// <summary>
        /// Code Erreur : 'Le conteneur de la version n'est pas spécifié'
        /// </summary>
        public static readonly int InformationListeConteneurNonPresente = GetNewId(_erreursGestionVersion, 16);

        /// <summary>
        /// Code Erreur : 'Des erreurs ont été relevées lors de l'intégration de la version'
        /// </summary>
        public static readonly int ErreurIntegrationPackage = GetNewId(_erreursGestionVersion, 17);

        /// <summary>
        /// Code Erreur : 'L'installation n'est pas autorisée :  version majeur en place en erreur'
        /// </summary>
        public static readonly int InstallationNonAutoriseeVersionMajeurEnErreur = GetNewId(_erreursGestionVersion, 18);

        /// <summary>
        /// Code Erreur : 'La version du schéma de la base n'est pas spécifiée dans le package'
        /// </summary>
        public static readonly int InformationVersionSchemaBaseNonPresente = GetNewId(_erreursGestionVersion, 19);

        /// <summary>
        /// Code Erreur : 'La version de l'application n'est pas spécifiée dans le package'
        /// </summary>
        public static readonly int InformationVersionApplicationNonPresente = GetNewId(_erreursGestionVersion, 20);

        /// <summary>
        /// Code Erreur : 'La version précédente est introuvable'
        /// </summary>
        public static readonly int VersionPrecedenteInexistante = GetNewId(_erreursGestionVersion, 21);

        /// <summary>
        /// Code Erreur : 'Le package ne contient pas la version de paramétrage'
        /// </summary>
        public static readonly int InformationVersionParametrageNonPresente = GetNewId(_erreursGestionVersion, 22);

        /// <summary>
        /// Code Erreur : 'Le package ne contient pas la liste des éléments de la version'
        /// </summary>
        public static readonly int InformationListeElementVersionNonPresente = GetNewId(_erreursGestionVersion, 23);

        /// <summary>
        /// Code Erreur : 'Le package ne contient pas la liste des éléments réelle de la version'
        /// </summary>
        public static readonly int InformationListeElementContenuVersionNonPresente = GetNewId(_erreursGestionVersion, 24);

        /// <summary>
        /// Code Erreur : 'Le travail de fabrication des IEF a rencontré une erreur'
        /// </summary>
        public static readonly int ErreurMoulinetteIEF = GetNewId(_erreursGestionVersion, 25);

        /// <summary>
        /// Code Erreur : 'Intégration du package impossible car une version plus récente a déjà été intégré dans le domaine d'origine.'
        /// </summary>
        public static readonly int IntegrationPackageImpossibleCauseVersionOrigine = GetNewId(_erreursGestionVersion, 29);

        /// <summary>
        /// Code Erreur : 'Version déjà présente dans la chaine de composition'
        /// </summary>
        public static readonly int VersionEnCompositionDejaPresente = GetNewId(_erreursGestionVersion, 26);

        /// <summary>
        /// Code Erreur : 'Erreur lors de la modification du processus '{0}''
        /// </summary>
        public static readonly int LibelleErreurModificationProcessus = GetNewId(_erreursGestionVersion, 27);

        /// <summary>
        /// Code Erreur : 'La propriété '{0}' de l'élément '{1}' n'est pas comparable'
        /// </summary>
        public static readonly int ElementContenuVersionNonComparable = GetNewId(_erreursGestionVersion, 28);

        /// <summary>
        /// Code Erreur : 'Impossible d'intégrer une livraison dans le domaine '{0}' réservé aux versions livrées'
        /// </summary>
        public static readonly int PackageInterditSurVersionArchivee = GetNewId(_erreursGestionVersion, 30);

        /// <summary>
        /// Code Erreur : 'Les statuts actuel '{0}', cible '{1}' et de présence '{2}' sont incompatibles. Impossible d'installer la version.'
        /// </summary>
        public static readonly int StatutsIncoherentsPourPackage = GetNewId(_erreursGestionVersion, 31);

        /// <summary>
        /// Code Erreur : 'Impossible de déployer une version de test standard en production'
        /// </summary>
        public static readonly int VersionDeTestStdNonDeployable = GetNewId(_erreursGestionVersion, 32);

        /// <summary>
        /// Code Erreur : 'Impossible déployer sur un domaine cible plus fermé une version de test du dossier'
        /// </summary>
        public static readonly int VersionDeTestDomNonDeployable = GetNewId(_erreursGestionVersion, 33);

        /// <summary>
        /// Code Erreur : 'Une version plus récente est déjà en place en mode installation'
        /// </summary>
        public static readonly int ActivationImpossibleVersionActivePlusRecente = GetNewId(_erreursGestionVersion, 34);

        /// <summary>
        /// Code Erreur : 'Impossible d'archiver une version expérimentale encore déployée'
        /// </summary>
        public static readonly int VersionArchiveeSurBaseCible = GetNewId(_erreursGestionVersion, 35);

        /// <summary>
        /// Code Erreur : 'Le numéro de version est trop faible pour intégrer le package'
        /// </summary>
        public static readonly int NumeroVersionTropFaible = GetNewId(_erreursGestionVersion, 36);
        #endregion

        #region [Erreurs echange dossier]
        /// <summary>
        /// Code Erreur : 'Une erreur inexpliquée s'est produite durant la restauration.'
        /// </summary>
        public static readonly int ErreurRestaurationDosssier = GetNewId(_erreursEchangeDossier, 1);

        /// <summary>
        /// Code Erreur : 'La version du paramétrage source du dossier n'a pas pu être trouvée dans la base de donnés'
        /// </summary>
        public static readonly int VersionParametrageSourceIncompatible = GetNewId(_erreursEchangeDossier, 2);
        #endregion

        #region [Erreurs auto instanciation]
        /// <summary>
        /// Code Erreur : 'Impossible de modifier la classe métier déclenchée car la classe est livrée'
        /// </summary>
        public static readonly int ClasseMetierDeclencheeNonModifiableSiLivre = GetNewId(_erreursAutoInstanciation, 1);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la classe métier déclenchée car la règle de déclenchement appartient à une autre classe'
        /// </summary>
        public static readonly int ClasseMetierDeclencheeChangeEntreParam = GetNewId(_erreursAutoInstanciation, 2);

        /// <summary>
        /// Code Erreur : 'La classe métier n'a pas pu être trouvée sur ce chemin. Assurez vous qu'elle correspond bien à une classe métier de type '{1}''
        /// </summary>
        public static readonly int FormuleCheminIncorrecteClasse = GetNewId(_erreursAutoInstanciation, 3);

        /// <summary>
        /// Code Erreur : 'Le chemin retourné par la règle de déclenchement n'est pas un champ de sélection utilisable'
        /// </summary>
        public static readonly int FormuleCheminIncorrecteCritere = GetNewId(_erreursAutoInstanciation, 4);

        /// <summary>
        /// Code Erreur : 'Le chemin retourné par la règle de déclenchement ne permet pas de déclencher la classe métier. Sélectionnez un chemin vers '{0}' ou vers '{1}' pour automatiser des instanciations.'
        /// </summary>
        public static readonly int FormuleCheminIncorrecteTypeNoeud = GetNewId(_erreursAutoInstanciation, 5);

        /// <summary>
        /// Code Erreur : 'La condition de déclenchement retourne un résultat non booléen à l'issue de son évaluation. La formule ne permet pas de déclencher la classe métier.'
        /// </summary>
        public static readonly int FormuleConditionIncorrecte = GetNewId(_erreursAutoInstanciation, 6);

        /// <summary>
        /// Code Erreur : 'Impossible de lancer le parseur sur un noeud vide'
        /// </summary>
        public static readonly int IncoherenceSourceCible = GetNewId(_erreursAutoInstanciation, 7);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la classe métier déclencheuse car la classe est livrée'
        /// </summary>
        public static readonly int ClasseMetierDeclencheuseNonModifiableSiLivre = GetNewId(_erreursAutoInstanciation, 8);

        /// <summary>
        /// Code Erreur : 'Impossible de modifier la classe métier déclencheuse car la règle de workflow appartient à une autre classe'
        /// </summary>
        public static readonly int ClasseMetierDeclencheuseChangeEntreParam = GetNewId(_erreursAutoInstanciation, 9);

        /// <summary>
        /// Code Erreur : 'Le filtre spécifié ne permet pas de déclencher la création de la classe déclenchée'
        /// </summary>
        public static readonly int FormuleCheminNonValide = GetNewId(_erreursAutoInstanciation, 10);

        /// <summary>
        /// Code Erreur : 'La formule de déclenchement n'est pas valide'
        /// </summary>
        public static readonly int FormuleConditionNonValide = GetNewId(_erreursAutoInstanciation, 11);

        /// <summary>
        /// Code Erreur : 'Il est impossible d'ajouter un chemin en même temps qu'une classe cible'
        /// </summary>
        public static readonly int ClasseMetierCibleNonDefinie = GetNewId(_erreursAutoInstanciation, 12);

        /// <summary>
        /// Code Erreur : 'Le chemin '{0}' ne doit pas contenir d'éléments de type '{1}'. Ce chemin est utilisé pour trouver l'objet parent de l'objet cible de la formule de déclenchement.'
        /// </summary>
        public static readonly int FormuleCheminSansParent = GetNewId(_erreursAutoInstanciation, 13);

        /// <summary>
        /// Code Erreur : 'Avez vous oublié d'ajouter la classe métier parent?'
        /// </summary>
        public static readonly int ClasseMetierCibleSansParentObligatoire = GetNewId(_erreursAutoInstanciation, 14);

        /// <summary>
        /// Code Erreur : 'Le chemin défini par la rgèle de déclenchement est incohérent ou non valide car il présente un nombre de liens '{0}' avec la relation inverse '{1}' de la relation '{2}' différent du nombre de liens '{3}' avec la relation définie par la règle de déclenchement.'
        /// </summary>
        public static readonly int FormuleCheminIncorrecteRelationInverse = GetNewId(_erreursAutoInstanciation, 15);

        /// <summary>
        /// Code Erreur : 'Si vous souhaitez mettre une date fin d'application, vous devez obligatoirement en définir une date début d'application.'
        /// </summary>
        public static readonly int DateDebutObligatoireAPartirSecondeLigne = GetNewId(_erreursAutoInstanciation, 16);

        /// <summary>
        /// Code Erreur : 'Le paramétrage de l'autoinstanciation n'a pas pu être trouvé pour la classe métier déclenchée'
        /// </summary>
        public static readonly int ParametrageClasseMetierDeclencheeNonTrouve = GetNewId(_erreursAutoInstanciation, 17);

        /// <summary>
        /// Code Erreur : 'Le paramétrage de l'autoinstanciation n'a pas pu être trouvé pour la classe métier déclencheuse'
        /// </summary>
        public static readonly int ParametrageClasseMetierDeclencheuseNonTrouve = GetNewId(_erreursAutoInstanciation, 18);

        /// <summary>
        /// Code Erreur : 'Le dossier, l'exercice et les périodiciés sont gérés de façon automatique, il n'est pas nécessaire de préciser d'indication de chemin dans le parcours jusqu'à la classe ciblée '{0}' est obligatoire'
        /// </summary>
        public static readonly int ClasseMetierCibleContexteOuDPCheminSansParent = GetNewId(_erreursAutoInstanciation, 19);

        /// <summary>
        /// Code Erreur : 'La formule de déclenchement n'est pas valide pour un singleton. La formule doit débuter par soit une relation entre la classe déclencheuse et la classe cible soit avec l'opérateur locatoireDeLaClasse, soit avec l'opérateur activateSingletonAssocie'
        /// </summary>
        public static readonly int FormuleConditionNonValidePourSingleton = GetNewId(_erreursAutoInstanciation, 20);

        /// <summary>
        /// Code Erreur : 'Attention si vous définissez un filtre sur une relation contexte ou dossier période, il est nécessaire de créer un chemin vers la démarche définissant le contexte ou dossier période souhaité'
        /// </summary>
        public static readonly int FormuleCheminIncorrecteRelationFiltree = GetNewId(_erreursAutoInstanciation, 21);

        /// <summary>
        /// Code Erreur : 'Impossible de créer une formule ne contenant ni contexte ni dossier période. '
        /// </summary>
        public static readonly int FormuleConditionNiContexteNiDP = GetNewId(_erreursAutoInstanciation, 22);

        /// <summary>
        /// Code Erreur : 'La formule de déclenchement n'est pas valide pour un contexte ou dossier période. La formule doit débuter par soit une relation entre la classe déclencheuse et la classe cible soit avec l'opérateur isInDoissierPeriode ou isInDoissierPeriode, soit avec l'opérateur activateContexteAssocie ou activateDossierPeriodeAssocie.'
        /// </summary>
        public static readonly int FormuleConditionNonValidePourContexteOuDP = GetNewId(_erreursAutoInstanciation, 23);

        /// <summary>
        /// Code Erreur : 'Il est impossible de créer un déclencheur sur la classe '{0}'. Cette classe représente un objet de paramétrage qui n'est pas utilisée lors de l'éxécution OLAP ou OLTP.'
        /// </summary>
        public static readonly int ClasseMetierDeclencheeEtalonInterdit = GetNewId(_erreursAutoInstanciation, 24);
        #endregion

        #region [Erreurs contexte nuple affichage]
        /// <summary>
        /// Code Erreur : 'Il est impossible de modifier la définition d'une relation se trouvant sur un n-uplet d'affichage.'
        /// </summary>
        public static readonly int ModificationClasseOuNuple = GetNewId(_erreursNupleAffichage, 1);

        /// <summary>
        /// Code Erreur : 'Il semble qu'un affichage par défaut soit déjà spécifié.'
        /// </summary>
        public static readonly int AffichageParDefautExisteDeja = GetNewId(_erreursNupleAffichage, 2);

        /// <summary>
        /// Code Erreur : 'Un nuple d'affichage ne peut pas avoir plusieurs types de retour'
        /// </summary>
        public static readonly int PlusieursTypeclasseOuNupleRetour = GetNewId(_erreursNupleAffichage, 3);

        /// <summary>
        /// Code Erreur : 'Vous ne pouvez rajouter un affichage par défaut sur un objet déjà lié à un autre affichage par défaut.'
        /// </summary>
        public static readonly int AffichageParDefautInterdit = GetNewId(_erreursNupleAffichage, 4);
        #endregion

        #region [Erreurs contexte]
        /// <summary>
        /// Code Erreur : 'Crée un nouveau dossier avant de pouvoir éditer un écran'
        /// </summary>
        public static readonly int CreationContexte = GetNewId(_erreursContexte, 1);
        #endregion

        #region [Erreurs intégration des données parametrées]
        /// <summary>
        /// Code Erreur : 'Une erreur inattendue est survenue lors de l'intégration du dossier car il n'a pas pu être décrypté. L'intégration est abandonnée.'
        /// </summary>
        public static readonly int ErreurIntegrationDossier = GetNewId(_erreursIntegrationDonneesParametrees, 1);

        /// <summary>
        /// Code Erreur : 'Le fournisseur de valeurs externes '{0}' n'a pas pu être trouvé.'
        /// </summary>
        public static readonly int FournisseurValeursNonTrouve = GetNewId(_erreursIntegrationDonneesParametrees, 2);

        /// <summary>
        /// Code Erreur : 'Plusieurs saisies externes existent avec les identifiants '{0}'.'
        /// </summary>
        public static readonly int PlusieursLienExterneAvecIdentifiants = GetNewId(_erreursIntegrationDonneesParametrees, 3);

        /// <summary>
        /// Code Erreur : 'Aucune saisie externe existent avec les identifiants '{0}'.'
        /// </summary>
        public static readonly int LienExterneNonTrouveAvecIdentifiants = GetNewId(_erreursIntegrationDonneesParametrees, 4);
        #endregion
        #region [Erreurs exploitation]
        /// <summary>
        /// Code Erreur : 'La donnée {0} ne pouvant être mise à jour, elle a été ignorée.'
        /// </summary>
        public static readonly int ErreurDonneeDeFormuleNonModifiable = GetNewId(_erreursExploitation, 1);

        /// <summary>
        /// Code Erreur : 'La formule '{0}' ne désigne pas une classe'
        /// </summary>
        public static readonly int FormuleNeDesignePasUneClasse = GetNewId(_erreursExploitation, 2);

        /// <summary>
        /// Code Erreur : 'Impossible de trouver ou créer l'instance de l'ensemble métier '{0}''
        /// </summary>
        public static readonly int InitialisationNupleImpossible = GetNewId(_erreursExploitation, 3);

        /// <summary>
        /// Code Erreur : 'La classe '{0}' attend une instance de parent obligatoirement'
        /// </summary>
        public static readonly int InitialisationClasseAvecParentObligatoire = GetNewId(_erreursExploitation, 4);

        /// <summary>
        /// Code Erreur : 'La classe '{0}' n'a pas la périodicité '{1}' attendue'
        /// </summary>
        public static readonly int PeriodiciteClasseDifferenteAttendu = GetNewId(_erreursExploitation, 5);

        /// <summary>
        /// Code Erreur : 'Il y a plusieurs objets de type '{0}' dépendants de la même donnée de contexte '{1}', provoquant ainsi des doublons lors de l'exécution du processus '{2}'.'
        /// </summary>
        public static readonly int ExpressionPasAssezDiscriminante = GetNewId(_erreursExploitation, 6);

        /// <summary>
        /// Code Erreur : 'Le processus '{0}' n'a pu être exécuté'
        /// </summary>
        public static readonly int ErreurParametrage = GetNewId(_erreursExploitation, 7);
        #endregion
    }
}
