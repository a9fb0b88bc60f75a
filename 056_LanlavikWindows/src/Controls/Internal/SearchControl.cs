/*
 * Builds the per-column conversion hooks of a search query. For each column description of a
 * SearchControl whose grid column implements IConvertedValueColumn, SetFunctionInParam stores a
 * parameter object and a shared converter function at the same index in two arrays of
 * QuerySearchParams. The converter function reads the column back out of the parameter object and
 * asks it for the converted value of the property.
 */
using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Data;
using Microsoft.Windows.Controls;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Param and Description are instance state that each SetFunctionInParam call overwrites, so
    /// one instance serves one call at a time.
    /// </summary>
    class SearchControlFunctionFiller
    {
        private ObservableCollection<QueryColumnDescription> ColumnDescriptions { get; set; }
        private QueryColumnDescription Description { get; set; }
        private QuerySearchParams Param { get; set; }

        public SearchControlFunctionFiller(SearchControl searchControl)
        {
            ColumnDescriptions = searchControl.ColumnDescriptions;
        }

        internal QuerySearchParams SetFunctionInParam(QuerySearchParams param)
        {
            Param = param;
            // With no columns the arrays are left as they were. Otherwise both arrays get one slot
            // per description; with three columns where only the second converts values, only slot
            // 1 is filled and slots 0 and 2 stay null.
            if (ColumnDescriptions.Any())
            {
                Param.ExpressionFunctionsParameters = new SearchPropertyExpressionFunctionParameters[ColumnDescriptions.Count];
                Param.ExpressionAdditionalFunctions = new Func<ExpressionFunctionParametersBase, object>[ColumnDescriptions.Count];
                foreach (QueryColumnDescription description in ColumnDescriptions)
                {
                    Description = description;
                    FillParamsWithConverter(Description.Column);
                }
            }
            return Param;
        }

        private void FillParamsWithConverter(DataGridColumn column)
        {
            var convertedValueColumnConverter = column as IConvertedValueColumn;
            if (convertedValueColumnConverter != null)
            {
                FillParams(convertedValueColumnConverter);
            }
        }

        private void FillParams(IConvertedValueColumn column)
        {
            // IndexOf finds the first equal description, so a duplicate writes into the first
            // one's slot.
            int indexOfCurrentDescriptionColumn = ColumnDescriptions.IndexOf(Description);
            if (indexOfCurrentDescriptionColumn != -1)
            {
                var propertyExpressionFunctionParam = new SearchPropertyExpressionFunctionParameters() { ConvertedValueColumn = column };
                Param.ExpressionFunctionsParameters[indexOfCurrentDescriptionColumn] = propertyExpressionFunctionParam;
                ((Func<ExpressionFunctionParametersBase, object>[])Param.ExpressionAdditionalFunctions)[indexOfCurrentDescriptionColumn] = new Func<ExpressionFunctionParametersBase, object>(FunctionForConvertedValueColumn);
            }
        }

        /// <summary>
        /// Returns null when the arguments are not of the search-specific parameter type.
        /// </summary>
        private object FunctionForConvertedValueColumn(ExpressionFunctionParametersBase args)
        {
            var convertedValueFunctionArgs = args as SearchPropertyExpressionFunctionParameters;
            if (convertedValueFunctionArgs != null)
            {
                return convertedValueFunctionArgs.ConvertedValueColumn.GetConvertedValue(convertedValueFunctionArgs.Property);
            }
            return null;
        }
    }

    class SearchPropertyExpressionFunctionParameters : PropertyExpressionFunctionParameters
    {
        public IConvertedValueColumn ConvertedValueColumn { get; set; }

        public SearchPropertyExpressionFunctionParameters()
        {
        }
    }
}
