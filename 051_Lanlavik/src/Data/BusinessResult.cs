using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat d'une opération métier : les violations générales et celles des entités et de leurs
    /// propriétés. Le résultat est un succès tant qu'il ne porte aucune erreur.
    /// </summary>
    [Serializable]
    public class BusinessResult
    {
        private readonly RuleViolationCollection _violations = new RuleViolationCollection();
        private readonly EntityRefCollection _entitiesRef = new EntityRefCollection();

        /// <summary>
        /// Violations générales, qui ne portent pas sur une entité.
        /// </summary>
        public RuleViolationCollection Violations
        {
            get { return _violations; }
        }

        /// <summary>
        /// Violations des entités et de leurs propriétés.
        /// </summary>
        public EntityRefCollection EntitiesRef
        {
            get { return _entitiesRef; }
        }

        /// <summary>
        /// Vrai quand le résultat ne porte aucune erreur ; les avertissements n'y font pas obstacle.
        /// </summary>
        public bool IsSuccess
        {
            get { return !HasViolations(BusinessViolationLevel.Error); }
        }

        #region Lecture des violations

        /// <summary>
        /// Indique si le résultat porte au moins une violation, quel qu'en soit le niveau.
        /// </summary>
        public bool HasViolations()
        {
            return _violations.Count > 0 || _entitiesRef.HasViolations();
        }

        /// <summary>
        /// Indique si le résultat porte une violation du code d'erreur donné.
        /// </summary>
        public bool HasViolations(int errorKind)
        {
            return EnumerateViolations().Any(v => v.ErrorKind == errorKind);
        }

        /// <summary>
        /// Indique si le résultat porte une violation du niveau donné.
        /// </summary>
        public bool HasViolations(BusinessViolationLevel level)
        {
            return EnumerateViolations().Any(v => v.Level == level);
        }

        /// <summary>
        /// Toutes les violations : générales, puis celles des entités et de leurs propriétés.
        /// </summary>
        public BusinessViolationCollection AllViolations()
        {
            return new BusinessViolationCollection(EnumerateViolations());
        }

        /// <summary>
        /// Toutes les violations du code d'erreur donné.
        /// </summary>
        public BusinessViolationCollection AllViolations(int errorKind)
        {
            return new BusinessViolationCollection(EnumerateViolations().Where(v => v.ErrorKind == errorKind));
        }

        /// <summary>
        /// Toutes les violations qui portent sur une entité du type donné.
        /// </summary>
        public BusinessViolationCollection AllViolations(Type entityType)
        {
            return new BusinessViolationCollection(EnumerateViolations().Where(v => v.EntityRefKey != null && entityType.IsAssignableFrom(v.EntityRefKey.EntityType)));
        }

        /// <summary>
        /// Toutes les violations sauf celles du code d'erreur donné.
        /// </summary>
        public BusinessViolationCollection AllViolationsExcept(int errorKind)
        {
            return new BusinessViolationCollection(EnumerateViolations().Where(v => v.ErrorKind != errorKind));
        }

        /// <summary>
        /// Toutes les violations de niveau erreur.
        /// </summary>
        public BusinessViolationCollection AllErrors()
        {
            return new BusinessViolationCollection(EnumerateViolations().Where(v => v.Level == BusinessViolationLevel.Error));
        }

        /// <summary>
        /// Toutes les violations de niveau avertissement.
        /// </summary>
        public BusinessViolationCollection AllWarnings()
        {
            return new BusinessViolationCollection(EnumerateViolations().Where(v => v.Level == BusinessViolationLevel.Warning));
        }

        /// <summary>
        /// Messages de toutes les violations, un par ligne.
        /// </summary>
        public string GetAllViolationMessages()
        {
            return JoinMessages(EnumerateViolations());
        }

        /// <summary>
        /// Messages des violations du code d'erreur donné, un par ligne.
        /// </summary>
        public string GetAllViolationMessages(int errorKind)
        {
            return JoinMessages(EnumerateViolations().Where(v => v.ErrorKind == errorKind));
        }

        private static string JoinMessages(IEnumerable<BusinessViolation> violations)
        {
            return string.Join(Environment.NewLine, violations.Select(v => v.Message).Where(m => !string.IsNullOrEmpty(m)));
        }

        private IEnumerable<BusinessViolation> EnumerateViolations()
        {
            return _violations.Concat(_entitiesRef.AllViolations()).ToList();
        }

        #endregion

        #region Modification des violations

        /// <summary>
        /// Ajoute au résultat les violations d'un autre résultat ; un résultat null n'ajoute rien.
        /// </summary>
        public void Merge(BusinessResult businessResult)
        {
            if (businessResult == null || ReferenceEquals(businessResult, this))
            {
                return;
            }

            _violations.AddRange(businessResult._violations);
            foreach (EntityRef entityRef in businessResult._entitiesRef)
            {
                _entitiesRef.Merge(entityRef);
            }
        }

        /// <summary>
        /// Ajoute au résultat les violations d'un résultat simplifié d'un service externe, sous le
        /// code d'erreur donné ; un résultat null n'ajoute rien.
        /// </summary>
        public void Merge(SimpleBusinessResultV2 simpleBusinessResult, int errorKind)
        {
            Merge(BusinessResultHelper.CreateFrom(simpleBusinessResult, errorKind));
        }

        /// <summary>
        /// Ajoute au résultat les violations d'un autre résultat, les violations générales de
        /// celui-ci étant portées par la propriété désignée par l'expression (par exemple
        /// <c>() => vue.Code</c>) ; un résultat null n'ajoute rien.
        /// </summary>
        public void Merge<TProperty>(Expression<Func<TProperty>> path, BusinessResult businessResult)
        {
            if (businessResult == null || ReferenceEquals(businessResult, this))
            {
                return;
            }

            GetViolations(path).AddRange(businessResult._violations);
            foreach (EntityRef entityRef in businessResult._entitiesRef)
            {
                _entitiesRef.Merge(entityRef);
            }
        }

        /// <summary>
        /// Retire toutes les violations du code d'erreur donné.
        /// </summary>
        public void Clear(int errorKind)
        {
            _violations.RemoveWhere(v => v.ErrorKind == errorKind);
            ClearEntities(_entitiesRef, errorKind);
        }

        private static void ClearEntities(EntityRefCollection entitiesRef, int errorKind)
        {
            foreach (EntityRef entityRef in entitiesRef)
            {
                entityRef.Violations.RemoveWhere(v => v.ErrorKind == errorKind);
                foreach (PropertyRef propertyRef in entityRef.PropertiesRef)
                {
                    propertyRef.Violations.RemoveWhere(v => v.ErrorKind == errorKind);
                    ClearEntities(propertyRef.EntityChildRef, errorKind);
                }
            }
        }

        /// <summary>
        /// Ajoute une erreur générale dont le message est la ressource métier indiquée.
        /// </summary>
        public BusinessViolation AddError(int errorKind, string idResource, params object[] arguments)
        {
            return _violations.Add(errorKind, BusinessViolationLevel.Error, idResource, arguments);
        }

        /// <summary>
        /// Ajoute une erreur générale dont le message est une ressource de l'origine indiquée.
        /// </summary>
        public BusinessViolation AddError(int errorKind, ResourceTypes resourceType, string idResource, params object[] arguments)
        {
            return _violations.Add(errorKind, BusinessViolationLevel.Error, resourceType, idResource, arguments);
        }

        /// <summary>
        /// Ajoute une erreur sur la propriété désignée par l'expression (par exemple <c>() => vue.Code</c>).
        /// </summary>
        public BusinessViolation AddError<TProperty>(Expression<Func<TProperty>> path, int errorKind, string idResource, params object[] arguments)
        {
            return GetViolations(path).Add(errorKind, BusinessViolationLevel.Error, idResource, arguments);
        }

        /// <summary>
        /// Ajoute une erreur sur la propriété désignée par l'expression, avec une ressource de l'origine indiquée.
        /// </summary>
        public BusinessViolation AddError<TProperty>(Expression<Func<TProperty>> path, int errorKind, ResourceTypes resourceType, string idResource, params object[] arguments)
        {
            return GetViolations(path).Add(errorKind, BusinessViolationLevel.Error, resourceType, idResource, arguments);
        }

        /// <summary>
        /// Ajoute une erreur désignée par une expression sur une entité (par exemple <c>p => vue.Code</c>) ;
        /// une expression qui ne désigne pas de propriété (une valeur de préférence) donne une erreur générale.
        /// </summary>
        public BusinessViolation AddError<TEntity>(Expression<Func<TEntity, object>> path, int errorKind, string idResource, params object[] arguments)
        {
            return GetViolations(path).Add(errorKind, BusinessViolationLevel.Error, idResource, arguments);
        }

        /// <summary>
        /// Ajoute un avertissement général dont le message est la ressource métier indiquée.
        /// </summary>
        public BusinessViolation AddWarning(int errorKind, string idResource, params object[] arguments)
        {
            return _violations.Add(errorKind, BusinessViolationLevel.Warning, idResource, arguments);
        }

        /// <summary>
        /// Ajoute un avertissement général dont le message est une ressource de l'origine indiquée.
        /// </summary>
        public BusinessViolation AddWarning(int errorKind, ResourceTypes resourceType, string idResource, params object[] arguments)
        {
            return _violations.Add(errorKind, BusinessViolationLevel.Warning, resourceType, idResource, arguments);
        }

        /// <summary>
        /// Ajoute un avertissement sur la propriété désignée par l'expression.
        /// </summary>
        public BusinessViolation AddWarning<TProperty>(Expression<Func<TProperty>> path, int errorKind, string idResource, params object[] arguments)
        {
            return GetViolations(path).Add(errorKind, BusinessViolationLevel.Warning, idResource, arguments);
        }

        /// <summary>
        /// Ajoute un avertissement sur la propriété désignée par l'expression, avec une ressource de l'origine indiquée.
        /// </summary>
        public BusinessViolation AddWarning<TProperty>(Expression<Func<TProperty>> path, int errorKind, ResourceTypes resourceType, string idResource, params object[] arguments)
        {
            return GetViolations(path).Add(errorKind, BusinessViolationLevel.Warning, resourceType, idResource, arguments);
        }

        /// <summary>
        /// Violations de la propriété désignée par une expression <c>() => objet.Propriete</c> :
        /// celles de la propriété de l'objet évalué, ou les violations générales quand la propriété
        /// est statique.
        /// </summary>
        private RuleViolationCollection GetViolations(LambdaExpression path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            Expression body = path.Body;
            while (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked)
            {
                body = ((UnaryExpression)body).Operand;
            }

            MemberExpression member = body as MemberExpression;
            if ((member == null && body is ConstantExpression) || (member != null && member.Expression is ParameterExpression))
            {
                return _violations;
            }
            if (member == null)
            {
                throw new ArgumentException("L'expression doit désigner une propriété.", "path");
            }

            object owner = member.Expression == null ? null : Expression.Lambda(member.Expression).Compile().DynamicInvoke();
            if (owner == null)
            {
                return _violations;
            }

            return _entitiesRef[owner].PropertiesRef[member.Member.Name].Violations;
        }

        #endregion
    }
}
