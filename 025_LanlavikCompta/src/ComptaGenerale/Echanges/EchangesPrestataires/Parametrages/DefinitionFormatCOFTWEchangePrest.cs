using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Définition d'un échange au format COFTW avec le prestataire : exercices, données échangées et ce que le destinataire peut modifier.
  /// </summary>
  [DataContract(Namespace = "")]
  public class DefinitionFormatCOFTWEchangePrest : DefinitionEchangePrestBase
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
    /// Le fichier contient une ligne d'exercice.
    /// </summary>
    [DataMember]
    public bool ExisteLigneExerciceDansFichier { get; set; }

    /// <summary>
    /// Libellé du dossier.
    /// </summary>
    [DataMember]
    public string LibelleDossier { get; set; }

    /// <summary>
    /// Longueur des numéros de compte dans le fichier.
    /// </summary>
    [DataMember]
    public int TailleCompteFichier { get; set; }

    /// <summary>
    /// Encodage des caractères du fichier.
    /// </summary>
    [DataMember]
    public TypeCaracteres TypeEncodage { get; set; }

    /// <summary>
    /// Destinataire de l'échange.
    /// </summary>
    [DataMember]
    public TypeDestinataireEchange Destinataire { get; set; }

    /// <summary>
    /// Ecritures à transférer.
    /// </summary>
    [DataMember]
    public TypeEcrituresATransferer TypeEcrituresATransferer { get; set; }

    /// <summary>
    /// Mode de réception des écritures.
    /// </summary>
    [DataMember]
    public TypeReceptionECR TypeReceptionECR { get; set; }

    /// <summary>
    /// Les écritures sont échangées.
    /// </summary>
    [DataMember]
    public bool EstEcrituresSelectionne { get; set; }

    /// <summary>
    /// Le lettrage est échangé.
    /// </summary>
    [DataMember]
    public bool EstLettrageSelectionne { get; set; }

    /// <summary>
    /// Le pointage est échangé.
    /// </summary>
    [DataMember]
    public bool EstPointageSelectionne { get; set; }

    /// <summary>
    /// Les commentaires sont échangés.
    /// </summary>
    [DataMember]
    public bool EstCommentaireCoche { get; set; }

    /// <summary>
    /// Les comptes, la TVA et les journaux sont échangés.
    /// </summary>
    [DataMember]
    public bool EstComptesTvaJournauxSelectionne { get; set; }

    /// <summary>
    /// Les autres données des comptes sont échangées.
    /// </summary>
    [DataMember]
    public bool EstAutresDonneesCptSelectionne { get; set; }

    /// <summary>
    /// Le paramétrage analytique est envoyé.
    /// </summary>
    [DataMember]
    public bool EstParametrageAnalytiqueSelectionnePourEnvoi { get; set; }

    /// <summary>
    /// Le transfert des à-nouveaux est demandé.
    /// </summary>
    [DataMember]
    public bool EstTransfertANouveauxDemandee { get; set; }

    /// <summary>
    /// La suppression des écritures du premier exercice chez le destinataire est cochée.
    /// </summary>
    [DataMember]
    public bool EstSuppressionEcrituresDestinataireExercice1Cochee { get; set; }

    /// <summary>
    /// La mise à jour des journaux est demandée.
    /// </summary>
    [DataMember]
    public bool EstMAJJournauxDemandee { get; set; }

    /// <summary>
    /// Les comptes peuvent être modifiés.
    /// </summary>
    [DataMember]
    public bool EstComptesModifiable { get; set; }

    /// <summary>
    /// La TVA peut être modifiée.
    /// </summary>
    [DataMember]
    public bool EstTvaModifiable { get; set; }

    /// <summary>
    /// Les journaux peuvent être modifiés.
    /// </summary>
    [DataMember]
    public bool EstJournauxModifiable { get; set; }

    /// <summary>
    /// Le paramétrage analytique peut être modifié.
    /// </summary>
    [DataMember]
    public bool EstParametrageAnalytiqueModifiable { get; set; }

    /// <summary>
    /// L'affectation analytique des comptes peut être modifiée.
    /// </summary>
    [DataMember]
    public bool EstAffectationAnalytiqueCptModifiable { get; set; }

    /// <summary>
    /// L'éclatement au prorata peut être modifié.
    /// </summary>
    [DataMember]
    public bool EstEclaterProrataModifiable { get; set; }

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
    /// Identifiants des journaux échangés.
    /// </summary>
    [DataMember]
    public List<Guid> ListeJournalId { get; set; }

    /// <summary>
    /// Une erreur critique a bloqué le traitement.
    /// </summary>
    [DataMember]
    public bool ErreurCritiqueBloquantTraitement { get; set; }

    /// <summary>
    /// Chemin du fichier dématérialisé reçu.
    /// </summary>
    [DataMember]
    public string CheminFichierDematOrigine { get; set; }

    /// <summary>
    /// Répertoire où le fichier dématérialisé est archivé après intégration.
    /// </summary>
    [DataMember]
    public System.IO.DirectoryInfo RepertoireArchivageDemat { get; set; }
  }
}
