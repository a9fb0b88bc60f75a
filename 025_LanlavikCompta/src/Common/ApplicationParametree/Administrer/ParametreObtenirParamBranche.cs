using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Classe encapsulant les paramètre d'entrée commun aux méthodes de beux services de l'arbre des domaines
  /// </summary>
  [System.ServiceModel.MessageContract]
  public class ParametreObtenirParamBranche : ParametersBase
  {
    /// <summary>
    /// Identifiant de l'arbre des domaines
    /// </summary>
    [System.ServiceModel.MessageHeader]
    public Guid ArbreId { get; set; }
    
    /// <summary>
    /// Obtenir les environnements supprimés de la bibliothèque STD
    /// </summary>
    [System.ServiceModel.MessageHeader]
    public bool ObtenirBrancheSupprimeeSTD { get; set; }

    /// <summary>
    /// Obtenir les environnements DOM sur des environnements supprimés de la bibliothèque STD
    /// </summary>
    [System.ServiceModel.MessageHeader]
    public bool ObtenirBrancheDOMSurBrancheSTDSupprimee { get; set; }

    /// <summary>
    /// Liste des identifients des périmètres de la branche
    /// </summary>
    [System.ServiceModel.MessageHeader]
    public List<Guid> ListePerimetreId { get; set; }

    /// <summary>
    /// Périmètre de l'utilisateur connecté
    /// </summary>
    [System.ServiceModel.MessageHeader]
    public Guid PerimetreVersionId { get; set; }

    /// <summary>
    /// Identifiant de version
    /// </summary>
    [System.ServiceModel.MessageHeader]
    public Guid? VersionId { get; set; }
  }
}
