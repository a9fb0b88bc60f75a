using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik.Data.Totalization.Internal;

namespace Lanlavik.Data.Totalization
{
    /// <summary>
    /// Totaux d'une liste : on y déclare les sommes (AddSum) et l'arbre des sous-totaux (InitTree), puis la
    /// liste les calcule sur ses éléments et les tient à jour.
    /// </summary>
    public class DataTotal : DataTotalBase
    {
        private readonly DataTotalColumnInformationCollection _columnInformations = new DataTotalColumnInformationCollection();
        private readonly List<string> _totalLines = new List<string>();

        public DataTotal(IDataTotalNotificationsListener parentListener)
        {
            ParentListener = parentListener;
        }

        public override DataTotalColumnInformationCollection ColumnInformations
        {
            get { return _columnInformations; }
        }

        /// <summary>
        /// Noms des totaux déclarés, dans leur ordre.
        /// </summary>
        public ReadOnlyCollection<string> TotalLines
        {
            get { return _totalLines.AsReadOnly(); }
        }

        /// <summary>
        /// Déclare le total, de même nom, de la valeur au chemin donné.
        /// </summary>
        public bool AddSum(string propertyPath)
        {
            return AddSum(propertyPath, propertyPath);
        }

        /// <summary>
        /// Déclare le total nommé de la valeur au chemin donné ; faux si un total porte déjà ce nom.
        /// </summary>
        public bool AddSum(string totalName, string propertyPath)
        {
            if (string.IsNullOrEmpty(totalName))
            {
                throw new ArgumentNullException(nameof(totalName));
            }
            if (string.IsNullOrEmpty(propertyPath))
            {
                throw new ArgumentNullException(nameof(propertyPath));
            }
            if (_totalLines.Contains(totalName))
            {
                return false;
            }

            _totalLines.Add(totalName);
            _columnInformations.GetOrAdd(propertyPath).TotalNames.Add(totalName);
            return true;
        }

        /// <summary>
        /// Les sous-totaux suivent le critère au chemin donné.
        /// </summary>
        public void InitTree(string criteriaPath)
        {
            InitTree(new[] { criteriaPath });
        }

        /// <summary>
        /// Les sous-totaux suivent les critères aux chemins donnés, du plus englobant au plus fin.
        /// </summary>
        public void InitTree(string[] criteriaPaths)
        {
            TreeInformations.CriteriaPaths.Clear();
            foreach (string criteriaPath in criteriaPaths)
            {
                TreeInformations.CriteriaPaths.Add(criteriaPath);
            }
        }

        /// <summary>
        /// Oublie les totaux déclarés et leurs valeurs.
        /// </summary>
        public void Clear()
        {
            ClearTotals();
            _totalLines.Clear();
            _columnInformations.Clear();
            IsInitialized = false;
        }

        /// <summary>
        /// Oublie les totaux et ceux qui les suivent, avant que la liste n'abandonne cet objet.
        /// </summary>
        public void ClearBeforeRemove()
        {
            ClearListeners();
            Clear();
        }
    }
}
