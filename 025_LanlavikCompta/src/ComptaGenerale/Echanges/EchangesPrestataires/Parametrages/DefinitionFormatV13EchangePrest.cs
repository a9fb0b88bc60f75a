using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Définition d'un échange au format V13 avec le prestataire : exercices, données sélectionnées et options de l'échange.
  /// </summary>
  [DataContract(Namespace = "")]
  public class DefinitionFormatV13EchangePrest : DefinitionCollaboratif
  {
    /// <summary>
    /// Date de début du premier exercice échangé.
    /// </summary>
    [DataMember]
    public DateTime DateDebutExercice1 { get; set; }

    /// <summary>
    /// Date de fin du premier exercice échangé.
    /// </summary>
    [DataMember]
    public DateTime DateFinExercice1 { get; set; }

    /// <summary>
    /// Code du premier exercice échangé.
    /// </summary>
    [DataMember]
    public int CodeExercice1 { get; set; }

    /// <summary>
    /// Le second exercice est échangé.
    /// </summary>
    [DataMember]
    public bool EstExercice2Selectionne { get; set; }

    /// <summary>
    /// Date de début du second exercice échangé.
    /// </summary>
    [DataMember]
    public DateTime? DateDebutExercice2 { get; set; }

    /// <summary>
    /// Date de fin du second exercice échangé.
    /// </summary>
    [DataMember]
    public DateTime? DateFinExercice2 { get; set; }

    /// <summary>
    /// Code du second exercice échangé.
    /// </summary>
    [DataMember]
    public int CodeExercice2 { get; set; }

    /// <summary>
    /// Périmètre du domaine du dossier.
    /// </summary>
    [DataMember]
    public Guid PerimetreDomaineId { get; set; }

    /// <summary>
    /// Libellé du dossier.
    /// </summary>
    [DataMember]
    public string LibelleDossier { get; set; }

    /// <summary>
    /// Collaborateur qui lance l'échange.
    /// </summary>
    [DataMember]
    public Guid CollaborateurId { get; set; }

    /// <summary>
    /// Code du collaborateur qui lance l'échange.
    /// </summary>
    [DataMember]
    public string CodeCollaborateur { get; set; }

    /// <summary>
    /// Longueur des numéros de compte dans le fichier.
    /// </summary>
    [DataMember]
    public int TailleCompteFichier { get; set; }

    /// <summary>
    /// L'échange est une synchronisation.
    /// </summary>
    [DataMember]
    public bool? EstSynchro { get; set; }

    /// <summary>
    /// L'échange est lancé depuis le contexte FAH.
    /// </summary>
    [DataMember]
    public bool EstContexteFAH { get; set; }

    /// <summary>
    /// Le dossier est un dossier étalon standard.
    /// </summary>
    [DataMember]
    public bool EstDossierEtalonStandard { get; set; }

    /// <summary>
    /// Le dossier gère les journaux de gestion.
    /// </summary>
    [DataMember]
    public bool GereGestion { get; set; }

    /// <summary>
    /// L'utilisateur a le droit d'accès à la révision.
    /// </summary>
    [DataMember]
    public bool PossedeDroitRevisionAccessIsarevise { get; set; }

    /// <summary>
    /// Les écritures sont échangées.
    /// </summary>
    [DataMember]
    public bool EstEcrituresSelectionne { get; set; }

    /// <summary>
    /// Les mouvements du premier exercice sont verrouillés.
    /// </summary>
    [DataMember]
    public bool VerrouillageMvtExo1 { get; set; }

    /// <summary>
    /// Les mouvements du second exercice sont verrouillés.
    /// </summary>
    [DataMember]
    public bool VerrouillageMvtExo2 { get; set; }

    /// <summary>
    /// La suppression des écritures du premier exercice est demandée.
    /// </summary>
    [DataMember]
    public bool EstSuppressionEcrituresExercice1Demandee { get; set; }

    /// <summary>
    /// La suppression des écritures du second exercice est demandée.
    /// </summary>
    [DataMember]
    public bool EstSuppressionEcrituresExercice2Demandee { get; set; }

    /// <summary>
    /// La suppression préalable des écritures du premier exercice est cochée.
    /// </summary>
    [DataMember]
    public bool EstSuppressionPrealableEcritureExo1Coche { get; set; }

    /// <summary>
    /// La suppression préalable des écritures du second exercice est cochée.
    /// </summary>
    [DataMember]
    public bool EstSuppressionPrealableEcritureExo2Coche { get; set; }

    /// <summary>
    /// L'intégration forcée des écritures du premier exercice est demandée.
    /// </summary>
    [DataMember]
    public bool EstForceeIntegrationEcritureExercice1Demandee { get; set; }

    /// <summary>
    /// L'intégration forcée des écritures du second exercice est demandée.
    /// </summary>
    [DataMember]
    public bool EstForceeIntegrationEcritureExercice2Demandee { get; set; }

    /// <summary>
    /// La récupération des à-nouveaux extournés du premier exercice est cochée.
    /// </summary>
    [DataMember]
    public bool EstRecuperationEcriANouveauExtournesExo1Coche { get; set; }

    /// <summary>
    /// La récupération des à-nouveaux extournés du second exercice est cochée.
    /// </summary>
    [DataMember]
    public bool EstRecuperationEcriANouveauExtournesExo2Coche { get; set; }

    /// <summary>
    /// La contrepassation est sélectionnée.
    /// </summary>
    [DataMember]
    public bool EstContrepassationSelectionnee { get; set; }

    /// <summary>
    /// Le lettrage est échangé.
    /// </summary>
    [DataMember]
    public bool EstAvecLettrageSelectionne { get; set; }

    /// <summary>
    /// Pointages échangés.
    /// </summary>
    [DataMember]
    public TypePointageTransfere EstAvecPointageSelectionne { get; set; }

    /// <summary>
    /// Les modèles d'écritures sont échangés.
    /// </summary>
    [DataMember]
    public bool EstModelesEcrituresSelectionne { get; set; }

    /// <summary>
    /// L'affectation analytique des écritures est échangée.
    /// </summary>
    [DataMember]
    public bool EstAffectationAnalytiqueEcritureSelectionnee { get; set; }

    /// <summary>
    /// Le paramétrage analytique est échangé.
    /// </summary>
    [DataMember]
    public bool EstParametrageAnalytiqueSelectionne { get; set; }

    /// <summary>
    /// Les tiers sont échangés.
    /// </summary>
    [DataMember]
    public bool EstTiersSelectionne { get; set; }

    /// <summary>
    /// Les relevés bancaires sont échangés.
    /// </summary>
    [DataMember]
    public bool EstRelevesBancairesSelectionne { get; set; }

    /// <summary>
    /// Les documents associés sont échangés.
    /// </summary>
    [DataMember]
    public bool EstDocumentsAssociesSelectionne { get; set; }

    /// <summary>
    /// Documents de la GED envoyés.
    /// </summary>
    [DataMember]
    public TypeDocumentsAssocies TypeDocumentsGEDEnvoyes { get; set; }

    /// <summary>
    /// Les stocks sont échangés.
    /// </summary>
    [DataMember]
    public bool EstStocksSelectionne { get; set; }

    /// <summary>
    /// Les immobilisations sont échangées.
    /// </summary>
    [DataMember]
    public bool EstImmobilisationsSelectionne { get; set; }

    /// <summary>
    /// Mode de mise à jour des immobilisations.
    /// </summary>
    [DataMember]
    public ModeMajModule? TypeDonneesImmos { get; set; }

    /// <summary>
    /// Les emprunts sont échangés.
    /// </summary>
    [DataMember]
    public bool EstEmpruntsSelectionne { get; set; }

    /// <summary>
    /// Mode de mise à jour des emprunts.
    /// </summary>
    [DataMember]
    public ModeMajModule? TypeDonneesEmprunts { get; set; }

    /// <summary>
    /// Le visa du module emprunts est présent.
    /// </summary>
    [DataMember]
    public bool EstVisaModuleEmpruntPresent { get; set; }

    /// <summary>
    /// Les contrats sont échangés.
    /// </summary>
    [DataMember]
    public bool EstContratsSelectionne { get; set; }

    /// <summary>
    /// Mode de mise à jour des contrats.
    /// </summary>
    [DataMember]
    public ModeMajModule? TypeDonneesContrats { get; set; }

    /// <summary>
    /// Le visa du module contrats est présent.
    /// </summary>
    [DataMember]
    public bool EstVisaModuleContratPresent { get; set; }

    /// <summary>
    /// Les approvisionnements sont échangés.
    /// </summary>
    [DataMember]
    public bool EstApprovisionnementsSelectionne { get; set; }

    /// <summary>
    /// La révision est demandée.
    /// </summary>
    [DataMember]
    public bool EstRevisionDemande { get; set; }

    /// <summary>
    /// Le paramétrage de clôture est envoyé.
    /// </summary>
    [DataMember]
    public bool EnvoyerParamCloture { get; set; }

    /// <summary>
    /// Les situations sont échangées.
    /// </summary>
    [DataMember]
    public bool EstSituationsSelectionne { get; set; }

    /// <summary>
    /// Identifiants des situations échangées.
    /// </summary>
    [DataMember]
    public List<Guid> ListeSituationId { get; set; }

    /// <summary>
    /// Situations sélectionnées.
    /// </summary>
    [DataMember]
    public List<SituationEchangesPrest> ListeSituationsSelectionnees { get; set; }

    /// <summary>
    /// Les déclarations de TVA sont échangées.
    /// </summary>
    [DataMember]
    public bool EstDeclarationsTvaSelectionne { get; set; }

    /// <summary>
    /// Déclarations de TVA sélectionnées.
    /// </summary>
    [DataMember]
    public List<DeclarationTVAEchangesPrest> ListeDeclarationTvaSelectionnees { get; set; }

    /// <summary>
    /// Code de la classe des déclarations de TVA.
    /// </summary>
    [DataMember]
    public string CodeClasseTVADeclaration { get; set; }

    /// <summary>
    /// Type de sélection des journaux.
    /// </summary>
    [DataMember]
    public TypeSelectionJournaux TypeSelectionJournaux { get; set; }

    /// <summary>
    /// Identifiants des journaux échangés.
    /// </summary>
    [DataMember]
    public List<Guid> ListeJournalId { get; set; }

    /// <summary>
    /// Identifiants fonctionnels des journaux reçus.
    /// </summary>
    [DataMember]
    public List<string> ListeJournalIdFonctionnelRecu { get; set; }

    /// <summary>
    /// Informations de l'échange transmises avec le fichier.
    /// </summary>
    [DataMember]
    public BramerioInfoSauvegarde InfoEchangeBramerio { get; set; }

    /// <summary>
    /// Une erreur critique a bloqué le traitement.
    /// </summary>
    [DataMember]
    public bool ErreurCritiqueBloquantTraitement { get; set; }

    /// <summary>
    /// La réception WWZ sert à la recherche des doublons de gestion commerciale.
    /// </summary>
    [DataMember]
    public bool EstReceptionWWZPourRechercheDoublonGC { get; set; }

    /// <summary>
    /// Version de l'application qui a généré le fichier (sérialisée à part, en tableau).
    /// </summary>
    public Version VersionGeneration { get; set; }

    /// <summary>
    /// Version du format du fichier (sérialisée à part, en tableau).
    /// </summary>
    public Version VersionFichier { get; set; }
  }
}
