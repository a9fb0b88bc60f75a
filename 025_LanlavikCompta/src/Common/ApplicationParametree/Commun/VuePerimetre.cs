using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{


  /// <summary>
  /// Vue d'un périmètre, avec l'information sur le dossier si le périmètre concerne un dossier
  /// </summary>
  [DataContract]
  public class VuePerimetre
  {
    /// <summary>
    /// Identifie le périmètre, par ex. T_COMPTAGENERALE_231, T_PARAMETRE_CRGOUJDKSHXY.
    /// </summary>
    [Key]
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// Le type de périmètre, par ex. EnumPerimetre.DOSSIER, EnumPerimetre.METIERSHARED.
    /// </summary>
    [DataMember]
    public EnumPerimetre TypePerimetre { get; set; }

    /// <summary>
    /// Libellé du périmètre, par ex. CompteGeneraleMetier, ParametreMetier.
    /// </summary>
    [DataMember]
    public String Libelle { get; set; }

    /// <summary>
    /// Suffixe du périmètre, par ex. 231, CRGOUJDKSHXY.
    /// </summary>
    [DataMember]
    public String Suffixe { get; set; }
    
    /// <summary>
    /// Identifie le dossier auquel est rattaché le périmètre s'il correspond à un dossier, par ex. 231.
    /// </summary>
    [DataMember]
    public Guid? DossierId { get; set; }
    
    /// <summary>
    /// Identifie le domaine métier, par ex.1, 2, 3.
    /// </summary>
    [DataMember]
    public int DomaineId { get; set; }
    
    /// <summary>
    /// Nom du périmètre, par ex. T_COMPTAGENERALE_231.
    /// </summary>
    [DataMember]
    public String Name { get; set; }
  }
}
