using System;

namespace Lanlavik.CFGIP.General
{
    /// <summary>
    /// This maps a CLR element type to its table-valued parameter description. Only Guid, int and
    /// string are handled.
    /// </summary>
    public static class FabriqueParametreTypeTable
    {
        /// <summary>
        /// Obtient une instance de paramètre type table correspondant au type des éléments de la collection passée en paramétrre.
        /// </summary>
        /// <param name="type">Un type.</param>
        public static IParametreTypeTable DonnerParametreTypeTable(Type type)
        {
            // The comparison is on the exact type, so nullable or derived types are not matched.
            if (type == typeof(Guid))
                return new ParametreTypeTableGuid();
            if (type == typeof(int))
                return new ParametreTypeTableInt();
            if (type == typeof(string))
                return new ParametreTypeTableString();

            // Any other element type is rejected with a generic exception.
            throw new Exception("Cas non géré !");
        }
    }
}
