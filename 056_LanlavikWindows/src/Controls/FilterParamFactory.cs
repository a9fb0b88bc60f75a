namespace Lanlavik.Windows.Controls
{
	using System;

	using Lanlavik.Windows.Data;

	/// <summary>
	/// Provides methods to simplify the creation of the filter parameters.
	/// </summary>
	public static class FilterParamFactory
	{
		/// <summary>
		/// Create a filter parameter and initialize it.
		/// </summary>
		/// <param name="path">Binding path used for the filter operation.</param>
		/// <param name="parent">Parent where the filter should be attached in the <see cref="ExtendedDataGrid"/>.</param>
		/// <typeparam name="T">Filter's type to create.</typeparam>
		/// <returns>Fully initialized filter parameter.</returns>
		/// <exception cref="ArgumentNullException">If the properties of the filter are null.</exception>
		/// <exception cref="ArgumentException">If the arguments doesn't match the rules of the filter.</exception>
		/// <exception cref="InvalidOperationException">If some rules are not respect to build the filter.</exception>
        public static T CreateFilterParam<T>(string path, ExtendedDataGridColumnParam parent) where T : FilterParamBase, new()
        {
			// Filters made this way have no converted value column.
			return FilterParamFactory.CreateFilterParam<T>(path, null, parent);
        }

		/// <summary>
		/// Create a filter parameter and initialize it.
		/// </summary>
		/// <param name="path">Binding path used for the filter operation.</param>
		/// <param name="column">Column containing a converted value where the path is given by.</param>
		/// <param name="parent">Parent where the filter should be attached in the <see cref="ExtendedDataGrid"/>.</param>
		/// <typeparam name="T">Filter's type to create.</typeparam>
		/// <returns>Fully initialized filter parameter.</returns>
		/// <exception cref="ArgumentNullException">If the properties of the filter are null.</exception>
		/// <exception cref="ArgumentException">If the arguments doesn't match the rules of the filter.</exception>
		/// <exception cref="InvalidOperationException">If some rules are not respect to build the filter.</exception>
		internal static T CreateFilterParam<T>(string path, IConvertedValueColumn column, ExtendedDataGridColumnParam parent) where T : FilterParamBase, new()
		{
			// Order matters: parent first, then path, then the filter element, which may rely on
			// both; the column is set last.
			T filterParam = new T();
			filterParam.Parent = parent;
			filterParam.SetPath(path);
			filterParam.CreateFilterElement();
			filterParam.ConvertedValueColumn = column;

			return filterParam;
		}
	}
}
