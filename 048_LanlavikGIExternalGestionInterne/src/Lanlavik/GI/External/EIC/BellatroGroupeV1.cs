using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Groupe de collaborateurs pour l'extranet (élément de BellatroDroitsV1.ListeGroupes)
  /// </summary>
  [DataContract]
  public class BellatroGroupeV1
  {
  }
}
