/*
 * Describes a SQL Server table type: its name, one column definition as SqlMetaData, and how one
 * item's value is written into a SqlDataRecord row.
 */
using Microsoft.SqlServer.Server;

namespace Lanlavik.CFGIP.General
{
    /// <summary>
    /// Classe pour les paramètres de table
    /// </summary>
    public interface IParametreTypeTable
    {
        #region NomType

        string NomType { get; }

        #endregion

        #region Definition

        SqlMetaData Definition { get; }

        #endregion

        #region Méthodes

        /// <summary>
        /// Copies the given item into the given row.
        /// </summary>
        void AffecterValeur(SqlDataRecord ligne, object item);

        #endregion
    }
}
