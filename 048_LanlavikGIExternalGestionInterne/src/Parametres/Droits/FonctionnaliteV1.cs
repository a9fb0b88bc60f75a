/*
 * Feature node that forms a tree. Each entry holds child features of the same type, serialized
 * under the property names.
 */
using Lanlavik.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Droits
{
  [DataContract]
  public class FonctionnaliteV1
  {
    #region Propriétés

    [DataMember]
    public string Code { get; set; }
    [DataMember]
    public string Libelle { get; set; }
    [DataMember]
    public string ModuleApplicatifCode { get; set; }

    /// <summary>
    /// Because children share this type, reading a whole tree needs a recursive walk. Null means no
    /// children were sent.
    /// </summary>
    [DataMember]
    public List<FonctionnaliteV1> FonctionnalitesFilles { get; set; }
    #endregion
  }
}
