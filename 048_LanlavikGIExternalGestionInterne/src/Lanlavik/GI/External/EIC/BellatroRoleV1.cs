using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Rôle d'un collaborateur pour l'extranet (élément de BellatroDroitsV1.ListeRoles)
  /// </summary>
  [DataContract]
  public class BellatroRoleV1
  {
  }
}
