using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Composant visuel dont certaines valeurs sont déduites du descripteur de la propriété liée.
    /// </summary>
    internal interface IInternalElementValuesConfigurator
    {
        /// <summary>
        /// Propriété du composant portant la liaison vers la donnée.
        /// </summary>
        DependencyProperty BindinExpressionProperty { get; }

        /// <summary>
        /// Propriétés du composant réévaluées à partir du descripteur de la propriété liée.
        /// </summary>
        IEnumerable<DependencyProperty> EvaluatedProperties { get; }

        /// <summary>
        /// Indique que les valeurs par défaut du composant ont été renseignées.
        /// </summary>
        bool IsDefaultPropertiesInformed { get; set; }
    }
}
