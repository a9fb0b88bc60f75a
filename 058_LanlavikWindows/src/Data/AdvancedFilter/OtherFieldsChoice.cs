/*
 * A delegate with no parameters that returns a BusinessResult of FilterField.
 */
namespace Lanlavik.Windows.Data.AdvancedFilter
{
    public delegate Lanlavik.Data.BusinessResult<Lanlavik.Data.AdvancedFilter.FilterField> OtherFieldsChoice();
}
