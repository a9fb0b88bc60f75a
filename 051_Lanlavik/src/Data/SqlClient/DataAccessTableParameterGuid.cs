using System;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Liste d'identifiants passée en paramètre table : colonne Value du type IW.TypeTableGuid.
    /// </summary>
    public class DataAccessTableParameterGuid : DataAccessTableParameter<Guid>
    {
        public DataAccessTableParameterGuid(string name)
            : base(name, "IW.TypeTableGuid", "Value", 0)
        {
        }
    }
}
