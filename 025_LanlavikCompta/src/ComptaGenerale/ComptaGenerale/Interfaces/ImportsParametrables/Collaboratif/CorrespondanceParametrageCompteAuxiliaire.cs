using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary> Objet métier pour la table <em>[CORRESP_COMPTE_AUXIL_PARAM_IMPORT]</em>. </summary>
  [DataContract]
  public class CorrespondanceParametrageCompteAuxiliaire : CorrespondanceParametrageBase
  {
    /// <summary>Champ <em>[CPT_CENTRALISATEUR] [nvarchar](20) </em>.</summary>
    [DataMember]
    public String CptCentralisateur { get; set; }

    /// <summary>Champ <em>[EST_TRONCATURE_FIN] [bit] </em>.</summary>
    /// <remarks>Ce champ ne peut pas être NULL.</remarks>
    [DataMember]
    public Boolean EstTroncatureFin { get; set; }

    /// <summary>Champ <em>[CORRESP_LIBELLE] [nvarchar](255) </em>.</summary>
    [DataMember]
    public String LibCptEntree { get; set; }

    /// <summary>Champ <em>[CORRESP_RUBRIQUE] [nvarchar](255) </em>.</summary>
    [DataMember]
    public String LibCptSortie { get; set; }
  }
}
