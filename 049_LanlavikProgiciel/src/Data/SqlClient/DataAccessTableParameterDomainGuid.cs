using System;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Progiciel.Data.SqlClient
{
    /// <summary>
    /// Liste d'identifiants d'un domaine passée en paramètre table : colonnes DomainId et Value du type
    /// IW.TypeTableDomainGuid.
    /// </summary>
    public class DataAccessTableParameterDomainGuid : DataAccessTableParameter<int, Guid>
    {
        public DataAccessTableParameterDomainGuid(string name)
            : base(name, "IW.TypeTableDomainGuid", "DomainId", 0, "Value", 0)
        {
        }
    }
}
