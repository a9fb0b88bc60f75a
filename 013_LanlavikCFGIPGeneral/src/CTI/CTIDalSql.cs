/*
 * Reads and writes the CTI provider and protocol settings kept in CFGIP.Parametre, one row per
 * domain, keyed by the current service context's DomainId. Each method opens a
 * CFGIPDataAccessSession bound to its BusinessResult and runs one parameterised SQL command. It
 * calls Complete only while that result is still successful. Both enums are stored as strings and
 * converted through EnumHelper, in one direction for reading and the other for writing.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.CTI
{
  /// <summary>
  /// Accès à la base de données "en dur"
  /// </summary>
  internal static class CTIDalSql
  {
    #region Parametrage Cti
    /// <summary>
    /// When the domain has no row, Read returns false and the caller gets a default ParametrageCTI
    /// with a successful result, not an error.
    /// </summary>
    internal static BusinessResult<ParametrageCTI> LireFourniseeurCti()
    {
      BusinessResult<ParametrageCTI> bcResult = new BusinessResult<ParametrageCTI>();
      bcResult.Value = new ParametrageCTI();
      using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(bcResult))
      {
        using (DataAccessCommand dataAccessCommand = dataAccessSession.CreateSqlCommand("SELECT ParametrageCti, ProtocoleCti FROM CFGIP.Parametre WHERE DomaineId=@DomaineId"))
        {
          dataAccessCommand.SetParam("@DomaineId", ServiceContext.Current.DomainId);
          using (DataAccessReaderResult dataAccessReaderResult = dataAccessCommand.ExecuteReader())
          {
            if (dataAccessReaderResult.Read())
            {
              // The stored column strings are turned back into enum values; GetDataValue in
              // EnregistreParametresCti produces the matching stored form.
              bcResult.Value.Fournisseur = EnumHelper.GetValueOfEnum<FournisseurCTI>(dataAccessReaderResult.GetStringValue("ParametrageCti"));
              bcResult.Value.Protocole = EnumHelper.GetValueOfEnum<ProtocoleCTI>(dataAccessReaderResult.GetStringValue("ProtocoleCti"));
            }
          }
        }
        if (bcResult.IsSuccess)
        {
          dataAccessSession.Complete();
        }
      }
      return bcResult;
    }

    internal static BusinessResult EnregistreParametresCti(ParametrageCTI parametres)
    {
      BusinessResult bcResult = new BusinessResult();
      using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(bcResult))
      {
        // Only an existing row for the domain is updated; when there is no row, nothing is
        // inserted.
        using (DataAccessCommand dataAccessCommand = dataAccessSession.CreateSqlCommand("UPDATE CFGIP.Parametre SET ParametrageCti=@ParametrageCti, ProtocoleCti=@ProtocoleCti WHERE DomaineId=@DomaineId"))
        {
          dataAccessCommand.SetParam("@ParametrageCti", EnumHelper.GetDataValue<FournisseurCTI>(parametres.Fournisseur));
          dataAccessCommand.SetParam("@ProtocoleCti", EnumHelper.GetDataValue<ProtocoleCTI>(parametres.Protocole));
          dataAccessCommand.SetParam("@DomaineId", ServiceContext.Current.DomainId);
          dataAccessCommand.ExecuteNonQuery();
        }
        if (bcResult.IsSuccess)
        {
          dataAccessSession.Complete();
        }
      }
      return bcResult;
    }


    #endregion
  }
}
