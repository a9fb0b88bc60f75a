using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_PARAM_ACTIVITE_IMPORT]</em>. </summary>
  /// <remarks> Associations : <br/> - FK_CORRESP_ACTIVITE_IMory vers <see cref="CorrespondanceParametrageBase"/>  (<seealso cref="CorrespondanceParametrageBase"/>)<br/> </remarks>
  [DataContract]
  public class CorrespondanceParametrageActivite : CorrespondanceParametrageBase
  {
  }
}
