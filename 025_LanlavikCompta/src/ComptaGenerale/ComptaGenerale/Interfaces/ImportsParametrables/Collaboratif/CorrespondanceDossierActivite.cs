
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_DOSSIER_ACTIVITE_IMPORT]</em>. </summary>
  /// <remarks> Associations : <br/> - FK_CORRESP_ACTIVITE_IMPORT_IPA_DOSSIER vers <see cref="CorrespondanceDossierBase"/>  (<seealso cref="CorrespondanceDossierBase"/>)<br/> </remarks>
  public class CorrespondanceDossierActivite : CorrespondanceDossierBase
  {
  }
}
