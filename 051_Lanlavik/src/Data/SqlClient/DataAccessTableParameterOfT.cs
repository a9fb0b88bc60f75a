namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Paramètre table d'une colonne.
    /// </summary>
    public class DataAccessTableParameter<T> : DataAccessTableParameter
    {
        public DataAccessTableParameter(string name, string typeName, string columnName, long size)
            : base(name, typeName, CreateColumn(columnName, typeof(T), size))
        {
        }

        public void AddLine(T value)
        {
            AddValues(value);
        }
    }
}
