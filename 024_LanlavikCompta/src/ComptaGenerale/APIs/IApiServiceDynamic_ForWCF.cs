using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;

namespace Lanlavik.Compta.ComptaGenerale.APIs
{
  /// <summary>
  /// API publique du service
  /// </summary>
  [ServiceContract(Name = "IApiService")]
  [StandardFaults]
  public interface IApiServiceDynamic_ForWCF
  {
    /// <summary>
    /// IsAlive
    /// </summary>
    [OperationContract]
    bool IsAlive();
  }
}
