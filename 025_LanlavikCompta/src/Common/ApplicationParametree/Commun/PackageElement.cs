using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  /// <summary>
  /// Classe correspond à la table Package élement
  /// </summary>
  [DataContract]
  public class PackageElement
  {

    /// <summary>
    /// Pour les ecriture : nom de la table "technique" dont on part pour creer le package (ex T_PROCESS_PRC)
    /// Sinon null (et poolElementSQLTable = nom de la table "metier" à creer sur la machine cible (sauf pour shared ou = T_NUPLE) )
    /// Dans EvtTrt & Cpt :  pool element = T_EvtTrt_ET ou T_Cpt_CE
    /// Sinon, pool element = table contenu du package
    /// </summary>
    [Key]
    [DataMember]
    public string NomTable { get; set; }

    /// <summary>
    /// Code d'identification de la catégorie métier de l'élément conservé dans le pool
    /// </summary>
    [DataMember]
    public EnumPackageElement? CodeCategorie { get; set; }

    /// <summary>
    /// Profondeur de l'élément dans le package
    /// </summary>
    [DataMember]
    public Int16? Profondeur { get; set; }

  }
}
