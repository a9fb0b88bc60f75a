/*
 * Describes single-column SQL Server table-valued parameter rows for three element types: int,
 * string and Guid. Each class implements IParametreTypeTable in the same way. Definition supplies
 * the column's SqlMetaData, and NomType supplies the server-side table type name. AffecterValeur
 * checks the runtime type of one item and writes it into ordinal 0 of a SqlDataRecord. A record
 * whose column 0 has a different SQL type will not match the setter used here.
 */
using System;
using System.Data;
using Microsoft.SqlServer.Server;

namespace Lanlavik.CFGIP.General
{
    public class ParametreTypeTableInt : IParametreTypeTable
    {
        #region IParametreTypeTable Membres

        public SqlMetaData Definition
        {
            // A new SqlMetaData is built on each read. The column is named "Value" and typed Int.
            get { return new SqlMetaData("Value", SqlDbType.Int); }
        }
        public string NomType
        {
            get { return "IW.TypeTableInt"; }
        }
        public void AffecterValeur(SqlDataRecord ligne, Object item)
        {
            // A null item or a boxed value of another numeric type, such as a long 5L, fails this
            // test and throws. No DBNull row can be written.
            if (!(item is Int32))
            {
                throw new ArgumentException("l'item n'est pas au format int", "item");
            }
            ligne.SetInt32(0, (int)item);
        }
        #endregion
    }

    public class ParametreTypeTableString : IParametreTypeTable
    {
        #region IParametreTypeTable Membres
        public SqlMetaData Definition
        {
            // NVarChar with a maximum length of 200 characters.
            get { return new SqlMetaData("Value", SqlDbType.NVarChar, 200); }
        }
        public string NomType
        {
            get { return "IW.TypeTableString"; }
        }
        public void AffecterValeur(SqlDataRecord ligne, Object item)
        {
            // A null string fails the is-test, so null values are rejected here rather than
            // written as NULL.
            if (!(item is String))
            {
                throw new ArgumentException("l'item n'est pas au format string", "item");
            }
            ligne.SetString(0, (String)item);
        }
        #endregion
    }

    public class ParametreTypeTableGuid : IParametreTypeTable
    {
        #region IParametreTypeTable Membres

        public SqlMetaData Definition
        {
            // Unlike the other two classes, this column is named "Id".
            get { return new SqlMetaData("Id", SqlDbType.UniqueIdentifier); }
        }

        public string NomType
        {
            // The type name uses a different schema prefix and naming pattern from the int and
            // string tables.
            get { return "CFGIP.GuidList"; }
        }

        public void AffecterValeur(SqlDataRecord ligne, Object item)
        {
            if (!(item is Guid))
            {
                throw new ArgumentException("l'item n'est pas au format Guid", "item");
            }
            ligne.SetGuid(0, (Guid)item);
        }

        #endregion
    }
}
