using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.External.Streaming;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{

    /// <summary>
    /// Paramètre d'entrée du service d'import de fichier ECR
    /// </summary>
    [MessageContract]
    public class ImportFichierECRParamV1 : StreamParametersExterne
    {
       
        /// <summary>
        /// Code du dossier dans lequel les écritures doivent être intégrées
        /// </summary>
        [MessageHeader]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Code de l'utilisateur de SEEO permettant de traçer l'action qu'il a fait supporter à COM
        /// </summary>
        [MessageHeader]
        public string CodeUtilisateur { get; set; }

        /// <summary>
        /// Chemin complet du fichier ECR à intégrer
        /// </summary>
        [MessageHeader]
        public string CheminFichierECR { get; set; }
    }

    /// <summary>
    /// Paramètre de retour du service d'import de fichier ECR
    /// </summary>
    [MessageContract]
    public class RetourImportFichierECRV1 : ResponseBaseExterneV2
    {
      /// <summary>
      /// Identifiant du rapport de traitement matérialisant les éventuelles erreurs de traitements
      /// </summary>
        [MessageHeader]
      public Guid IdRapportTraitement { get; set; }
    }

    /// <summary>
    /// Classe d'échanges d'une colonne (champ) à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class ColonneV1
    {
        /// <summary>
        /// Spécifie si on doit supprimer les espaces dans le champs lu (ou est-ce une erreur).
        /// </summary>
        [DataMember(Name = "EstSupprEspaces")]
        public Boolean EstSupprEspaces { get; set; }

        /// <summary>
        /// Spécifie la valeur que porte ce champs pour qu'il soit considéré comme vrai.
        /// </summary>
        [DataMember(Name = "FlagIndicateurVrai")]
        public String FlagIndicateurVrai { get; set; }

        /// <summary>
        /// Format d'une date (pour la converti en DateTime à l'intégration).
        /// </summary>
        [DataMember(Name = "FormatDate")]
        public String FormatDate { get; set; }

        /// <summary>
        /// Formule de calcul permettant de calculer la valeur d'un montant.
        /// </summary>
        [DataMember(Name = "Formule")]
        public String Formule { get; set; }

        /// <summary>
        /// Identifiant principal de la colonne.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Nombre de décimal pour l'intégration de montant.
        /// </summary>
        [DataMember(Name = "NbDecimale")]
        public Nullable<int> NbDecimale { get; set; }

        /// <summary>
        /// Pour les fichiers déjà parsé, on récupère l'index réel de la colonne.
        /// </summary>
        [DataMember(Name = "NoOrdreBrut")]
        public Nullable<int> NoOrdreBrut { get; set; }

        /// <summary>
        /// Si une colonne est concaténée, on retrouve le nombre de champs qui l'ont été, en fait ce nombre défini l'ordre des colonnes à concaténées.
        /// </summary>
        [DataMember(Name = "OrdreConcatenation")]
        public Nullable<int> OrdreConcatenation { get; set; }

        /// <summary>
        /// Sur certain format de fichier, on connaît la position de début du champs.
        /// </summary>
        [DataMember(Name = "PositionDebutColonneFixe")]
        public Nullable<int> PositionDebutColonneFixe { get; set; }

        /// <summary>
        /// Séparateur définissant la virgule pour les nombres.
        /// </summary>
        [DataMember(Name = "SeparateurDecimal")]
        public String SeparateurDecimal { get; set; }

        /// <summary>
        /// Séparateur définissant les milliers dans les nombres importés.
        /// </summary>
        [DataMember(Name = "SeparateurMillier")]
        public String SeparateurMillier { get; set; }

        /// <summary>
        /// Information liées à la définition de la colonne (propriété de Colonne).
        /// </summary>
        [DataMember(Name = "TypeColonne")]
        public IpaTypeColonneV1 TypeColonne { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'un compte à contrôler lors d'un import de fichier.
    /// </summary>
    [DataContract]
    public class CompteAControlerV1
    {
        /// <summary>
        /// Numéro du compte.
        /// </summary>
        [DataMember(Name = "Numero")]
        public String Numero { get; set; }

        /// <summary>
        /// Type du compte (Collectif, général, tiers, tva...)
        /// </summary>
        [DataMember(Name = "TypeCompte")]
        public TypeCompteV1 TypeCompte { get; set; }

        /// <summary>
        /// Numéro du centralisateur du compte dans le plan comptable collectif.
        /// </summary>
        [DataMember(Name = "NumeroCentralisateur")]
        public String NumeroCentralisateur { get; set; }

        /// <summary>
        ///  Ce compte est-il un centralisateur dans le plan comptable collectif.
        /// </summary>
        [DataMember(Name = "EstCentralisateur")]
        public Boolean EstCentralisateur { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'une correspondance activité à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class CorrespondanceActiviteV1
    {

        /// <summary>
        /// Idenitifant de la correspondance.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro d'ordre de la correspondance.
        /// </summary>
        [DataMember(Name = "NoOrdre")]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Valeur en entrée de la correspondance.
        /// </summary>
        [DataMember(Name = "ValeurEntree")]
        public String ValeurEntree { get; set; }

        /// <summary>
        /// Valeur en sortie de la correspondance.
        /// </summary>
        [DataMember(Name = "ValeurSortie")]
        public String ValeurSortie { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'une correspondance compte auxiliaires à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class CorrespondanceCompteAuxiliaireV1
    {
        /// <summary>
        /// Compte contrepartie comptable du compte auxilliaire.
        /// </summary>
        [DataMember(Name = "CptCentralisateur")]
        public String CptCentralisateur { get; set; }

        /// <summary>
        /// Correspondance en troncature à la fin.
        /// </summary>
        [DataMember(Name = "EstTroncatureFin")]
        public Boolean EstTroncatureFin { get; set; }

        /// <summary>
        /// Identifiant de la correspondance.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé du compte en entrée.
        /// </summary>
        [DataMember(Name = "LibCptEntree")]
        public String LibCptEntree { get; set; }

        /// <summary>
        /// Libelle du compte en sortie.
        /// </summary>
        [DataMember(Name = "LibCptSortie")]
        public String LibCptSortie { get; set; }

        /// <summary>
        /// Numéro d'ordre de la correspondance.
        /// </summary>
        [DataMember(Name = "NoOrdre")]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Valeur du compte auxilliaire en entrée.
        /// </summary>
        [DataMember(Name = "ValeurEntree")]
        public String ValeurEntree { get; set; }

        /// <summary>
        /// Valeur du compte auxilliaire en sortie.
        /// </summary>
        [DataMember(Name = "ValeurSortie")]
        public String ValeurSortie { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'une correspondance compte à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class CorrespondanceCompteV1
    {

        /// <summary>
        /// Identifiant de la correspondance.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé du compte en entrée.
        /// </summary>
        [DataMember(Name = "LibCptEntree")]
        public String LibCptEntree { get; set; }

        /// <summary>
        /// Libelle du compte en sortie.
        /// </summary>
        [DataMember(Name = "LibCptSortie")]
        public String LibCptSortie { get; set; }

        /// <summary>
        /// Numéro d'ordre de la correspondance.
        /// </summary>
        [DataMember(Name = "NoOrdre")]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Valeur du compte en entrée.
        /// </summary>
        [DataMember(Name = "ValeurEntree")]
        public String ValeurEntree { get; set; }

        /// <summary>
        /// Valeur du compte en sortie.
        /// </summary>
        [DataMember(Name = "ValeurSortie")]
        public String ValeurSortie { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'une correspondance journal à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class CorrespondanceJournalV1
    {

        /// <summary>
        /// Compte de contrepartie affecté au journal.
        /// </summary>
        [DataMember(Name = "CptContrepartie")]
        public String CptContrepartie { get; set; }

        /// <summary>
        /// Ce journal est-il exclu de l'import.
        /// </summary>
        [DataMember(Name = "EstJnlExclu")]
        public Boolean EstJnlExclu { get; set; }

        /// <summary>
        /// Identifiant de la correspondance journal.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro d'ordre pour la correspondance journal.
        /// </summary>
        [DataMember(Name = "NoOrdre")]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Rupture pour le journal 1.
        /// </summary>
        [DataMember(Name = "Rupture1Id")]
        public IpaTypeRuptureV1 Rupture1Id { get; set; }

        /// <summary>
        /// Rupture pour le journal 2.
        /// </summary>
        [DataMember(Name = "Rupture2Id")]
        public IpaTypeRuptureV1 Rupture2Id { get; set; }

        /// <summary>
        /// Rupture pour le journal 3.
        /// </summary>
        [DataMember(Name = "Rupture3Id")]
        public IpaTypeRuptureV1 Rupture3Id { get; set; }

        /// <summary>
        /// Rupture pour le journal 4.
        /// </summary>
        [DataMember(Name = "Rupture4Id")]
        public IpaTypeRuptureV1 Rupture4Id { get; set; }

        /// <summary>
        /// Valeur du compte en entrée.
        /// </summary>
        [DataMember(Name = "ValeurEntree")]
        public String ValeurEntree { get; set; }

        /// <summary>
        /// Valeur du compte en sortie.
        /// </summary>
        [DataMember(Name = "ValeurSortie")]
        public String ValeurSortie { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'une correspondance TVA à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class CorrespondanceTVAV1
    {

        /// <summary>
        /// Identifiant de la correspondance TVA.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro d'ordre pour la correspondance TVA.
        /// </summary>
        [DataMember(Name = "NoOrdre")]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Valeur en entrée .
        /// </summary>
        [DataMember(Name = "ValeurEntree")]
        public String ValeurEntree { get; set; }

        /// <summary>
        /// Valeur en sortie.
        /// </summary>
        [DataMember(Name = "ValeurSortie")]
        public String ValeurSortie { get; set; }

    }

    /// <summary>
    /// Classe d'échanges d'états de contrôle pour un compte.
    /// </summary>
    [DataContract]
    public class EtatControleCompteV1
    {
        /// <summary>
        /// Numéro du compte.
        /// </summary>
        [DataMember(Name = "Numero")]
        public String Numero { get; set; }

        /// <summary>
        /// Numéro initial du compte.
        /// </summary>
        [DataMember(Name = "NumeroInitial")]
        public String NumeroInitial { get; set; }

        /// <summary>
        /// Type du compte.
        /// </summary>
        [DataMember(Name = "TypeCompte")]
        public TypeCompteV1 TypeCompte { get; set; }

        /// <summary>
        /// Numéro du centralisateur de ce compte.
        /// </summary>
        [DataMember(Name = "NumeroCentralisateur")]
        public String NumeroCentralisateur { get; set; }

        /// <summary>
        /// Type d'erreur trouvée s'il y en a
        /// </summary>
        [DataMember(Name = "TypeErreurCompte")]
        public IpaTypeErreurCompteV1 TypeErreurCompte { get; set; }

        /// <summary>
        /// Code TVA à créer lors de la création du compte (blanc si non utilisé)
        /// </summary>
        [DataMember(Name = "CodeTVA")]
        public String CodeTVA { get; set; }
    }

    /// <summary>
    /// Identifiant des interfaces de paramétrage (version avec niveau de contenu).
    /// </summary>
    [DataContract]
    public class IdentifiantInterfaceParametrageAvecNiveauContenuV1
    {
        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [DataMember(Name = "DomaineId")]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'interface.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Niveau de contenu de l'interface.
        /// </summary>
        [DataMember(Name = "NiveauContenu")]
        public NiveauContenuInterfaceParametrageV1 NiveauContenu { get; set; }

    }

    /// <summary>
    /// Identifiant des interfaces de paramétrage.
    /// </summary>
    [DataContract]
    public class IdentifiantInterfaceParametrageV1
    {

        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [DataMember(Name = "DomaineId")]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'interface.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

    }

    /// <summary>
    /// Import de fichier balance, on tague la balance avec sa date et on connaitle code du journal dans lequel on l'intègre.
    /// </summary>
    [DataContract]
    public class ImportBalanceParamV1 : ImportEcrituresParamV1
    {

        /// <summary>
        /// Code du journal dans lequel les écritures seront crées / modifiées.
        /// </summary>
        [DataMember(Name = "CodeJournal")]
        public String CodeJournal { get; set; }

        /// <summary>
        /// Date de la balance.
        /// </summary>
        [DataMember(Name = "DateBalance")]
        public DateTime DateBalance { get; set; }

        /// <summary>
        /// Type de la balance (N, N+1 ou négatif).
        /// </summary>
        [DataMember(Name = "TypeBalance")]
        public IpaTypeBalanceV1 TypeBalance { get; set; }

    }

    /// <summary>
    /// Paramètres servant à identifier l'interface à utiliser pour des imports de balance / écriture / comptes...
    /// </summary>
    [DataContract]
    public class ImportComptesParamV1 : IpaParamBaseV1
    {

        /// <summary>
        /// Est-on en plan comptable ou en écriture comptable.
        /// </summary>
        [DataMember(Name = "EstPourImportPlanComptable")]
        public Boolean EstPourImportPlanComptable { get; set; }

        /// <summary>
        /// Spécifie si le libellé contenu dans le fichier à une priorité sur le libellé contenu dans l'étalon (pour un compte).
        /// </summary>
        [DataMember(Name = "EstLibellePrioSurEtalon")]
        public Boolean EstLibellePrioSurEtalon { get; set; }

        /// <summary>
        /// Spécifie si le libellé dans le dossier doit être mis à jour à chaque changement systématiquement.
        /// </summary>
        [DataMember(Name = "EstMajLibelleCompteSystematique")]
        public Boolean EstMajLibelleCompteSystematique { get; set; }

    }

    /// <summary>
    /// Paramètre retournés après l'import d'un fichier de comptes.
    /// </summary>
    [DataContract]
    public class ImportComptesRetourV1
    {
        /// <summary>
        /// Nombre de comptes que l'import du fichier de compte a créé.
        /// </summary>
        [DataMember(Name = "NbCompteCree")]
        public Int32 NbCompteCree { get; set; }

        /// <summary>
        /// Nombre de comptes que l'import du fichier de compte a modifié.
        /// </summary>
        [DataMember(Name = "NbCompteModifie")]
        public Int32 NbCompteModifie { get; set; }

        /// <summary>
        /// Nombre de comptes que l'import du fichier de compte a analysé (soit les crées + etalons + modifiés).
        /// </summary>
        [DataMember(Name = "NbTotalCompte")]
        public Int32 NbTotalCompte { get; set; }

        /// <summary>
        /// Dernier numéro de compte en erreur
        /// </summary>
        [DataMember(Name = "NumeroCptEnErreur")]
        public String NumeroCptEnErreur { get; set; }
    }

    /// <summary>
    /// Paramètres servant à identifier l'interface à utiliser pour des intégrations En OneWay des fichiers ECR ou des écritures.
    /// </summary>
    [DataContract]
    public class ImportEcrituresParamV1 : ImportComptesParamV1
    {
        /// <summary>
        /// Collaborateur dans lequel se trouve le dossier destinataire.
        /// </summary>
        [DataMember(Name = "Collaborateur")]
        public String Collaborateur { get; set; }

        /// <summary>
        /// Compte de contrepartie pour la balance.
        /// </summary>
        [DataMember(Name = "NumeroCompteContrepartie")]
        public String NumeroCompteContrepartie { get; set; }

        /// <summary>
        /// Permet de spécifier le nom de l'interface pour les rapports de traitements.
        /// </summary>
        [DataMember(Name = "NomInterfacePourRapport")]
        public String NomInterfacePourRapport { get; set; }

        /// <summary>
        /// Id du dossier contenant l'interface via laquelle on intègre des écritures (ATTENTION propre à l'intégration d'écriture en externe).
        /// </summary>
        [DataMember(Name = "InterfaceDossierId")]
        public Guid InterfaceDossierId { get; set; }

        /// <summary>
        /// Champs identifiant si il faut ouvrir le dossier en lecture/écriture ou juste en lecture.
        /// </summary>
        [DataMember(Name = "EstVerrouillerEcriture")]
        public Boolean? EstVerrouillerEcriture { get; set; }
    }

    /// <summary>
    /// Paramètres retournés après l'import d'un fichier d'écriture.
    /// </summary>
    [DataContract]
    public class ImportEcrituresRetourV1 : ImportComptesRetourV1
    {
        /// <summary>
        /// Nombre d'écritures que l'import du fichier d'écritures a ignorée car ne pouvant être importé
        /// </summary>
        [DataMember(Name = "NbEcritureIgnoree")]
        public Int32 NbEcritureIgnoree { get; set; }

        /// <summary>
        /// Nombre d'écritures que l'import du fichier d'écritures a créé dans le dossier de destination.
        /// </summary>
        [DataMember(Name = "NbEcritureCreee")]
        public Int32 NbEcritureCreee { get; set; }

        /// <summary>
        /// Nombre total d'écritures que l'import du fichier d'écritures a analysé
        /// </summary>
        [DataMember(Name = "NbTotalEcriture")]
        public Int32 NbTotalEcriture { get; set; }

        /// <summary>
        /// Identifiant du rapport d'anomalie généré pendant l'intégration des écritures (si il existe un rapport seul).
        /// </summary>
        [DataMember(Name = "RapportId")]
        public Nullable<Guid> RapportId { get; set; }
    }

    /// <summary>
    /// Paramètres servant à identifier l'interface à utiliser pour des intégrations En OneWay des fichiers ECR ou des écritures.
    /// </summary>
    [DataContract]
    public class ImportJournalParamOneWayV1 : ImportJournalParamV1
    {

        /// <summary>
        /// Booléen pour constituer les écritures.
        /// </summary>
        [DataMember(Name = "ConstituerEcritures")]
        public Boolean ConstituerEcritures { get; set; }

        /// <summary>
        /// Booléen pour générer les écritures.
        /// </summary>
        [DataMember(Name = "GenererEcritures")]
        public Boolean GenererEcritures { get; set; }

        /// <summary>
        /// Identifiant de l'utilisateur en cours.
        /// </summary>
        [DataMember(Name = "UtilisateurId")]
        public Guid UtilisateurId { get; set; }

    }

    /// <summary>
    /// Paramètres servant à identifier l'interface à utiliser pour des intégrations de balance a-nouveau et journal.
    /// </summary>
    [DataContract]
    public class ImportJournalParamV1 : ImportEcrituresParamV1
    {
        /// <summary>
        /// Date de début de la période de générations des écritures.
        /// </summary>
        [DataMember(Name = "DateDebut")]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période de générations des écritures.
        /// </summary>
        [DataMember(Name = "DateFin")]
        public DateTime DateFin { get; set; }

    }

    /// <summary>
    ///  Classe d'interface parametrable à importer
    /// </summary>
    [DataContract]
    public class InterfaceParametrageV1
    {
        /// <summary>
        /// Commentaire.
        /// </summary>
        [DataMember(Name = "Commentaire")]
        public String Commentaire { get; set; }

        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [DataMember(Name = "DomaineId")]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Editeur.
        /// </summary>
        [DataMember(Name = "Editeur")]
        public String Editeur { get; set; }

        /// <summary>
        /// Est-on sur une interface comptable.
        /// </summary>
        [DataMember(Name = "EstCompteContrepartieJournal")]
        public Boolean EstCompteContrepartieJournal { get; set; }

        /// <summary>
        /// Est-on en mode création ou non pour le journal.
        /// </summary>
        [DataMember(Name = "EstCreationJnl")]
        public Boolean EstCreationJnl { get; set; }

        /// <summary>
        /// Est-on en mode création ou en mode mise à jour pour les journaux.
        /// </summary>
        [DataMember(Name = "EstCreerJnlModifiableDossier")]
        public Boolean EstCreerJnlModifiableDossier { get; set; }

        /// <summary>
        /// Est-il possible de vérrouiller les écritures importées.
        /// </summary>
        [DataMember(Name = "EstEcritureVerrouillee")]
        public Boolean EstEcritureVerrouillee { get; set; }

        /// <summary>
        /// Est-on en mode libellé fichier ou libellé étalons ?.
        /// </summary>
        [DataMember(Name = "EstLibCptFichierPrioSurEtalon")]
        public Boolean EstLibCptFichierPrioSurEtalon { get; set; }

        /// <summary>
        /// Est-on en mode PressePapier (pour le décisionnel).
        /// </summary>
        [DataMember(Name = "EstPressePapier")]
        public Boolean EstPressePapier { get; set; }

        /// <summary>
        /// Est-ce qu'on doit faire une suppression d'écriture en cours d'intégration.
        /// </summary>
        [DataMember(Name = "EstSuppressionEcriture")]
        public Boolean EstSuppressionEcriture { get; set; }

        /// <summary>
        /// Est-on sur interface avec suppression des lignes à montant nul.
        /// </summary>
        [DataMember(Name = "EstSupprLigneMontantsNuls")]
        public Boolean EstSupprLigneMontantsNuls { get; set; }

        /// <summary>
        /// Est-il possible de typer une colonne en exécution.
        /// </summary>
        [DataMember(Name = "EstTypageColPossibleEnExec")]
        public Boolean EstTypageColPossibleEnExec { get; set; }

        /// <summary>
        /// Est-on validé.
        /// </summary>
        [DataMember(Name = "EstValide")]
        public Boolean EstValide { get; set; }

        /// <summary>
        /// Identifiant de l'interface.
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de l'interface.
        /// </summary>
        [DataMember(Name = "Libelle")]
        public String Libelle { get; set; }

        /// <summary>
        /// Liste des radicaux invalides du fichier.
        /// </summary>
        [DataMember(Name = "ListeRadicalAIgnorer")]
        public System.Collections.Generic.List<String> ListeRadicalAIgnorer { get; set; }

        /// <summary>
        /// Liste des séparateurs de ligne pour le fichier.
        /// </summary>
        [DataMember(Name = "ListeSeparateurLigne")]
        public System.Collections.Generic.List<String> ListeSeparateurLigne { get; set; }

        /// <summary>
        /// Logiciel.
        /// </summary>
        [DataMember(Name = "Logiciel")]
        public String Logiciel { get; set; }

        /// <summary>
        /// Mot de passe pour l'ouverture en lecture / écriture.
        /// </summary>
        [DataMember(Name = "MotDePasse")]
        public String MotDePasse { get; set; }

        /// <summary>
        /// Compte de contrepartie générale pour l'interface.
        /// </summary>
        [DataMember(Name = "NoCptContrepartie")]
        public String NoCptContrepartie { get; set; }

        /// <summary>
        /// Numéro de ligne de début d'importation.
        /// </summary>
        [DataMember(Name = "NoLigneDebut")]
        public Nullable<Int32> NoLigneDebut { get; set; }

        /// <summary>
        /// Numéro de ligne de fin d'importation.
        /// </summary>
        [DataMember(Name = "NoLigneFin")]
        public Nullable<Int32> NoLigneFin { get; set; }

        /// <summary>
        /// Origine.
        /// </summary>
        [DataMember(Name = "Origine")]
        public String Origine { get; set; }

        /// <summary>
        /// Structure du fichier.
        /// </summary>
        [DataMember(Name = "StructureFichier")]
        public IpaStructureFichierV1 StructureFichier { get; set; }

        /// <summary>
        /// Type de la balance.
        /// </summary>
        [DataMember(Name = "TypeBalance")]
        public Nullable<IpaTypeBalanceV1> TypeBalance { get; set; }

        /// <summary>
        /// Type d'interface paramétrable.
        /// </summary>
        [DataMember(Name = "TypeInterface")]
        public IpaTypeInterfaceParametrableV1 TypeInterface { get; set; }

        /// <summary>
        /// Type du jeu de caractère.
        /// </summary>
        [DataMember(Name = "TypeJeuCaractere")]
        public IpaTypeJeuCaractereV1 TypeJeuCaractere { get; set; }

        /// <summary>
        /// Version.
        /// </summary>
        [DataMember(Name = "Version")]
        public String Version { get; set; }

        /// <summary>
        /// Spécifie si on doit utiliser les codes TVA du fichier ou grille activité.
        /// </summary>
        [DataMember(Name = "EstAffectationCodesTVA")]
        public Boolean EstAffectationCodesTVA { get; set; }

        /// <summary>
        /// Liste des segments.
        /// </summary>
        [DataMember(Name = "ListeSegment")]
        public System.Collections.Generic.List<SegmentV1> ListeSegment { get; set; }

        /// <summary>
        /// Liste des correspondances activité.
        /// </summary>
        [DataMember(Name = "ListeCorrespondanceActivite")]
        public List<CorrespondanceActiviteV1> ListeCorrespondanceActivite { get; set; }

        /// <summary>
        /// Liste des correspondances TVA.
        /// </summary>
        [DataMember(Name = "ListeCorrespondanceTVA")]
        public List<CorrespondanceTVAV1> ListeCorrespondanceTVA { get; set; }

        /// <summary>
        ///  Liste des correspondances de comptes.
        /// </summary>
        [DataMember(Name = "ListeCorrespondanceCompte")]
        public List<CorrespondanceCompteV1> ListeCorrespondanceCompte { get; set; }

        /// <summary>
        ///  Liste des correspondances de journaux.
        /// </summary>
        [DataMember(Name = "ListeCorrespondanceJnl")]
        public List<CorrespondanceJournalV1> ListeCorrespondanceJnl { get; set; }

        /// <summary>
        /// Liste des correspondances de compte auxilliaires.
        /// </summary>
        [DataMember(Name = "ListeCorrespondanceCompteAuxiliaire")]
        public List<CorrespondanceCompteAuxiliaireV1> ListeCorrespondanceCompteAuxiliaire { get; set; }

        /// <summary>
        /// Nom du fichier d'aide
        /// </summary>
        [DataMember(Name = "FichierAideNom")]
        public String FichierAideNom { get; set; }

        /// <summary>
        /// Nom du fichier de pre-traitement
        /// </summary>
        [DataMember(Name = "FichierPreTraitementNom")]
        public String FichierPreTraitementNom { get; set; }

    }

    /// <summary>
    ///  Classe échangée entre l'interface et Export En
    /// </summary>
    [DataContract]
    public class IpaParamBaseV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiant de l'exercice concern par l'import.
        /// </summary>
        [DataMember(Name = "ExerciceId")]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du dossier d'import.
        /// </summary>
        [DataMember(Name = "ImportDossierId")]
        public Guid ImportDossierId { get; set; }

    }

    /// <summary>
    /// Classe d'échanges du type d'une colonne (champ) à intégrer dans un import de fichier.
    /// </summary>
    [DataContract]
    public class IpaTypeColonneV1
    {
        /// <summary>
        /// Si une colonne est déclarée dans une autre colonne, cette valeur est remplie.
        /// </summary>
        [DataMember(Name = "ColonneDestinationId")]
        public Nullable<int> ColonneDestinationId { get; set; }

        /// <summary>
        /// Numéro de l'autre colonne pour les contrôles de cohérences.
        /// </summary>
        [DataMember(Name = "ColonneLieeId")]
        public Nullable<int> ColonneLieeId { get; set; }

        /// <summary>
        /// Si la colonne doit être reliée à une colonne étalon, on récupère son nom.
        /// </summary>
        [DataMember(Name = "EnumColonne")]
        public String EnumColonne { get; set; }

        /// <summary>
        /// Spécifie si la colonne est obligatoire pour l'intégrateur en exécution (boucle de chargement).
        /// </summary>
        [DataMember(Name = "EstColonneEcrivainObligatoire")]
        public Boolean EstColonneEcrivainObligatoire { get; set; }

        /// <summary>
        /// Spécifie si la colonne est obligatoire en import.
        /// </summary>
        [DataMember(Name = "EstColonneObligatoire")]
        public Boolean EstColonneObligatoire { get; set; }

        /// <summary>
        /// Spécifie si la colonne est restreinte à sa longueur String.
        /// </summary>
        [DataMember(Name = "EstColonneRestreinte")]
        public Boolean EstColonneRestreinte { get; set; }

        /// <summary>
        /// Identifiant de la colonne.
        /// </summary>
        [DataMember(Name = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// Largeur en terme d'affichage.
        /// </summary>
        [DataMember(Name = "LargeurAffichage")]
        public int LargeurAffichage { get; set; }

        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        [DataMember(Name = "Libelle")]
        public String Libelle { get; set; }

        /// <summary>
        /// Nom de la colonne pour affichage dans les grilles.
        /// </summary>
        [DataMember(Name = "LibelleGrille")]
        public String LibelleGrille { get; set; }

        /// <summary>
        /// Longueur de chaine si c'est une origine.
        /// </summary>
        [DataMember(Name = "LongueurOrigineAutorisee")]
        public int LongueurOrigineAutorisee { get; set; }

        /// <summary>
        /// Longueur de chaine autorisée.
        /// </summary>
        [DataMember(Name = "LongueurString")]
        public int LongueurString { get; set; }

        /// <summary>
        /// Numéro d'ordre de la colonne.
        /// </summary>
        [DataMember(Name = "NoOrdre")]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Numéro d'ordre pour le tri alphabétique.
        /// </summary>
        [DataMember(Name = "NoOrdreAlphabetique")]
        public int NoOrdreAlphabetique { get; set; }

        /// <summary>
        /// Type de la donnée de la colonne.
        /// </summary>
        [DataMember(Name = "TypeDonnee")]
        public IpaTypeDonneeV1 TypeDonnee { get; set; }

        /// <summary>
        /// Type de l'interface associée.
        /// </summary>
        [DataMember(Name = "TypeInterface")]
        public IpaTypeInterfaceParametrableV1 TypeInterface { get; set; }

        /// <summary>
        ///  Date min si c'est une date.
        /// </summary>
        [DataMember(Name = "DtMini")]
        public DateTime? DtMini { get; set; }

        /// <summary>
        /// Date maxi.
        /// </summary>
        [DataMember(Name = "DtMaxi")]
        public DateTime? DtMaxi { get; set; }

        /// <summary>
        /// Valeur min si c'est un nombre.
        /// </summary>
        [DataMember(Name = "NombreMini")]
        public decimal? NombreMini { get; set; }

        /// <summary>
        /// Valeur maxi.
        /// </summary>
        [DataMember(Name = "NombreMaxi")]
        public decimal? NombreMaxi { get; set; }

    }

    /// <summary>
    /// Classe échangée entre l'interface et Export En, support d'un journal dans un paramétrage sur un dossier.
    /// </summary>
    [DataContract]
    public class JournalIpaV1
    {

        /// <summary>
        /// Code du journal.
        /// </summary>
        [DataMember(Name = "Code")]
        public String Code { get; set; }

        /// <summary>
        /// Compte affecté au journal.
        /// </summary>
        [DataMember(Name = "Compte")]
        public String Compte { get; set; }

        /// <summary>
        /// Type du journal.
        /// </summary>
        [DataMember(Name = "TypeJournal")]
        public TypeJournalV1 TypeJournal { get; set; }

        /// <summary>
        ///  Date de clôture du journal.
        /// </summary>
        [DataMember(Name = "DateCloture")]
        public DateTime? DateCloture { get; set; }

    }

    /// <summary>
    /// Paramètre d'entrée du service d'import de fichier.
    /// </summary>
    [MessageContract]
    public class ParamChargerFichierV1 : ParametersBaseExterne
    {
        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [MessageHeader]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'interface.
        /// </summary>
        [MessageHeader]
        public Guid InterfaceId { get; set; }

    }

    /// <summary>
    /// Paramètre pour charger les paramétrages sur un dossier.
    /// </summary>
    [DataContract]
    public class ParamChargerParametrageDossierIpaV1 : ParamBaseV1
    {

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        [DataMember(Name = "ExerciceId")]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Journaux sur le dossier.
        /// </summary>
        [DataMember(Name = "ListeJournalIpa")]
        public List<JournalIpaV1> ListeJournalIpa { get; set; }

        /// <summary>
        ///  Informations contenu CFGIP
        /// </summary>
        [DataMember(Name = "ListeTVAIpa")]
        public List<TVAIpaV1> ListeTVAIpa { get; set; }

    }

    /// <summary>
    ///  Classe échangée entre l'interface et Export En
    /// </summary>
    [DataContract]
    public class ParamDonnerEtatControleCompteV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiant de l'exercice concern par l'import.
        /// </summary>
        [DataMember(Name = "ExerciceId")]
        public Guid ExerciceId { get; set; }

        /// <summary>
        ///  Taille du numéro de compte dans le dossier.
        /// </summary>
        [DataMember(Name = "TailleNumeroCompte")]
        public int TailleNumeroCompte { get; set; }

        /// <summary>
        /// Liste des comptes à créer.
        /// </summary>
        [DataMember(Name = "ListeCompteACreer")]
        public List<CompteAControlerV1> ListeCompteACreer { get; set; }
    }

    /// <summary>
    /// Paramètre de retour du service d'import de fichier.
    /// </summary>
    [MessageContract]
    public class RetourChargerFichierV1 : StreamResponseExterneV2
    {
        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [MessageHeader]
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'interface.
        /// </summary>
        [MessageHeader]
        public Guid InterfaceId { get; set; }

        /// <summary>
        /// Nom du fichier lu.
        /// </summary>
        [MessageHeader]
        public String NomFichier { get; set; }

    }

}
