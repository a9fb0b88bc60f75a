using System;
using System.ComponentModel;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Erreur de validation relevée sur une colonne modèle d'une grille : la liaison de la cellule,
    /// le type de l'objet source (IDataErrorInfo) et la propriété en violation.
    /// </summary>
    internal sealed class DataGridErrorInfo
    {
        private readonly Binding _binding;
        private readonly Type _sourceType;
        private readonly string _propertyName;

        /// <summary>
        /// Initialise une nouvelle instance de DataGridErrorInfo.
        /// </summary>
        /// <param name="binding">La liaison de la cellule en erreur.</param>
        /// <param name="sourceType">Le type de l'objet source de la liaison.</param>
        /// <param name="propertyName">Le nom de la propriété source.</param>
        public DataGridErrorInfo(Binding binding, Type sourceType, string propertyName)
        {
            _binding = binding;
            _sourceType = sourceType;
            _propertyName = propertyName;
        }

        /// <summary>
        /// Indique si, pour l'élément de la cellule, la propriété source de la liaison porte une erreur.
        /// </summary>
        /// <param name="cell">La cellule à examiner.</param>
        /// <returns>true si l'objet source de la cellule signale une erreur sur la propriété.</returns>
        public bool HasPropertyInViolation(DataGridCell cell)
        {
            if (cell == null || string.IsNullOrEmpty(_propertyName))
                return false;

            IDataErrorInfo source = ResolveSource(cell.DataContext) as IDataErrorInfo;
            if (source == null || (_sourceType != null && !_sourceType.IsInstanceOfType(source)))
                return false;

            return !string.IsNullOrEmpty(source[_propertyName]);
        }

        /// <summary>
        /// Parcourt le chemin de la liaison, sauf son dernier segment, depuis l'élément de la ligne.
        /// </summary>
        private object ResolveSource(object item)
        {
            string path = (_binding != null && _binding.Path != null) ? _binding.Path.Path : null;
            if (item == null || string.IsNullOrEmpty(path))
                return item;

            string[] segments = path.Split('.');
            object current = item;
            for (int i = 0; i < segments.Length - 1 && current != null; i++)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(current)[segments[i]];
                current = property != null ? property.GetValue(current) : null;
            }
            return current;
        }
    }
}
