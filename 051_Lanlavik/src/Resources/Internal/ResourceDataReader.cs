using System;
using System.Data;
using System.Globalization;

namespace Lanlavik.Resources.Internal
{
    /// <summary>
    /// Lecteur ligne à ligne d'une table de données localisée (<see cref="DataTable"/>) rangée
    /// sous le nom <c>tableName</c> dans les ressources de l'assemblage de ressources
    /// <c>resourceName</c> (fichier « resourceName.Dll » du répertoire de l'application), pour une
    /// culture, ou à défaut pour la culture par défaut. Une table introuvable ne donne aucune ligne.
    /// </summary>
    internal class ResourceDataReader
    {
        private readonly DataTableReader _reader;

        /// <summary>
        /// Ouvre la table <paramref name="tableName"/> de l'assemblage <paramref name="resourceName"/>.
        /// </summary>
        /// <param name="resourceName">Nom de l'assemblage de ressources, qui est aussi le nom de base de ses ressources.</param>
        /// <param name="cultureName">Culture demandée.</param>
        /// <param name="defaultCultureName">Culture lue quand la culture demandée n'a pas la table.</param>
        /// <param name="tableName">Nom de la table.</param>
        public ResourceDataReader(string resourceName, string cultureName, string defaultCultureName, string tableName)
        {
            ResourcesAssemblyHandler handler = new ResourcesAssemblyHandler(resourceName + ".Dll", resourceName);
            DataTable table = null;
            if (handler.Contains(resourceName))
            {
                table = handler._loader[resourceName].GetObject(tableName, CultureInfo.GetCultureInfo(cultureName)) as DataTable
                    ?? handler._loader[resourceName].GetObject(tableName, CultureInfo.GetCultureInfo(defaultCultureName)) as DataTable;
            }
            _reader = (table ?? new DataTable(tableName)).CreateDataReader();
        }

        /// <summary>
        /// Passe à la ligne suivante ; faux après la dernière.
        /// </summary>
        public bool Read()
        {
            return _reader.Read();
        }

        /// <summary>
        /// Valeur de la colonne <paramref name="index"/> de la ligne courante.
        /// </summary>
        public object GetValue(int index)
        {
            return _reader.GetValue(index);
        }
    }
}
