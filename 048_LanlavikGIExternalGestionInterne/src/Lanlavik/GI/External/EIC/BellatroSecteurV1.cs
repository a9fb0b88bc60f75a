using System.Runtime.Serialization;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Secteur du cabinet pour l'extranet (élément de BellatroDroitsV1.ListeSecteurs)
  /// </summary>
  [DataContract]
  public class BellatroSecteurV1
  {
  }
}
