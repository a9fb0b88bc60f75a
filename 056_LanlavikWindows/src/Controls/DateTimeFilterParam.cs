/*
 * Filter parameter for a single DateTime value: its field type is DateTime and its operator
 * defaults to Between unless set otherwise.
 */
using System;

namespace Lanlavik.Windows.Controls
{
   public class DateTimeFilterParam : SingleValueFilterParam<DateTime>
   {
      static DateTimeFilterParam()
      {
         OperatorProperty.OverrideMetadata(typeof(DateTimeFilterParam), new System.Windows.PropertyMetadata(FilterOperator.Between));
      }

      public DateTimeFilterParam()
      {
         FieldType = Lanlavik.Data.AdvancedFilter.FieldType.DateTime;
      }
   }
}
