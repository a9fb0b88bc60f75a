using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Aides des vues : violations d'un contrôle rattachées à une propriété de la vue, droit
    /// d'accès déduit d'une condition.
    /// </summary>
    public static class ViewHelper
    {
        /// <summary>
        /// Reporte les violations du résultat d'un contrôle dans le résultat de la vue, rattachées
        /// à la vue et à la propriété contrôlée. Un résultat de contrôle nul n'ajoute rien.
        /// </summary>
        public static void MergeViolations(BusinessResult targetBr, BusinessResult sourceBr, object view, IInputPropertyDescriptor property)
        {
            BusinessResultHelperCompta.MergeViolations(targetBr, sourceBr, view, property.Name);
        }

        /// <summary>
        /// Retourne le droit donné pour une condition vraie, sinon celui donné pour une condition
        /// fausse.
        /// </summary>
        public static RightType BoolToRightType(bool condition, RightType rightTypeIfTrue, RightType rightTypeIfFalse)
        {
            return condition ? rightTypeIfTrue : rightTypeIfFalse;
        }
    }
}
