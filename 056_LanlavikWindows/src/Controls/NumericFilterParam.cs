/*
 * Range filter over double values whose constructor sets the field type to Decimal.
 */
namespace Lanlavik.Windows.Controls
{
    public class NumericFilterParam : SingleValueFilterParam<double>
    {
        public NumericFilterParam()
        {
            base.FieldType = Lanlavik.Data.AdvancedFilter.FieldType.Decimal;
        }
    }
}
