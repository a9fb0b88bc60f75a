using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// The empty namespace changes the XML names on the wire, so both ends must use the same
  /// contract.
  /// </summary>
  [DataContract(Namespace = "")]
  public class DefinitionCollaboratif : DefinitionEchangePrestBase
  {
    /// <summary>
    /// Date de la dernière synchronisation avec le dossier collaboratif.
    /// </summary>
    [DataMember]
    public DateTime? DateDerniereSynchro { get; set; }

    /// <summary>
    /// Booléen indiquant s'il s'agit d'un dossier collaboratif (vrai) ou d'un import d'archive (faux).
    /// </summary>
    [DataMember]
    public bool EstBaseCollaborative { get; set; }

    /// <summary>
    /// Description des services collaboratifs actifs
    /// </summary>
    [DataMember]
    public DescriptionServicesCollaboratifs ServicesCollaboratifs { get; set; }

    /// <summary>
    /// Indique si les tableaux d'activité sont sélectionnés
    /// </summary>
    [DataMember]
    public bool EstTableauxActiviteSelectionne { get; set; }

    /// <summary>
    /// A Guid that is never set keeps the value Guid.Empty.
    /// </summary>
    [DataMember]
    public Guid PerimetreDossierIdOrigine { get; set; }
  }
}
