using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Objet temporaire pour enregistrer les modification de la liste des objets mis en correspondance
  /// </summary>
  [DataContract]
  public class EnregistrerCorrespondanceParam<T>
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
    /// Interface du dossier
    /// </summary>
    [DataMember]
    public Guid InterfaceDossierId { get; set; }

    /// <summary>
    /// Import dossier
    /// </summary>
    [DataMember]
    public Guid ImportDossierId { get; set; }

    /// <summary>
    /// Liste des correspondance ajoutées
    /// </summary>
    [DataMember]
    public List<T> ListeAjoute { get; set; }

    /// <summary>
    /// Liste des correspondance modifiées
    /// </summary>
    [DataMember]
    public List<T> ListeModif { get; set; }

    /// <summary>
    /// Liste des correspondances supprimées
    /// </summary>
    [DataMember]
    public List<T> ListeSupprimer { get; set; }
  }
}
