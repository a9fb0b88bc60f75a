using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Objet temporaire de filtrage de ImportLigne
  /// </summary>
  [DataContract]
  public class FiltreResultatTraitement
  {
    /// <summary>
    /// Permet d'afficher les lignes en liens
    /// </summary>
    [DataMember]
    public bool EstAfficheLigneLiee { get; set; }

    /// <summary>
    /// Permet de savoir si l'on doit prendre en compte les lignes qui n'ont pas d'anomalies bloquantes
    /// </summary>
    [DataMember]
    public List<EtatLigne> EtatLigne { get; set; }
  }
}
