namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  #region Directives

  using Lanlavik.ServiceModel.Streaming;
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;

  #endregion

  /// <summary>
  /// Entrée de paramètre chargé de récupérer le contenu d'une version
  /// </summary>
  [MessageContract]
  public class ParametreObtenirContenuVersionEnCours : ParametersBase
  {
    /// <summary>
    /// Identifiant de la version, null l'élément versionné n'a pas encore été versionner
    /// </summary>
    [MessageHeader]
    public VersionParametrage Version
    {
      // A null value means the element has not been versioned yet.
      get; set;
    }

    /// <summary>
    /// Identifiant du périmètre de lecture de la version
    /// </summary>
    [MessageHeader]
    public Guid PerimetreVersionId
    {
      get; set;
    }

    /// <summary>
    /// Liste des identifiants des périmètres extensions du domaine pour la lecture du paramétrage
    /// </summary>
    [MessageHeader]
    public IEnumerable<Guid> ListePerimetreId
    {
      get; set;
    }

    /// <summary>
    ///  Liste des id des processus concernés par la validation.
    /// </summary>
    [MessageHeader]
    public IEnumerable<Guid> ListeProcessusId
    {
      // The processes concerned by the validation.
      get; set;
    }
  }
}
