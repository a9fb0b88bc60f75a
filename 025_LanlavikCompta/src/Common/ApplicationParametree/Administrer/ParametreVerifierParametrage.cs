namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region using
  using System;
  using System.Collections.Generic;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using Lanlavik.ServiceModel.Streaming;
  using System.ServiceModel;
  #endregion

  /// <summary>
  /// Paramètres pour vérifier la cohérence du paramétrage
  /// </summary>
  [MessageContract]
  public class ParametreVerifierParametrage : ParametersBase
  {
    /// <summary>
    /// Id de la version dont on souhaite vérifier la cohérence
    /// </summary>
    [MessageHeader]
    public Nullable<Guid> VersionId
    {
      // A null value lets the caller omit the version to check.
      get; set;
    }

    /// <summary>
    /// Identifiant du périmètre de lecture de la version à controler
    /// </summary>
    [MessageHeader]
    public Guid PerimetreVersionId
    {
      get; set;
    }

    /// <summary>
    /// Liste des identifiants des périmètres du domaine
    /// Permet d'obtenir uniquement les éléments modifiés dans le paramétrage (suppression, ajout, modification)
    /// </summary>
    [MessageHeader]
    public IEnumerable<Guid> ListePerimetreId
    {
      // This restricts the result to elements modified in the listed perimeters.
      get; set;
    }

    /// <summary>
    ///  A true, le service retourne tout les éléments du paramétrage (tous les versions element) sinon il ne renvoi que les élements recherchés par la vérification
    /// </summary>
    [MessageHeader]
    public bool RetournerToutElement
    {
      // When false, only the elements targeted by the verification are returned.
      get; set;
    }

    /// <summary>
    /// Liste des types d'éléments à vérifier (0 = tous les types d'éléments)
    /// </summary>
    [MessageHeader]
    public IEnumerable<EnumTypeElement> ListeTypeElementAVerifier
    {
      // A value of 0 in this list stands for all element types.
      get; set;
    }

    /// <summary>
    /// Propriété indiquant s'il faut enregistrer le statut de l'élément ou non
    /// </summary>
    [MessageHeader]
    public Boolean EnregistrerEtatValidation
    {
      get; set;
    }

  }
}
