using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
    /// <summary>
    /// AllowMultiple lets one property carry several import mappings, each with its own order and
    /// default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class ImportAttribute : Attribute
    {
        /// <summary>
        /// Column position of the property in the import format.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Default value, held as text, for the column.
        /// </summary>
        public string Default { get; set; }

        public bool IsObligatoire { get; set; }

        /// <summary>
        /// Correspond à la taille maximale que la colonne peut contenir.
        /// <para>Correspond au plus petit nombre entre la taille de la colonne du format d'import et la taille de la colonne dans la table du module ComptaGenerale correspondant.</para>
        /// <para>La taille de la colonne dans la table du module ComptaGenerale correspndant permet d'éviter les erreurs en base de données lors de la sauvegarde des données.</para>
        /// </summary>
        public int MaxLength { get; set; }
    }
}
