using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat métier simplifié des services externes : une liste de violations aux messages déjà rédigés.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SimpleBusinessResultV2
    {
        private List<SimpleViolationV2> _violations = new List<SimpleViolationV2>();

        [DataMember]
        public List<SimpleViolationV2> Violations
        {
            get { return _violations ?? (_violations = new List<SimpleViolationV2>()); }
            set { _violations = value; }
        }

        /// <summary>
        /// Vrai quand le résultat ne porte aucune erreur.
        /// </summary>
        public bool IsSuccess
        {
            get { return !HasViolations(SimpleViolationLevelV2.Error); }
        }

        /// <summary>
        /// Indique si le résultat porte une violation du niveau donné.
        /// </summary>
        public bool HasViolations(SimpleViolationLevelV2 level)
        {
            return Violations.Any(v => v.Level == level);
        }

        /// <summary>
        /// Messages de toutes les violations, un par ligne.
        /// </summary>
        public string GetAllViolations()
        {
            return string.Join(Environment.NewLine, Violations.Select(v => v.Message).Where(m => !string.IsNullOrEmpty(m)));
        }

        /// <summary>
        /// Ajoute les violations d'un résultat métier, avec leur message rédigé et le code d'erreur donné.
        /// </summary>
        public void Merge(BusinessResult businessResult, int errorKind)
        {
            if (businessResult == null)
            {
                return;
            }

            foreach (BusinessViolation violation in businessResult.AllViolations())
            {
                Violations.Add(new SimpleViolationV2
                {
                    ErrorKind = errorKind,
                    Level = violation.Level == BusinessViolationLevel.Warning ? SimpleViolationLevelV2.Warning : SimpleViolationLevelV2.Error,
                    Message = violation.Message
                });
            }
        }

        /// <summary>
        /// Ajoute les violations d'un autre résultat simplifié.
        /// </summary>
        public void Merge(SimpleBusinessResultV2 simpleBusinessResult)
        {
            if (simpleBusinessResult != null && !ReferenceEquals(simpleBusinessResult, this))
            {
                Violations.AddRange(simpleBusinessResult.Violations);
            }
        }
    }
}
