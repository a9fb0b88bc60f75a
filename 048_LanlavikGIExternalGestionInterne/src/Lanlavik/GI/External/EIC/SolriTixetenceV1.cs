using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Compétence d'un collaborateur pour l'extranet (élément de BellatroDroitsV1.ListeCompetences)
  /// </summary>
  [DataContract]
  public class SolriTixetenceV1
  {
  }
}
