using System;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;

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
        /// Reporte les violations d'un contrôle typé par la valeur de la propriété contrôlée dans le
        /// résultat de la vue, rattachées à la vue et à cette propriété.
        /// </summary>
        public static void MergeViolations<TPropertyValue>(BusinessResult targetBr, BusinessResult sourceBr, object view, IInputPropertyDescriptor<TPropertyValue> property)
        {
            MergeViolations(targetBr, sourceBr, view, (IInputPropertyDescriptor)property);
        }

        /// <summary>
        /// Reporte les violations du résultat d'un contrôle dans le résultat de la vue (créé s'il
        /// est nul), rattachées à la vue et à la propriété contrôlée.
        /// </summary>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, object view, IInputPropertyDescriptor property)
        {
            return MergeViolations(ref targetBr, ref sourceBr, view, property.Name, false);
        }

        /// <summary>
        /// Reporte les violations du résultat d'un contrôle dans le résultat de la vue (créé s'il
        /// est nul), rattachées à la vue et à la propriété contrôlée ; le résultat du contrôle est
        /// remis à nul après report si demandé, pour le contrôle suivant.
        /// </summary>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, object view, IInputPropertyDescriptor property, bool clearSourceBr)
        {
            return MergeViolations(ref targetBr, ref sourceBr, view, property.Name, clearSourceBr);
        }

        /// <summary>
        /// Reporte les violations du résultat d'un contrôle dans le résultat de la vue (créé s'il
        /// est nul), rattachées à la vue et à la propriété nommée.
        /// </summary>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, object view, string propertyName, bool clearSourceBr)
        {
            return BusinessResultHelperCompta.MergeViolations(ref targetBr, ref sourceBr, view, propertyName, clearSourceBr);
        }

        /// <summary>
        /// Reporte les violations du résultat d'un contrôle dans le résultat de la vue (créé s'il
        /// est nul), rattachées à la vue seule.
        /// </summary>
        public static bool MergeViolations(ref BusinessResult targetBr, ref BusinessResult sourceBr, object view, bool clearSourceBr)
        {
            return BusinessResultHelperCompta.MergeViolations(ref targetBr, ref sourceBr, view, clearSourceBr);
        }

        /// <summary>
        /// Retourne le droit de modification pour une condition vraie, la lecture seule sinon.
        /// </summary>
        public static RightType BoolToRightType(this bool condition)
        {
            return BoolToRightType(condition, RightType.Update, RightType.ReadOnly);
        }

        /// <summary>
        /// Retourne le droit donné pour une condition vraie, sinon celui donné pour une condition
        /// fausse.
        /// </summary>
        public static RightType BoolToRightType(bool condition, RightType rightTypeIfTrue, RightType rightTypeIfFalse)
        {
            return condition ? rightTypeIfTrue : rightTypeIfFalse;
        }

        /// <summary>
        /// Signale sur la vue une erreur rattachée à la propriété désignée par une expression sur la
        /// vue (par exemple <c>p => p.InfosBase.CompteDest</c>), comme la vue le fait pour
        /// <c>() => vue.InfosBase.CompteDest</c>.
        /// </summary>
        public static void CheckBusinessError<TView, TPropertyType>(this TView view, Expression<Func<TView, TPropertyType>> path, int errorKind, string messageId, params object[] messageArgs)
            where TView : Internal.IViewBase
        {
            Expression<Func<TPropertyType>> chemin = Expression.Lambda<Func<TPropertyType>>(
                new RemplacementParametre(path.Parameters[0], Expression.Constant(view, typeof(TView))).Visit(path.Body));
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddError(chemin, errorKind, messageId, messageArgs);
            view.CheckBusinessResult(businessResult);
        }

        /// <summary>
        /// Remplace le paramètre d'une expression par une valeur.
        /// </summary>
        private sealed class RemplacementParametre : ExpressionVisitor
        {
            private readonly ParameterExpression _parametre;
            private readonly Expression _valeur;

            public RemplacementParametre(ParameterExpression parametre, Expression valeur)
            {
                _parametre = parametre;
                _valeur = valeur;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _parametre ? _valeur : base.VisitParameter(node);
            }
        }
    }
}
