using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
  /// <summary>
  /// Classe représentant le contexte de consultation d'une révision.
  /// </summary>
  [DataContract]
  public class ContexteConsultationRevision
  {
    /// <summary>
    /// Accesseur en écriture de la propriété ProgTrvPerio.
    /// </summary>
    [DataMember]
    public ProgTrvPerio ProgTrvPerio { get; set; }

    /// <summary>
    /// Accesseur en écriture de la propriété VersionProgTravail.
    /// </summary>
    [DataMember]
    public VersionProgTravail VersionProgTravail { get; set; }

    /// <summary>
    /// Annomalie 30527
    /// Accesseur en écriture de la propriété EstProgActifSurDomaine
    /// True si le programme est actif sur le domaine (sinon False)
    /// </summary>
    [DataMember]
    public bool EstProgActifSurDomaine { get; set; }
  }

  /// <summary>
  /// Classe d'état du module Consultation d'une Revision.
  /// </summary>
  public class ContexteInformationRevision : ContexteInformationBase<ContexteConsultationRevision>
  {
    /// <summary>
    /// Forwards the consultation parameters unchanged to the base context; this class adds no state
    /// of its own, so all data lives in the ContexteConsultationRevision.
    /// </summary>
    public ContexteInformationRevision(ContexteConsultationRevision param) : base(param)
    {
    }
  }

  /// <summary>
  /// Classe EventArgs pour MajClasseurFeuilTrvDossierEvent
  /// </summary>
  public class MajClasseurFeuilTrvDossierEventArgs : System.EventArgs
  {
    /// <summary>
    /// Propriété BrancheId
    /// </summary>
    public System.Guid BrancheId { get; set; }

    /// <summary>
    /// Propriété PeriodeId
    /// </summary>
    public System.Guid PeriodeId { get; set; }

    /// <summary>
    /// Propriété DossierId
    /// </summary>
    public System.Guid DossierId { get; set; }

    /// <summary>
    /// Propriété Classeur
    /// </summary>
    public byte[] Classeur { get; set; }

    /// <summary>
    /// Liste des codes dico utilisés dans le classeur
    /// </summary>
    public System.Collections.Generic.List<string> listeCodesDico { get; set; }

    /// <summary>
    /// Liste des écritures présentes sur les feuilles
    /// </summary>
    public System.Collections.Generic.List<ProgTrvPerioBrancheFeuilTrvEcriture> listeFeuilTrvEcri { get; set; }
  }
}
