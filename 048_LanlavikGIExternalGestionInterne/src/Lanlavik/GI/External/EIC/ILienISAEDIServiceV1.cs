using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.GI.External.EIC
{
  /// <summary>
  /// Contrat du service de lien ISAEDI tel que la gestion interne l'appelle : paramétrage des droits de l'extranet
  /// </summary>
  [ServiceContract]
  public interface ILienISAEDIServiceV1
  {
    /// <summary>
    /// Charge les paramètres de droit des utilisateurs
    /// </summary>
    /// <param name="context">Contexte de l'appel externe</param>
    [OperationContract]
    SimpleBusinessResultV2<BellatroDroitsV1> ObtenirParametrageDroits(ExternalContextV1 context);
  }
}
