using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_DOSSIER_MOD_REGLT_IMPORT]</em>. </summary>
  [DataContract]
  public class CorrespondanceDossierModeReglement : CorrespondanceDossierBase
  {
  }
}
