namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Liste de textes (200 caractères au plus) passée en paramètre table : colonne Value du type IW.TypeTableString.
    /// </summary>
    public class DataAccessTableParameterString : DataAccessTableParameter<string>
    {
        public DataAccessTableParameterString(string name)
            : base(name, "IW.TypeTableString", "Value", 200)
        {
        }
    }
}
