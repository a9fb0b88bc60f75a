namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Filter bounds on a numeric column, compared as double.
    /// </summary>
    public class NumericFilterParam : SingleValueFilterParam<double>
    {
        public NumericFilterParam()
        {
            base.FieldType = Data.AdvancedFilter.FieldType.Decimal;
        }
    }
}
