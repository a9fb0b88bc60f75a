namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Élément décrit d'une base de données (table, vue ou colonne), désigné par son nom SQL.
    /// </summary>
    public interface IDataAccessDBElementDescription
    {
        /// <summary>
        /// Nom de l'élément tel qu'il s'écrit dans une requête SQL.
        /// </summary>
        string SqlName { get; }
    }
}
