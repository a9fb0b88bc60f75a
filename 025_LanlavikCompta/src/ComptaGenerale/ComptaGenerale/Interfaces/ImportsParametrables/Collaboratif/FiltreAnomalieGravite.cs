using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Objet temporaire pour transporter la liste des anomalies pour un filtre spécifique 
  /// sur la gravité des anomalies
  /// </summary>
  [DataContract]
  public class FiltreAnomalieGravite
  {
    /// <summary>
    /// Permet d'afficher les lignes en liens
    /// </summary>
    [DataMember]
    public bool EstAfficheLigneLiee { get; set; }

    /// <summary>
    /// Descriptions des anomalies
    /// </summary>
    [DataMember]
    public List<AnomalieGravite> AnomalieGravite { get; set; }
  }
}
