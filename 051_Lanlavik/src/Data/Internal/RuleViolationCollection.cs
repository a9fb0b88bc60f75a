using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Violations d'un résultat métier, d'une entité ou d'une propriété. Les violations créées par
    /// ses méthodes Add sont rattachées à l'entité et à la propriété qui la possèdent.
    /// </summary>
    [Serializable]
    public class RuleViolationCollection : BusinessViolationCollectionBase
    {
        private EntityKey _ownerKey;
        private string _ownerPropertyName;

        public RuleViolationCollection()
        {
        }

        internal RuleViolationCollection(EntityKey ownerKey, string ownerPropertyName)
        {
            _ownerKey = ownerKey;
            _ownerPropertyName = ownerPropertyName;
        }

        /// <summary>
        /// Propriété à laquelle les violations de la collection se rapportent.
        /// </summary>
        internal string OwnerPropertyName
        {
            get { return _ownerPropertyName; }
            set { _ownerPropertyName = value; }
        }

        internal override BusinessViolation CreateViolation(int errorKind, BusinessViolationLevel level, ResourceTypes resourceType, string[] idResource, object[] arguments)
        {
            return new BusinessViolation(errorKind, idResource, _ownerKey, _ownerPropertyName, level, resourceType, arguments);
        }

        /// <summary>
        /// Ajoute une violation sans message.
        /// </summary>
        public BusinessViolation Add(int errorKind, BusinessViolationLevel level)
        {
            return AddViolation(CreateViolation(errorKind, level, ResourceTypes.Default, new string[0], new object[0]));
        }

        /// <summary>
        /// Ajoute une violation dont le message est la ressource métier indiquée.
        /// </summary>
        public BusinessViolation Add(int errorKind, BusinessViolationLevel level, string idResource, params object[] arguments)
        {
            return AddViolation(CreateViolation(errorKind, level, ResourceTypes.Default, new[] { idResource }, arguments));
        }

        /// <summary>
        /// Ajoute une violation dont le message est composé des ressources métier indiquées.
        /// </summary>
        public BusinessViolation Add(int errorKind, BusinessViolationLevel level, string[] idResource, params object[] arguments)
        {
            return AddViolation(CreateViolation(errorKind, level, ResourceTypes.Default, idResource, arguments));
        }

        /// <summary>
        /// Ajoute une violation dont le message est une ressource de l'origine indiquée.
        /// </summary>
        public BusinessViolation Add(int errorKind, BusinessViolationLevel level, ResourceTypes resourceType, string idResource, params object[] arguments)
        {
            return AddViolation(CreateViolation(errorKind, level, resourceType, new[] { idResource }, arguments));
        }

        private BusinessViolation AddViolation(BusinessViolation violation)
        {
            Add(violation);
            return violation;
        }

        /// <summary>
        /// Ajoute les violations données.
        /// </summary>
        public void AddRange(IEnumerable<BusinessViolation> violations)
        {
            if (violations == null)
            {
                return;
            }
            foreach (BusinessViolation violation in violations.ToList())
            {
                Add(violation);
            }
        }

        /// <summary>
        /// Ajoute les violations données qui ne sont pas déjà dans la collection.
        /// </summary>
        public void Merge(IEnumerable<BusinessViolation> violations)
        {
            if (violations == null)
            {
                return;
            }
            foreach (BusinessViolation violation in violations.ToList())
            {
                if (!Contains(violation))
                {
                    Add(violation);
                }
            }
        }

        /// <summary>
        /// Retire les violations données.
        /// </summary>
        public void RemoveRange(IEnumerable<BusinessViolation> violations)
        {
            if (violations == null)
            {
                return;
            }
            foreach (BusinessViolation violation in violations.ToList())
            {
                Remove(violation);
            }
        }

        /// <summary>
        /// Retire les violations qui satisfont le prédicat et renvoie leur nombre.
        /// </summary>
        public int RemoveWhere(Func<BusinessViolation, bool> predicate)
        {
            if (predicate == null)
                throw new ArgumentNullException("predicate");

            List<BusinessViolation> removed = this.Where(predicate).ToList();
            foreach (BusinessViolation violation in removed)
            {
                Remove(violation);
            }
            return removed.Count;
        }

        /// <summary>
        /// Violations de niveau erreur.
        /// </summary>
        public BusinessViolationCollection Errors()
        {
            return new BusinessViolationCollection(_ownerPropertyName, this.Where(v => v.Level == BusinessViolationLevel.Error));
        }

        /// <summary>
        /// Violations de niveau avertissement.
        /// </summary>
        public BusinessViolationCollection Warnings()
        {
            return new BusinessViolationCollection(_ownerPropertyName, this.Where(v => v.Level == BusinessViolationLevel.Warning));
        }
    }
}
