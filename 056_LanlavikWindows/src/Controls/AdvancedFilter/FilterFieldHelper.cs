using Lanlavik.Data.AdvancedFilter;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Critères et valeur initiale d'une condition sur un champ de filtre.
    /// </summary>
    internal static class FilterFieldHelper
    {
        /// <summary>
        /// Critères permis sur le champ : ceux qu'il donne, sinon ceux de sa sorte (liste de valeurs,
        /// texte, nombre ou date, booléen).
        /// </summary>
        internal static Criterion GetAllowedCriteria(FilterField field)
        {
            if (field.AllowedCriteria.HasValue)
            {
                return field.AllowedCriteria.Value;
            }
            if (!string.IsNullOrEmpty(field.LookupKind))
            {
                return AdvancedFilterHelper.CriterionLookupKindWithBelong.Value;
            }
            switch (field.FieldType)
            {
                case FieldType.String:
                    return Criterion.Equal | Criterion.NotEqual | Criterion.Empty | Criterion.NotEmpty;
                case FieldType.Integer:
                case FieldType.Decimal:
                case FieldType.Date:
                case FieldType.DateTime:
                case FieldType.Time:
                    return Criterion.Equal | Criterion.NotEqual | Criterion.GREATER_THAN_EQUAL | Criterion.LESS_THAN_EQUAL | Criterion.Null | Criterion.NotNull;
                default:
                    return Criterion.Equal | Criterion.NotEqual;
            }
        }

        /// <summary>
        /// Valeur d'une nouvelle condition sur le champ : faux pour un booléen (hors liste), aucune sinon.
        /// </summary>
        internal static object GetFilterFieldDefaultValue(FilterField field)
        {
            if (string.IsNullOrEmpty(field.LookupKind) && field.FieldType == FieldType.Boolean)
            {
                return false;
            }
            return null;
        }
    }
}
