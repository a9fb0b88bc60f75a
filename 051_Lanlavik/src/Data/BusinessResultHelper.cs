using Lanlavik.Data.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Conversions entre les résultats métier et les résultats simplifiés des services externes.
    /// </summary>
    public static class BusinessResultHelper
    {
        /// <summary>
        /// Résultat métier portant les violations d'un résultat simplifié, sous le code d'erreur donné.
        /// </summary>
        public static BusinessResult CreateFrom(this SimpleBusinessResultV2 service, int businessErrorKind)
        {
            BusinessResult result = new BusinessResult();
            AddViolations(result, service, businessErrorKind);
            return result;
        }

        /// <summary>
        /// Résultat métier portant la valeur et les violations d'un résultat simplifié, sous le code d'erreur donné.
        /// </summary>
        public static BusinessResult<T> CreateFrom<T>(this SimpleBusinessResultV2<T> simpleBusinessResult, int errorKind)
        {
            BusinessResult<T> result = new BusinessResult<T>();
            if (simpleBusinessResult != null)
            {
                result.Value = simpleBusinessResult.Value;
            }
            AddViolations(result, simpleBusinessResult, errorKind);
            return result;
        }

        /// <summary>
        /// Résultat simplifié portant les violations d'un résultat métier, sous le code d'erreur donné.
        /// </summary>
        public static SimpleBusinessResultV2 CreateFrom(this BusinessResult businessResult, int errorKind)
        {
            SimpleBusinessResultV2 result = new SimpleBusinessResultV2();
            result.Merge(businessResult, errorKind);
            return result;
        }

        /// <summary>
        /// Résultat simplifié portant la valeur et les violations d'un résultat métier, sous le code d'erreur donné.
        /// </summary>
        public static SimpleBusinessResultV2<T> CreateFrom<T>(this BusinessResult<T> businessResult, int errorKind)
        {
            SimpleBusinessResultV2<T> result = new SimpleBusinessResultV2<T>();
            if (businessResult != null)
            {
                result.Value = businessResult.Value;
            }
            result.Merge(businessResult, errorKind);
            return result;
        }

        private static void AddViolations(BusinessResult result, SimpleBusinessResultV2 simpleBusinessResult, int errorKind)
        {
            if (simpleBusinessResult == null)
            {
                return;
            }

            foreach (SimpleViolationV2 violation in simpleBusinessResult.Violations)
            {
                BusinessViolationLevel level = violation.Level == SimpleViolationLevelV2.Warning ? BusinessViolationLevel.Warning : BusinessViolationLevel.Error;
                BusinessViolation added = result.Violations.Add(errorKind, level, (string)null);
                added.Message = violation.Message;
            }
        }
    }
}
