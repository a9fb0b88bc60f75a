using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Cette classe modélise le résultat du service métier
  /// Echange prestataires
  /// </summary>
  [MessageContract]
  public class RetourExtractionStreamingEP : RetourExtractionStreaming<ParametreRetourEchangePrest>
  {
  }

  /// <summary>
  /// Cette classe modélise le résultat du service métier
  /// IntegrationStreamingCOFTW
  /// </summary>
  [MessageContract]
  public class RetourIntegrationStreamingCOFTW : RetourIntegrationStreaming<ParametreRetourEchangePrestCOFTW>
  {
  }

  /// <summary>
  /// Cette classe modélise le résultat du service métier
  /// Integration Streaming EP
  /// </summary>
  [MessageContract]
  public class RetourIntegrationStreamingEP : RetourIntegrationStreaming<ParametreRetourEchangePrest>
  {
  }

  /// <summary>
  /// Cette classe modélise le résultat du service métier
  /// Extraction streaming COFTW
  /// </summary>
  [MessageContract]
  public class RetourExtractionStreamingCOFTW : RetourExtractionStreaming<ParametreRetourEchangePrest>
  {
  }

}
