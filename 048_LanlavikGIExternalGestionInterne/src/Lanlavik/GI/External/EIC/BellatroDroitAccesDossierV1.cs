using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Droit d'accès aux dossiers pour l'extranet (élément de BellatroDroitsV1.ListeDroitsAccesDossiers)
  /// </summary>
  [DataContract]
  public class BellatroDroitAccesDossierV1
  {
  }
}
