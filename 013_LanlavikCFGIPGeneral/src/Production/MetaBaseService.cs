/*
 * Exposes the meta table list as a service call, using a new MetaBaseDalSql for each call.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production
{
	public class MetaBaseService : ServiceBase, IMetaBaseService
	{
		#region
		public BusinessResult<List<MetaTable>> LireListeMetaTable()
        {
            return new MetaBaseDalSql().LireListeMetaTable();
        }
        #endregion
    }

}
