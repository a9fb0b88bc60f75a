namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using

  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Data;
  #endregion

  /// <summary>
  /// Représente  un paramètrage du codage de la version 
  /// </summary>
  [DataContract]
  public class ParametrageVersionDomaine
  {
    /// <summary>
    /// ID de l'élément
    /// </summary>
    [Key]
    [DataMember]
    public Guid Id { get; set; }

    /// <summary>
    /// L'identifiant du périmètre
    /// </summary>
    [DataMember]
    public Guid PerimetreId { get; set; }

    /// <summary>
    /// Indique si la version a le droit d'être activée sur le domaine.
    /// Si Vrai, Livrable droit d'être activée sur le domaine utilisateur.
    /// Si Faux livrable peut pas être activée sur le domaine utilisateur.
    /// </summary>
    [DataMember]
    public Boolean AutoActivationSurLivraison { get; set;  }
  }
}
