namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Paramètre table de deux colonnes.
    /// </summary>
    public class DataAccessTableParameter<T1, T2> : DataAccessTableParameter
    {
        public DataAccessTableParameter(string name, string typeName, string columnName1, long size1, string columnName2, long size2)
            : base(name, typeName, CreateColumn(columnName1, typeof(T1), size1), CreateColumn(columnName2, typeof(T2), size2))
        {
        }

        public void AddLine(T1 value1, T2 value2)
        {
            AddValues(value1, value2);
        }
    }
}
