using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Site du cabinet pour l'extranet (élément de BellatroDroitsV1.ListeSites)
  /// </summary>
  [DataContract]
  public class BellatroSiteV1
  {
  }
}
