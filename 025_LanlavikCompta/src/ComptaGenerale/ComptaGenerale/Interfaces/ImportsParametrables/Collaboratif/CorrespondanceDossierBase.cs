using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_DOSSIER_IMPORT]</em>. </summary>
  /// <remarks> Associations : <br/> - FK_CORRESP_ACTIVITE_IMPORT_IPA_DOSSIER vers <see cref="Dossier"/> composé de (<seealso cref="Dossier.DossierId"/>, <seealso cref="Dossier.InterfaceDossierId"/>, <seealso cref="Dossier.ImportDossierId"/>, <seealso cref="Dossier.DomaineId"/>)<br/> </remarks>
  [DataContract]
  public class CorrespondanceDossierBase : ICorrespondanceBase, IDossier, ICorrespondanceDossier
  {
    /// <summary>
    /// Domaine fonctionnel
    /// </summary>
    [DataMember]
    public int DomaineId { get; set; }

    /// <summary>Champ <em>[ID] [uniqueidentifier] </em>.</summary>
    /// <remarks>Ce champ fait partie de la clé primaire.</remarks>
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Valeur dont la correspondance est à transformer
    /// </summary>
    [DataMember]
    public string ValeurEntree { get; set; }

    /// <summary>
    /// Mise en correspondance spécfique au dossier
    /// </summary>
    [DataMember]
    public string ValeurSortie { get; set; }

    /// <summary>
    /// Dossier
    /// </summary>
    [DataMember]
    public Guid DossierId { get; set; }

    /// <summary>
    /// Interface dossier
    /// </summary>
    [DataMember]
    public Guid InterfaceDossierId { get; set; }

    /// <summary>Champ <em>[ordre] [int] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public int ordre { get; set; }
  }
}
