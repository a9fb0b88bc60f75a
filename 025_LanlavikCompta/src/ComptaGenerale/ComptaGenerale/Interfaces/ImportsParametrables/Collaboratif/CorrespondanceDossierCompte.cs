using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_DOSSIER_COMPTE_IMPORT]</em>. </summary>
  [DataContract]
  public class CorrespondanceDossierCompte : CorrespondanceDossierBase
  {
    /// <summary>Champ <em>[CORRESP_LIBELLE] [nvarchar](255) </em>.</summary>
    [DataMember]
    public String LibCptEntree { get; set; }

    /// <summary>Champ <em>[CORRESP_RUBRIQUE] [nvarchar](255) </em>.</summary>
    [DataMember]
    public String LibCptSortie { get; set; }
  }
}
