using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Description d'un intervalle
  /// </summary>
  [DataContract]
  public class DetailIntervalle
  {
    /// <summary>
    /// Début de l'intervalle
    /// </summary>
    [DataMember]
    public string Debut { get; set; }

    /// <summary>
    /// Fin de l'intervalle
    /// </summary>
    [DataMember]
    public string Fin { get; set; }

    /// <summary>
    /// Début de l'intervalle (entier)
    /// </summary>
    [DataMember]
    public long DebutEntier { get; set; }

    /// <summary>
    /// Fin de l'intervalle (entier)
    /// </summary>
    [DataMember]
    public long FinEntier { get; set; }
  }
}
