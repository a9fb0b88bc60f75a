using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Information du dossier d'un import tracees dans la table Ipa_ImportDossier_Import
  /// </summary>
  [DataContract]
  public class ImportDossier
  {
    /// <summary>
    /// Domaine fonctionnel
    /// </summary>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>
    /// Dossier
    /// </summary>
    [DataMember]
    public Guid DossierId { get; set; }

    /// <summary>
    /// Import dossier
    /// </summary>
    [DataMember]
    public Guid ImportDossierId { get; set; }

    /// <summary>
    /// Liste de types d'états d'imports disponibles.
    /// </summary>
    [DataMember]
    public Nullable<EtatImportDossier> IpaEtatImportDossierId { get; set; }

    /// <summary>
    /// Interface dossier
    /// </summary>
    [DataMember]
    public Guid InterfaceDossierId { get; set; }

    /// <summary>
    /// Exercice comptable.
    /// </summary>
    [DataMember]
    public Nullable<Guid> ExerciceId { get; set; }

    /// <summary>
    /// Date de la balance.
    /// </summary>
    [DataMember]
    public Nullable<DateTime> BalanceDate { get; set; }

    /// <summary>
    /// Journal
    /// </summary>
    [DataMember]
    public String CodeJournal { get; set; }

    /// <summary>
    /// Date de fin d'import
    /// </summary>
    [DataMember]
    public Nullable<DateTime> DateArretTraitement { get; set; }

    /// <summary>
    /// Date de création
    /// </summary>
    [DataMember]
    public Nullable<DateTime> DateCreation { get; set; }

    /// <summary>
    /// Date de début du traitement
    /// </summary>
    [DataMember]
    public Nullable<DateTime> DateDebutTraitement { get; set; }

    /// <summary>
    /// Date de fin du traitement
    /// </summary>
    [DataMember]
    public Nullable<DateTime> DateFinTraitement { get; set; }

    /// <summary>
    /// Enregistrement des écritures comptables au moment du traitement
    /// </summary>
    [DataMember]
    public Nullable<Boolean> EstPressPapier { get; set; }

    /// <summary>
    /// Identifiant
    /// </summary>
    [DataMember]
    public Nullable<Guid> EcritureBalanceId { get; set; }

    /// <summary>
    /// Date debut de l'import de traitement
    /// </summary>
    [DataMember]
    public Nullable<DateTime> JnlDateDebut { get; set; }

    /// <summary>
    /// Date fin de l'import de traitement
    /// </summary>
    [DataMember]
    public Nullable<DateTime> JnlDateFin { get; set; }

    /// <summary>
    /// Nombre ecriture generee
    /// </summary>
    [DataMember]
    public Nullable<Double> JnlNbEcriGenere { get; set; }

    /// <summary>
    /// Résultat comptable
    /// </summary>
    [DataMember]
    public Nullable<Decimal> JnlResultatComptable { get; set; }

    /// <summary>
    /// Total crédit
    /// </summary>
    [DataMember]
    public Nullable<Decimal> JnlTotalCredit { get; set; }

    /// <summary>
    /// Total débit
    /// </summary>
    [DataMember]
    public Nullable<Decimal> JnlTotalDebit { get; set; }

    /// <summary>
    /// Journalisation
    /// </summary>
    [DataMember]
    public Nullable<Boolean> EstModifManuelle { get; set; }

    /// <summary>
    /// Nom du fichier source
    /// </summary>
    [DataMember]
    public String NomFichierSource { get; set; }
    
    /// <summary>
    /// Identifiant du rapport de traitement
    /// </summary>
    [DataMember]
    public Nullable<Guid> IdRapportTraitement { get; set; }

    /// <summary>
    /// Nombre de ligne estime
    /// </summary>
    [DataMember]
    public Nullable<int> NbLignesEstime { get; set; }

    /// <summary>
    /// Traitement en cours
    /// </summary>
    [DataMember]
    public bool EstTraitementEncours { get; set; }

    /// <summary>
    /// Anomalie des lignes d'import
    /// </summary>
    [DataMember]
    public List<ImportDossierLigneAnomalie> ListeImportLigneAnomalie { get; set; }

    /// <summary>
    /// Lignes d'imports
    /// </summary>
    [DataMember]
    public List<ImportLigneInfoStructurees> ListeImportLigne { get; set; }

    /// <summary>
    /// Traitement en erreur
    /// </summary>
    [DataMember]
    public bool EstEnErreur { get; set; }

    /// <summary>
    /// Nombre total d'ecriture
    /// </summary>
    [DataMember]
    public int NbTotalEcritureJnl { get; set; }

    /// <summary>
    /// Initialisation de l'objet d'import.
    /// </summary>
    public ImportDossier()
    {
      // Both lists start empty, so code that builds an ImportDossier locally can add anomalies and
      // lines at once without first checking for null. DataContractSerializer does not run this
      // constructor when it deserializes, so on the receiving side a list is null whenever the
      // sender sent null, and readers must still allow for that.
      this.ListeImportLigneAnomalie = new List<ImportDossierLigneAnomalie>();
      // An empty list here means no structured import lines, the same as a run with nothing parsed
      // yet. Replacing it with null would break callers that enumerate or add lines straight after
      // construction.
      this.ListeImportLigne         = new List<ImportLigneInfoStructurees>();
    }
  }
}
