namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using
  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  #endregion
  /// <summary>
  /// Informations sur les règles de validation affichées sous forme graphique
  /// </summary>
  [DataContract]
  public class ParamRegleValidation
  {
    /// <summary>
    /// Id de la règle (provenant de la définition)
    /// </summary>
    [Key]
    [DataMember]
    public System.Guid Id
    {
      // This key comes from the rule's definition rather than being generated here.
      get; set;
    }

    /// <summary>
    /// Id de la classe
    /// </summary>
    [DataMember]
    public Nullable<System.Guid> ClasseId
    {
      get; set;
    }

    /// <summary>
    /// La formule de validation
    /// </summary>
    [DataMember]
    public DonneeFormule Validation
    {
      get; set;
    }   

    /// <summary>
    /// Le message d'erreur ou d'achtung à afficher selon l'enumEvenementValidation
    /// </summary>
    [DataMember]
    public String Message
    {
      get; set;
    }

    /// <summary>
    /// Pour gérer l'ordre de la pile des validations inter-classes
    /// </summary>
    [DataMember]
    public int Ordre
    {
      // The position in the stack of cross-class validations. Callers rely on the ordering of this
      // value.
      get; set;
    }

    /// <summary>
    /// Enumération de l'événement de l'écran pour lequel la validation sera effectuée. Peut être null
    /// </summary>
    [DataMember]
    public EnumEvenementValidationEcran TypeValidation
    {
      // Declared as a non-nullable enum despite the summary; when absent, it takes the enum's
      // default value.
      get; set;
    }
    /// <summary>
    /// Formule d'identification des enregistrements d'une règles lorsqu'il n'y a pas de contrainte d'unicité dessus
    /// </summary>
    [DataMember]
    public DonneeFormule IdentificationInstance
    {
      get; set;
    }
  }
}
