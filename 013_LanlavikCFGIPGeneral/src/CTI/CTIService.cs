using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.MWC;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.CTI
{
  /// <summary>
  /// implementation du service CTI
  /// </summary>
  public class CTIService : ServiceBase, ICTIService
  {
    /// <summary>
    /// Thin pass-through; the domain is taken from the current service context inside the data
    /// layer.
    /// </summary>
    public BusinessResult<ParametrageCTI> LireParametresCti()
    {
      return CTIDalSql.LireFourniseeurCti();
    }

    public BusinessResult EnregistreParametresCti(ParametrageCTI parametres)
    {
      return CTIDalSql.EnregistreParametresCti(parametres);
    }
  }
}
